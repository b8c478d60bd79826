/*
 * Form that collects the retry count for writing timeouts and hands it to a WriteTimeouts object,
 * which getImpl exposes as the ITelegram to send. Call action before sending, because only action
 * copies the text field into CTimeout.
 */
using MBUS_Param.Logik;
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace MBUS_Param.GUI
{
    public partial class XWriteTimeouts : Form, IXView
    {
        /// <summary>
        /// enthält die Logik zum Schreiben der Timeouts
        /// </summary>
        private WriteTimeouts writetimeouts;

        public XWriteTimeouts()
        {
            InitializeComponent();
            writetimeouts = new WriteTimeouts();
            gbTimeouts.Text = Language.getText(135);
            this.Text = "";
        }
        /// <summary>
        /// Gibt die Logik zurück
        /// </summary>
        /// <returns>Objekt des ITelegramms</returns>
        public ITelegram getImpl()
        {
            return writetimeouts;
        }
        /// <summary>
        /// Stellt Daten für die Logik Bereit
        /// </summary>
        /// <returns>Falsch wenn Fehler aufgetretten, sonst wahr</returns>
        public bool action()
        {
            try
            {
                // Dots and commas are removed before parsing, so "1.000" becomes 1000. The int is
                // then cast to char and becomes the last character that WriteTimeouts.getDaten
                // appends.
                string sValue = tfTimeouts.Text;
                sValue = sValue.Replace(".", "");
                sValue = sValue.Replace(",", "");
                writetimeouts.CTimeout = (char)int.Parse(sValue);

                return true;
            }
            catch (Exception)
            {
                // Any parse failure, such as an empty field or letters, shows a message and
                // returns false instead of throwing.
                MessageBox.Show(Language.getText(77));
                return false;
            }
        }

        /// <summary>
        /// These explicit IXView members pass straight through to the Form's own Close, Visible and
        /// Location.
        /// </summary>
        void IXView.Close()
        {
            this.Close();
        }

        bool IXView.Visible
        {
            get
            {
                return this.Visible;
            }
            set
            {
                this.Visible = value;
            }
        }

        Point IXView.Location
        {
            get
            {
                return this.Location;
            }
            set
            {
                this.Location = value;
            }
        }
    }
}
