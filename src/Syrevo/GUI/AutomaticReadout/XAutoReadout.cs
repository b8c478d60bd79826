using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using System.Threading;
using System.IO.Ports;
using MBUS_Param.Logik;
using Syrevo.Logik.AutomaticReadout;
using Syrevo.GUI.AutomaticReadout;
using MBUS_Param.GUI;
namespace Syrevo.GUI.AutomaticReadout
{
    public partial class XAutoReadout : UserControl
    {
        /// <summary>
        /// Used only to position the child windows next to or below the main window.
        /// </summary>
        MBUS_Param.GUI.XMain xmain;
        public AutoReadout readout;
        /// <summary>
        /// Defaults to false, so Start is enabled and Stop disabled when the control is first
        /// shown.
        /// </summary>
        Boolean isStarted;
        XSend xsend;
        public DelegateSetStatus m_DelegateSetStatus;
        public DelegateSelectModule m_DelegateSelectModule;
        //--------Konstruktor--------
        //Konstruktor der XAutoReadout Klasse
        public XAutoReadout(XMain xmain)
        {
            InitializeComponent();

            this.xmain = xmain;
            // Must be created before updateModulesList, which reads the module list from it. It
            // receives this control so it can call back into it.
            readout = new AutoReadout(this);
            //loadText() setzt den Text in die unterschiedlichen Objekte.
            this.loadText();
            //Methode in einen Delegaten legen
            //Dieser wird verwendet um diese Methode aus einem anderen Thread aufrufen zu können
            m_DelegateSetStatus = new DelegateSetStatus(setStatus);
            m_DelegateSelectModule = new DelegateSelectModule(selectModule);

            //Das Drop-Down-Menü für die Intervall wird gelöscht und mit den richtigen Werten wieder befüllt
            cbInterval.Items.Clear();
            cbInterval.Items.Add("30 s");
            cbInterval.Items.Add("1 min");
            cbInterval.Items.Add("2 min");
            cbInterval.Items.Add("5 min");
            cbInterval.Items.Add("10 min");
            cbInterval.Items.Add("15 min");
            cbInterval.Items.Add("30 min");
            cbInterval.Items.Add("1 h");
            cbInterval.Items.Add("2 h");
            cbInterval.Items.Add("6 h");
            cbInterval.Items.Add("12 h");
            cbInterval.Items.Add("24 h");
            //Das Drop-Down-Menü für die Baudrate wird gelöscht nund mit den richtigen Werten wieder befüllt
            cbDefaultBaudrate.Items.Clear();
            cbDefaultBaudrate.Items.Add("300");
            cbDefaultBaudrate.Items.Add("600");
            cbDefaultBaudrate.Items.Add("1200");
            cbDefaultBaudrate.Items.Add("2400");
            cbDefaultBaudrate.Items.Add("4800");
            cbDefaultBaudrate.Items.Add("9600");

            //Das Module-ListView wird befüllt
            updateModulesList();
            //Die Buttons werden in ihren Enabl- (bzw. Disabled-) Zustand versetzt
            updateButtonState();
            //Der ausgewählte Intervall wird aus der Parameterklasse geholt und im Drop-Down-Menü gesetzt
            cbDefaultBaudrate.SelectedIndex = Parameter.IDefaultBaudrate;
            cbInterval.SelectedIndex = Parameter.IIntervall;
            // Clears the designer placeholder texts ("001", "read out active") and keeps Delete
            // disabled until a module is selected.
            clearFields();
        }

