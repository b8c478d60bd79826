/*
 * Holds the program settings in static fields and stores them in .dav text files, together with
 * lists of primary and secondary addresses. These files are opened by relative path, so they are
 * placed in the current working directory. The settings go one per line, in a fixed order that
 * save writes and load reads back. When param.dav is missing, load falls back to defaults and
 * writes them. save always reloads the language texts afterwards, so a changed ISprache takes
 * effect at once.
 */
using System;
using System.IO;
using System.Collections;

namespace MBUS_Param.Logik
{
    public static class Parameter
    {
        /// <summary>
        /// Read-only; the property has no setter.
        /// </summary>
        private static string sVersion = "2.01";
        
        private static string sComPort;
        private static int iBaudrate;
        /// <summary>
        /// Only a getter reads this, and no shown code changes it from true.
        /// </summary>
        private static bool bNormalVersion = true;
        private static int iSprache;
        /// <summary>
        /// This and the next default stay in force when a loaded param.dav ends before their lines.
        /// </summary>
        private static int iInterval = 4;
        private static int iDefaultBaudrate = 3;
        public static string SVersion
        {
            get { return Parameter.sVersion; }
            
        }
        /// <summary>
        /// Null until load or the setter assigns it; save writes null as an empty line, which load
        /// reads back as an empty string.
        /// </summary>
        private static string sDefaultReadoutDirectory;

        public static string SDefaultReadoutDirectory
        {
            get { return Parameter.sDefaultReadoutDirectory; }
            set { Parameter.sDefaultReadoutDirectory = value; }
        }
        public static bool BNormaleVersion
        {
	        get { return Parameter.bNormalVersion;}
        }
        public static int IBaudrate
        {
	        get { return Parameter.iBaudrate;}
	        set { Parameter.iBaudrate = value;}
        }
        public static string SComPort
        {
            get { return Parameter.sComPort; }
            set { Parameter.sComPort = value; }
        }

        public static int ISprache
        {
            get { return Parameter.iSprache; }
            set { Parameter.iSprache = value; }
        }

        public static int IIntervall
        {
            get { return Parameter.iInterval; }
            set { Parameter.iInterval = value; }
        }

        public static int IDefaultBaudrate
        {
            get { return Parameter.iDefaultBaudrate; }
            set { Parameter.iDefaultBaudrate = value; }
        }

        /// <summary>
        /// Writes each entry on its own line and replaces any earlier file; every entry must be a
        /// string or the cast throws.
        /// </summary>
        public static void savePrimAddr(ArrayList primaddrs)
        {
            FileStream fs;
            fs = new FileStream("primAddr.dav", FileMode.Create);
            StreamWriter sw = new StreamWriter(fs);
            for (int i = 0; i < primaddrs.Count; i++)
            {
                String s = (String)primaddrs[i];
                sw.WriteLine(s);
            }
            sw.Flush();
            sw.Close();
        }

        /// <summary>
        /// Same format as savePrimAddr but for sekAddr.dav.
        /// </summary>
        public static void saveSecAddr(ArrayList secaddrs)
        {
            FileStream fs;
            fs = new FileStream("sekAddr.dav", FileMode.Create);
            StreamWriter sw = new StreamWriter(fs);
            for (int i = 0; i < secaddrs.Count; i++)
            {
                String s = (String)secaddrs[i];
                sw.WriteLine(s);
            }
            sw.Flush();
            sw.Close();
        }

        /// <summary>
        /// Reads primAddr.dav back as one string per line, the inverse of savePrimAddr; a missing
        /// file gives an empty list.
        /// </summary>
        public static ArrayList getPrimAddr()
        {
            ArrayList sPrimaddrs = new ArrayList();
            if (File.Exists("primAddr.dav"))
            {
                String line;
                FileStream fs;
                fs = new FileStream("primAddr.dav", FileMode.Open);
                if (fs != null)
                {
                    StreamReader sr = new StreamReader(fs);
                    while ((line = sr.ReadLine()) != null)
                    {
                        String s = line;
                        sPrimaddrs.Add(s);
                    }
                    sr.Close();
                }
            }
            return sPrimaddrs;
        }
        /// <summary>
        /// Works like getPrimAddr, for sekAddr.dav.
        /// </summary>
        public static ArrayList getSekAddr()
        {
            ArrayList sSekaddrs = new ArrayList();
            if (File.Exists("sekAddr.dav"))
            {
                String line;
                FileStream fs;
                fs = new FileStream("sekAddr.dav", FileMode.Open);
                if (fs != null)
                {
                    StreamReader sr = new StreamReader(fs);
                    while ((line = sr.ReadLine()) != null)
                    {
                        String s = line;
                        sSekaddrs.Add(s);
                    }
                    sr.Close();
                }
            }
            return sSekaddrs;
        }

        /// <summary>
        /// The line order here must match the reads in load.
        /// </summary>
        public static void save()
        {
            FileStream fs;
            fs = new FileStream("param.dav", FileMode.Create);
            StreamWriter sw = new StreamWriter(fs);
            sw.WriteLine(sComPort);
            sw.WriteLine(iBaudrate);
            sw.WriteLine(iSprache);
            sw.WriteLine(iInterval);
            sw.WriteLine(iDefaultBaudrate);
            sw.WriteLine(sDefaultReadoutDirectory);
            sw.Flush();
            sw.Close();

            // Language.load calls load again, so the values just written are read straight back
            // before the language texts are reloaded.
            Language.load();
        }

        /// <summary>
        /// The first three lines are required: int.Parse throws on a missing or non-numeric line,
        /// and the finally still closes the file. The later lines are optional, so a shorter file
        /// keeps the current interval, default baud rate and directory.
        /// </summary>
        public static void load()
        {
            if (File.Exists("param.dav"))
            {
                FileStream fs;
                fs = new FileStream("param.dav", FileMode.Open);
                if (fs != null)
                {
                    StreamReader sr = new StreamReader(fs);
                    try
                    {
                        sComPort = sr.ReadLine();
                        iBaudrate = int.Parse(sr.ReadLine());
                        iSprache = int.Parse(sr.ReadLine());
                        if (!sr.EndOfStream)
                        {
                            iInterval = int.Parse(sr.ReadLine());
                        }
                        if (!sr.EndOfStream)
                        {
                            iDefaultBaudrate = int.Parse(sr.ReadLine());
                        }
                        if (!sr.EndOfStream)
                        {
                            sDefaultReadoutDirectory = sr.ReadLine();
                        }
                    }
                    finally
                    {
                        sr.Close();
                    }
                }
            }
            else
            {
                // First-run defaults; save writes them so the next load finds the file.
                sComPort = "COM1";
                iSprache = 1;
                iBaudrate = 3;
                iInterval = 4;
                iDefaultBaudrate = 3;
                sDefaultReadoutDirectory = "";
                save();
            }
        }
    }
}
