using System;
using System.Collections.Generic;
using System.IO;
using System.Threading;
using System.Xml.Serialization;
using MBUS_Param.GUI;
using MBUS_Param.Logik;
using Syrevo.GUI.AutomaticReadout;

namespace Syrevo.Logik.AutomaticReadout
{
    /// <summary>
    /// Hält die Liste der Module für die automatische Auslesung und liest sie zeitgesteuert aus.
    /// The list is kept in modules.xml in the working directory, beside param.dav.
    /// </summary>
    public class AutoReadout
    {
        private const string sModuleFile = "modules.xml";

        /// <summary>
        /// Ansicht der automatischen Auslesung, null wenn nur die Liste gebraucht wird
        /// </summary>
        private XAutoReadout xreadout;
        private List<Module> modules = new List<Module>();
        private Telegram telegram;
        private Thread tReadout;
        private int iIntervall;
        private int iDefaultBaudrate;
        /// <summary>
        /// Modul, das gerade ausgelesen wird; setReadoutData schreibt in seine Datei
        /// </summary>
        private Module actualModule;

        public AutoReadout(XAutoReadout xreadout)
        {
            this.xreadout = xreadout;
            loadModules();
        }

        /// <summary>
        /// The same list on every call, so callers change it in place and then call saveModules.
        /// </summary>
        public List<Module> getModules()
        {
            return modules;
        }

        public void addModule(Module mod)
        {
            modules.Add(mod);
            saveModules();
        }

        public void saveModules()
        {
            exportXml(sModuleFile);
        }

        /// <summary>
        /// Reads the list again from the file; without the file the list is empty.
        /// </summary>
        public void loadModules()
        {
            modules.Clear();
            if (File.Exists(sModuleFile))
            {
                modules.AddRange(readXml(sModuleFile));
            }
        }

        public void exportXml(string path)
        {
            using (StreamWriter sw = new StreamWriter(path))
            {
                getSerializer().Serialize(sw, modules);
            }
        }

        /// <summary>
        /// Adds the modules of the file to the list and saves it. Returns the number of modules
        /// read.
        /// </summary>
        public int importXml(string path)
        {
            List<Module> imported = readXml(path);
            modules.AddRange(imported);
            saveModules();
            return imported.Count;
        }

        private static List<Module> readXml(string path)
        {
            using (StreamReader sr = new StreamReader(path))
            {
                return (List<Module>)getSerializer().Deserialize(sr);
            }
        }

        /// <summary>
        /// The root element takes the name that Module.cs gives, so one file holds all modules.
        /// </summary>
        private static XmlSerializer getSerializer()
        {
            return new XmlSerializer(typeof(List<Module>), new XmlRootAttribute("counters"));
        }

        /// <summary>
        /// Startet die Auslesung im Hintergrund: every module at once, then again every
        /// iIntervall seconds, until stopReadout. The frames show in xsend.
        /// </summary>
        public void startReadout(int iIntervall, int iDefaultBaudrate, XSend xsend)
        {
            stopReadout();
            this.iIntervall = iIntervall;
            this.iDefaultBaudrate = iDefaultBaudrate;
            telegram = new Telegram();
            telegram.registerXSenden(xsend);
            tReadout = new Thread(readoutRun);
            tReadout.IsBackground = true;
            tReadout.Start();
        }

        /// <summary>
        /// Abort also ends a readout that still waits for its answer; Telegram.readout frees the
        /// port and the busy flag in its finally block. Without a running readout nothing happens.
        /// </summary>
        public void stopReadout()
        {
            if (tReadout != null && tReadout.IsAlive)
            {
                tReadout.Abort();
            }
            tReadout = null;
        }

        private void readoutRun()
        {
            try
            {
                while (true)
                {
                    // Modules added or deleted meanwhile count from the next round on.
                    List<Module> liste = new List<Module>(modules);
                    for (int i = 0; i < liste.Count; i++)
                    {
                        actualModule = liste[i];
                        xreadout.Invoke(xreadout.m_DelegateSelectModule, new object[] { i });
                        xreadout.Invoke(xreadout.m_DelegateSetStatus, new object[] { actualModule.name, DateTime.Now.ToString() });
                        int baudrate = iDefaultBaudrate;
                        if (actualModule.hasBaudrate)
                        {
                            baudrate = int.Parse(actualModule.baudrate);
                        }
                        bool bAntwort;
                        if (actualModule.isPrimAddr)
                        {
                            bAntwort = telegram.readout(actualModule.primAddr, null, baudrate, this);
                        }
                        else
                        {
                            bAntwort = telegram.readout(null, actualModule.sekAddr, baudrate, this);
                        }
                        // A timeout shows in the status and the next module is read.
                        if (!bAntwort)
                        {
                            xreadout.Invoke(xreadout.m_DelegateSetStatus, new object[] { actualModule.name + " ->Timeout", DateTime.Now.ToString() });
                        }
                    }
                    Thread.Sleep(iIntervall * 1000);
                }
            }
            catch (ThreadAbortException)
            {
            }
        }

        /// <summary>
        /// Called by Telegram.readout with the raw answer. Appends one line to the module's file
        /// in the readout folder (the working directory when none is set): time stamp, primary and
        /// secondary address, manufacturer, access counter and every label=value pair, separated
        /// by ';'.
        /// </summary>
        public void setReadoutData(string sData)
        {
            MBusStringParser parser = new MBusStringParser();
            parser.ParseString(sData);
            string sLine = DateTime.Now.ToString()
                + ";" + Parse.convertToPrimString((char)parser.PrimarAddr)
                + ";" + Parse.convertToSekString(parser.SekundarAddr)
                + ";" + parser.HerstellerKennung
                + ";" + parser.ZugriffsZahler;
            foreach (string[] entry in parser.Data)
            {
                sLine += ";" + entry[0] + "=" + entry[1];
            }
            string path = actualModule.name + ".txt";
            if (!String.IsNullOrEmpty(Parameter.SDefaultReadoutDirectory))
            {
                path = Path.Combine(Parameter.SDefaultReadoutDirectory, path);
            }
            File.AppendAllText(path, sLine + Environment.NewLine);
        }
    }
}