        //Alle Felder im Bereich Details werden gelöscht
        private void clearFields()
        {
            lPrimAddr.Text = "";
            lSekAddr.Text = "";
            lBaudrate.Text = "";
            lStatusText.Text = "";
            lStatus.Text = "";
            bDeleteModule.Enabled = false;
        }
        //Setzen des xml_Textes
        public void loadText()
        {
            this.gbModules.Text = Language.getText(231);
            this.bAddModule.Text = Language.getText(232);
            this.bEditModule.Text = Language.getText(233);
            this.bDeleteModule.Text = Language.getText(234);
            this.gbDetails.Text = Language.getText(239);
            this.lPrimAddrText.Text = Language.getText(7);
            this.lSekAddrText.Text = Language.getText(8);
            this.lBaudrateText.Text = Language.getText(19);
            this.gbReadout.Text = Language.getText(230);
            this.lIntervall.Text = Language.getText(243);
            this.lDefaultBaudrate.Text = Language.getText(244);
            this.bImport.Text = Language.getText(253);
            this.bExport.Text = Language.getText(254);
            this.bStart.Text = Language.getText(245);
            this.bStop.Text = Language.getText(246);
        }
        //Das Modulen-ListView wird befüllt
        public void updateModulesList()
        {
            //Liste mit den Modulen, die in der Klasse AutoReadout gesetzt werden.
            List<Module> liste = readout.getModules();
            //Alle Felder im Bereich Details werden gelöscht
            clearFields();
            //Das Listview für die Module wird gelöscht
            this.lbModules.Items.Clear();
            //Von den Modulen wird der Name herausgeholt und in das Listview hinzugefügt
            for (int i = 0; i < liste.Count; i++)
            {
                // Names are added in list order, so a list box index is also an index into
                // readout.getModules(). Selecting, editing and deleting all rely on that.
                Module mod = liste[i];
                this.lbModules.Items.Add(mod.name);
            }
        }

        /// <summary>
        /// Writes to labels, so callers on another thread have to marshal to the UI thread, which
        /// is what m_DelegateSetStatus is kept for.
        /// </summary>
        public void setStatus(string sStatus, string sTime)
        {
            this.lStatusText.Text = sStatus;
            this.lStatus.Text = sTime;
        }

        /// <summary>
        /// Setting SelectedIndex raises SelectedIndexChanged, which fills the detail labels. The
        /// index must be -1 or below the item count, otherwise it throws
        /// ArgumentOutOfRangeException.
        /// </summary>
        public void selectModule(int index)
        {
            this.lbModules.SelectedIndex = index;
        }
        //--------Buttonklicks, ValueChanged--------
        //Button: Ein neues Modul wird erzeugt
        private void bAddModule_Click(object sender, EventArgs e)
        {
            //Es wird ein neues Fenster (XaddNewModule) geöffnet
            XaddNewModule add = new XaddNewModule(this);
            //Die Position des Fenster wird festgelegt
            add.Location = new Point(xmain.Location.X + xmain.Size.Width, xmain.Location.Y);
            //Das Fenster wird angezeigt
            add.Show();
        }

        //Ein anderes Modul in den Modulen wurde ausgewählt
        private void lbModules_SelectedIndexChanged(object sender, EventArgs e)
        {
            //Der aktuelle Index des Listview's werden eingelesen
            int index = this.lbModules.SelectedIndex;
            // SelectedIndex is -1 when nothing is selected, for example right after Items.Clear in
            // updateModulesList. The guard keeps -1 from being used as a list index.
            if (index >= 0)
            {
                //Falls der Index ungleich -1 ist wird Liste mit den Modulen geholt
                List<Module> liste = readout.getModules();
                //Von der Liste der Module wird das Modul mit dem Index herausgeholt
                Module mod = liste[index];
                //In den Detailsfeldern werden die Daten des Modul eingetragen
                lPrimAddr.Text = mod.primAddr;
                lSekAddr.Text = mod.sekAddr;
                lBaudrate.Text = mod.baudrate;
                bDeleteModule.Enabled = true;
            }
        }

        //Button: Information für ein Module wurde ausgewählt soll bearbeitet werden
        private void bEditModule_Click(object sender, EventArgs e)
        {
            //Der aktuelle Index des Listview's werden eingelesen
            int index = this.lbModules.SelectedIndex;
            // Same guard as in the selection handler, so Edit does nothing without a selected
            // module.
            if (index >= 0)
            {
                //Falls der Index ungleich -1 ist wird Liste mit den Modulen geholt
                Module mod = readout.getModules()[index];
                //Ein neues Fenster (XaddNewModule) wird geöffnet
                XaddNewModule add = new XaddNewModule(this, mod);
                //Die Position des Fensters wird festgelegt
                add.Location = new Point(xmain.Location.X + xmain.Size.Width, xmain.Location.Y);
                //Das Fenster zu den Details der Module wird geöffnet
                add.Show();
            }
        }

