/*
 * Starts the program by loading the language texts before the main form is created, so the form
 * constructors can call Language.getText, and then runs XMain. Any exception that reaches Main is
 * shown in a message box, and Main returns.
 */
using System;
using System.Windows.Forms;
using MBUS_Param.Logik;
using MBUS_Param.GUI;

namespace MBUS_Param
{
    static class Program
    {
        /// <summary>
        /// The main entry point for the application.
        /// </summary>
        [STAThread]
        static void Main()
        {
            try
            {
                Language.load();
                Application.EnableVisualStyles();
                Application.SetCompatibleTextRenderingDefault(false);
                Application.Run(new XMain());                
            }
            catch (Exception ex)
            {
                
                MessageBox.Show(ex.Message);
            }
        }
    }
}
