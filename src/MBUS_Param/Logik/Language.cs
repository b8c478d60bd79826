/*
 * Loads the display texts of the selected language into a static list that getText reads by
 * numeric id. load first reads the settings through Parameter.load, then picks a .dav file under
 * the program folder from ISprache. Each line is stored without its first four characters, so a
 * text's id is its line number counting from zero.
 */
using System;
using System.Text;
using System.IO;
using System.Windows.Forms;
using System.Collections;

namespace MBUS_Param.Logik
{
    class Language
    {
        /// <summary>
        /// Created only in load, so getText needs load to have run first.
        /// </summary>
        static ArrayList alSprache;

        public Language() { }

        public static void load()
        {
            // A new list on every call, so a missing file leaves every getText returning an empty
            // string.
            alSprache = new ArrayList();
            String line;
            String sTextToAdd = System.Windows.Forms.Application.StartupPath;
            
                // Settings errors are only shown, and ISprache keeps whatever it already holds. On
                // a first run without param.dav, Parameter.load saves defaults and save calls this
                // method again, so the lines are read twice into the same list; the first copy
                // keeps its ids.
                try
                {
                    Parameter.load();
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message);
                }
            switch (Parameter.ISprache)
            {
                case 0:
                    {
                        sTextToAdd += @"\Language\deutsch.dav";
                        break;
                    }
                case 1:
                    {
                        sTextToAdd += @"\Language\english.dav";
                        
                        break;
                    }
                case 2:
                    {
                        
                        sTextToAdd += @"\Language\italiano.dav";
                        break;
                    }
                // Any language number other than 0 or 1 selects the Italian file.
                default:
                    {
                        sTextToAdd += @"\Language\italiano.dav";
                        break;
                    }
            }
           
            if (File.Exists(sTextToAdd))
            {
                FileStream fs;
                fs = new FileStream(sTextToAdd, FileMode.Open);
                if (fs != null)
                {
                    StreamReader sr = new StreamReader(fs, System.Text.Encoding.UTF7);
                    while ((line = sr.ReadLine()) != null)
                    {
                        try
                        {
                            // A line shorter than four characters makes Substring throw, which
                            // closes the reader and aborts the load with a general exception.
                            String s = line.Substring(4);
                            alSprache.Add(s);
                        }
                        catch (Exception)
                        {
                            sr.Close();
                            throw new Exception("Error reading Language File");
                        }
                    }
                    sr.Close();
                }
            }
            else
            {
                MessageBox.Show("Language file " + sTextToAdd +" not found! ");
            }
        }
        public static string getText(int iIndex)
        {
            // Ids past the end of the list give an empty string instead of an error.
            if (iIndex < alSprache.Count)
                return (String)alSprache[iIndex];
            return "";
        }
    }
}