        //Button: Löschen der Details eines Modul in der Liste
        private void bDeleteModule_Click(object sender, EventArgs e)
        {
            //Der aktuelle Index des Listview's werden eingelesen
            int index = this.lbModules.SelectedIndex;
            //Falls der Index ungleich -1 ist wird Liste mit den Modulen geholt
            if (index >= 0)
            {
                //Sicherheitsabfrage, ob wirklich gelöscht werden soll
                DialogResult res = MessageBox.Show(Language.getText(241), Language.getText(240), MessageBoxButtons.YesNo);
                // The module is removed from the shared list before the list box is rebuilt and
                // saved. Rebuilding also clears the details and disables Delete again, because the
                // selection is gone.
                if (res == DialogResult.Yes)
                {
                    //Das Modul mit dem Index wird aus der Liste gelöscht
                    readout.getModules().RemoveAt(index);
                    //Das Listview wird neu geladen
                    updateModulesList();
                    //Die XML-Datei wird neu geschrieben
                    readout.saveModules();
                }
            }
        }
        //Button: Starten der Readout
        private void bStart_Click(object sender, EventArgs e)
        {
            // int.Parse throws a FormatException when no baud rate is selected and the text is
            // empty. Any exception from here, including from startReadout, ends up in the message
            // box and leaves isStarted unchanged.
            try
            {
                //Der derzeit im Drop-Down-Menü ausgewählte Index für die Intervall wird eingelesen
                int intervallIndex = this.cbInterval.SelectedIndex;
                //Falls der Index ungleich -1 ist wird der Intervall aus dem index herausgelesen und in einen int-Wert umgewandelt
                if (intervallIndex >= 0)
                {
                    //Es wird ein neues Fenster (XSend) geöffnet
                    //In diesem Fenster werden aktuelle Information über die Readout angezeigt
                    xsend = new XSend();
                    // The window is made visible and then placed below the main window, shifted
                    // right by half its width. For example, main at (100, 50) with size 600x400
                    // gives (400, 450).
                    xsend.Visible = true;
                    xsend.Text = Language.getText(230); //Text: Automatic Readout
                    //IsFirstChar wird auf true gesetzt, damit noch kein * vor die Zeichen gesetzt wird.
                    xsend.IsFirstChar = true;
                    //Die Position des Fensters wird auf eine Position innerhalb des Hauptfenster festgelegt
                    xsend.Location = new System.Drawing.Point(xmain.Location.X + xmain.Size.Width / 2, xmain.Location.Y + xmain.Size.Height);

                    //Die Intervall in int umwandeln
                    int intervall = getIntervall(intervallIndex);
                    //Die ausgewählte Bautrate für das Auffinden von Master herauslesen
                    int defaultBaudRate = int.Parse(this.cbDefaultBaudrate.Text);
                    //Das Starten der Readout in AutoReadout wird gestartet
                    //Der Methode wird der Intervall der defaultBaudrate und das Fenster xsend übergeben
                    readout.startReadout(intervall, defaultBaudRate, xsend);
                    //Der Zustand der Buttons wird gewechselt
                    this.updateButtonState();
                    // Only reached after startReadout returned without throwing, so the running
                    // state and the buttons change only on a successful start.
                    this.lStatusText.Text = Language.getText(247);
                    isStarted = true;
                    updateButtonState();
                }
                else
                {
                    MessageBox.Show("Invalid Interval");
                }
                // Runs whether or not a readout was started, storing the selected indices that the
                // constructor restores the next time this control is created.
                Parameter.IIntervall = intervallIndex;
                Parameter.IDefaultBaudrate = this.cbDefaultBaudrate.SelectedIndex;
                Parameter.save();
            }
            catch (Exception ex)
            {
                //Ein nicht gestartetes Readout schließt das schon geöffnete Fenster (XSend) wieder
                if (!isStarted)
                    StopAutomatic();
                MessageBox.Show(ex.Message);
            }
        }

