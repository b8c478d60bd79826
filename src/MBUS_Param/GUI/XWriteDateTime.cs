/*
 * Edits a date and a time, prefilled from the current clock, and stores them in a WriteDateTime
 * telegram object. Callers get that object from getImpl and must call action to fill it; action
 * returns false and shows a message when the text cannot be converted.
 */
using System;
using System.Windows.Forms;
using MBUS_Param.Logik;

namespace MBUS_Param.GUI
{
    public partial class XWriteDateTime : Form, IXView
    {
        
        /// <summary>
        /// Created once per form, so getImpl always returns the same object and action updates what
        /// callers already hold.
        /// </summary>
        WriteDateTime writedatetime;
        public XWriteDateTime()
        {
            InitializeComponent();
            writedatetime = new WriteDateTime();
            lDate.Text = Language.getText(128);
            lTime.Text = Language.getText(129);
            gbDateTime.Text = Language.getText(112);
            // Blanks the title set in the designer.
            this.Text = "";

            String sD;
            String sM;
            String sY;
            String sH;
            String sMM;
            String sS;
            // Each part is padded to two digits, e.g. 9:7:3 becomes 09:07:03. The year is left as
            // is. All parts come from one reading of the clock.
            DateTime now = DateTime.Now;
            sD = "" + now.Day;
            sM = "" + now.Month;
            sY = "" + now.Year;
            sH = "" + now.Hour;
            sMM = "" + now.Minute;
            sS = "" + now.Second;

            if (sD.Length == 1)
                sD = "0" + sD;
            if (sM.Length == 1)
                sM = "0" + sM;
            if (sH.Length == 1)
                sH = "0" + sH;
            if (sMM.Length == 1)
                sMM = "0" + sMM;
            if (sS.Length == 1)
                sS = "0" + sS;

            
            this.tfDate.Text = sD + "." + sM + "." + sY;
            this.tfTime.Text = sH + ":" + sMM + ":" + sS;
        }
        public ITelegram getImpl()
        {
            return writedatetime;
        }

        public bool action()
        {
            try
            {
                // The two fields are joined with a dot, giving dd.mm.yyyy.hh:mm:ss, and any
                // exception from the conversion ends in the catch.
                writedatetime.SDateTime = Parse.convertStringToCometTime(tfDate.Text + "." + tfTime.Text);
                return true;
            }
            catch (Exception)
            {
                // SDateTime keeps its previous value when this path is taken.
                MessageBox.Show(Language.getText(76));
                return false;
            }
        }
    }
}