        //Button: zum Stoppen der Readout
        private void bStop_Click(object sender, EventArgs e)
        {
            StopAutomatic();
        }

        /// <summary>
        /// Public so the readout can also be stopped from outside the button. Before the first
        /// start and after a stop, xsend is null, so only the stop call and the button reset run.
        /// </summary>
        public void StopAutomatic()
        {
            readout.stopReadout();
            this.isStarted = false;
            if (xsend != null)
            {
                xsend.Visible = false;
                xsend.Close();
                // Clearing the reference keeps a second stop from closing the same window again.
                xsend = null;
            }
            this.lStatusText.Text = "";
            updateButtonState();
        }

        /// <summary>
        /// Start and Stop are always enabled opposite to each other, decided only by isStarted.
        /// </summary>
        private void updateButtonState()
        {
            if (this.isStarted)
            {
                this.bStop.Enabled = true;
                this.bStart.Enabled = false;
            }
            else
            {
                this.bStop.Enabled = false;
                this.bStart.Enabled = true;
            }
        }

        /// <summary>
        /// Turns the interval combo box index into seconds. The cases must stay in the same order
        /// as the items added in the constructor. For example, index 3 ("5 min") gives 60 * 5 = 300
        /// seconds, and index 11 ("24 h") gives 60 * 60 * 24 = 86400.
        /// </summary>
        private int getIntervall(int intervallIndex)
        {
            switch (intervallIndex)
            {
                case 0:
                    return 30;

                case 1:
                    return 60;

                case 2:
                    return 60 * 2;

                case 3:
                    return 60 * 5;

                case 4:
                    return 60 * 10;

                case 5:
                    return 60 * 15;

                case 6:
                    return 60 * 30;

                case 7:
                    return 60 * 60;

                case 8:
                    return 60 * 60 * 2;

                case 9:
                    return 60 * 60 * 6;

                case 10:
                    return 60 * 60 * 12;

                case 11:
                    return 60 * 60 * 24;

                // Any index outside 0 to 11 shows a message and falls back to 60 seconds instead
                // of throwing.
                default:
                    MessageBox.Show("Invalid Interval");
                    return 60;
            }
        }
        //Export der Module (XML-Datei)
        private void bExport_Click(object sender, EventArgs e)
        {
            try
            {
                //Es wird ein SaveFileDialog angezeigt
                SaveFileDialog saveDlg = new SaveFileDialog();
                //Filter wird gesetzt
                saveDlg.Filter = "xml files (*.xml)|*.*";
                //Standarddatei wird auf xml gesetzt
                saveDlg.DefaultExt = "xml";
                saveDlg.AddExtension = true;
                saveDlg.RestoreDirectory = true;
                // With AddExtension and DefaultExt set, a name typed without an extension gets
                // ".xml" appended.
                if (saveDlg.ShowDialog() == DialogResult.OK)
                {
                    //Der Name für die Datei wird ausgelesen
                    string dateiPfad = saveDlg.FileName;
                    //Der Readout werden die Module mit dem Dateinamen übergeben
                    readout.exportXml(dateiPfad);

                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }
        //Import der Module (XML-Datei)
        private void bImport_Click(object sender, EventArgs e)
        {
            try
            {
                OpenFileDialog ofd = new OpenFileDialog();
                ofd.RestoreDirectory = true;
                //Filter wird gesetzt
                ofd.Filter = "xml files (*.xml)|*.*";
                //Es wird ein OpenFileDialog angezeigt
                if (ofd.ShowDialog() == DialogResult.OK)
                {
                    //Name der ausgewählten Datei wird geholt
                    string path = ofd.FileName;
                    //An den Import wird die Datei übergeben und die Anzahl der gelesenen Module wird zurückgegeben
                    int count = readout.importXml(path);
                    //Der Hauptbildschirm wird neu geladen
                    updateModulesList();
                    //Ausgabe mit der Anzahl der Module die importiert wurden
                    MessageBox.Show(count + " " + Language.getText(249));
                }


            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

    }
}
