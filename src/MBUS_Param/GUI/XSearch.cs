using System.Drawing;
using System.Windows.Forms;
using MBUS_Param.Logik;
using Syrevo.GUI.AutomaticReadout;

namespace MBUS_Param.GUI
{
    public partial class XSearch : Form
    {
        /// <summary>
        /// Enthält die Logik der Suche
        /// </summary>
        private Telegram telegram;
        /// <summary>
        /// Delegat, um vom Bus empfangenes Telegramm anzuzeigen
        /// </summary>
        public DelegateSetSendData m_DelegateSetSendData;
        /// <summary>
        /// Delegat, um gesendetes Telegramm anzuzeigen
        /// </summary>
        public DelegateSetReceivedData m_DelegateSetReceivedData;
        /// <summary>
        /// Delegat, um die gefundenen Module in einer Liste anzuzeigen
        /// </summary>
        public DelegateSetAddr m_DelegateSetAddr;
        /// <summary>
        /// Delegat, um die Liste der gefunden Module zu befüllen
        /// </summary>
        public DelegateSetTable m_DelegateSetTable;
        /// <summary>
        /// Delegat, um die Liste der gefunden Module zu leeren
        /// </summary>
        public DelegateClearTable m_DelegateClearTable;
        /// <summary>
        /// Referenz auf die Hauptansicht
        /// </summary>
        public XMain xmain;
        /// <summary>
        /// Ist die einstellungsansicht geöffnet?
        /// </summary>
        public bool IsAddOpen;
        /// <summary>
        /// Gibt die Art der Suche an.
        /// true -> Primäradresse
        /// false -> Sekundäradresse
        /// </summary>
        public bool bAddrType;

        /// <summary>
        /// Builds the search view for one telegram object and one search type (primary or secondary
        /// address). It ends by registering itself with the telegram, after the delegates, texts
        /// and the empty grid are ready.
        /// </summary>
        public XSearch(Telegram telegram, bool bAddrType, XMain xmain)
        {
            InitializeComponent();
            // Control.Invoke and BeginInvoke need a window handle. Creating it here lets the
            // public delegates be marshalled onto this form before it is first shown.
            this.CreateHandle();
            this.bAddrType = bAddrType;
            this.xmain = xmain;
            m_DelegateSetSendData = new DelegateSetSendData(setSendData);
            m_DelegateSetReceivedData = new DelegateSetReceivedData(setReceivedData);
            m_DelegateSetAddr = new DelegateSetAddr(setAddr);
            m_DelegateSetTable = new DelegateSetTable(setTable);
            m_DelegateClearTable = new DelegateClearTable(clearTable);
            this.telegram = telegram;

            // telegram must already be assigned at this point, because switchSearchType calls
            // telegram.close().
            switchSearchType(bAddrType);
            gbSearch.Text = Language.getText(61);
            lTelegram.Text = Language.getText(62);
            lAntwort.Text = Language.getText(63);
            gbGefunden.Text = Language.getText(64);
            tPrimAddr.HeaderText = Language.getText(65);
            tSekAddr.HeaderText = Language.getText(66);
            tHersteller.HeaderText = Language.getText(67);
            tVersion.HeaderText = Language.getText(68);
            tMedium.HeaderText = Language.getText(69);
            tAdd.HeaderText = string.Empty;
            tAdd.Text = Language.getText(101);
            tAdd.UseColumnTextForButtonValue = true;
            tAdd.FlatStyle = FlatStyle.Standard;
            tAdd.CellTemplate.Style.BackColor = Color.LightBlue;
            
            dataGridView.Rows.Clear();
            // Registration comes last, so the telegram only ever sees a fully initialised view.
            telegram.registerXSearch(this);
        }
        /// <summary>
        /// Setzt die Ansicht auf Sekundäradresse oder Primäradresse
        /// </summary>
        /// <param name="bAddrType">wahr Primäradresse, falsch Sekundäradresse</param>
        public void switchSearchType(bool bAddrType)
        {
            // Any running telegram is closed before the view changes, so a search of the old type
            // does not keep writing into the switched view.
            telegram.close();

            this.bAddrType = bAddrType;
            if (bAddrType)
            {
                Text = Language.getText(60);
                lPrimAddr.Text = Language.getText(7);
                tfTelegram.Size = new Size(148, 20);
            }
            else
            {
                Text = Language.getText(71);
                lPrimAddr.Text = Language.getText(8);
                tfTelegram.Size = new Size(237, 20);
            }
        }
        /// <summary>
        /// Zeigt die vom Bus empfangen Nachricht an
        /// </summary>
        /// <param name="sReceived">Nachricht vom Bus</param>
        public void setReceivedData(string sReceived)
        {
            tfAntwort.Text = sReceived;
        }
        /// <summary>
        /// setzt die Adresse
        /// </summary>
        /// <param name="sAddr">Zu setzende Adresse</param>
        public void setAddr(string sAddr)
        {
            // Primary addresses are left-padded to three digits, e.g. "7" -> "007" and "" ->
            // "000". Three or more characters stay unchanged, and secondary addresses are shown as
            // given.
            string sFill = "";

            if (bAddrType)
            {
                sFill = sAddr;

                if (sAddr.Length == 0)
                    sFill = "000";
                if (sAddr.Length == 1)
                    sFill = "00" + sAddr;
                if (sAddr.Length == 2)
                    sFill = "0" + sAddr;

                tfPrimAddr.Text = sFill;
            }
            else
            {
                tfPrimAddr.Text = sAddr;
            }
        }
        /// <summary>
        /// Zeigt das vom Bus empfange Telegramm
        /// </summary>
        /// <param name="sSend">Empfangenen Buchstaben</param>
        private void setSendData(string sSend)
        {
            tfTelegram.Text = "";
            tfTelegram.Text = sSend;
        }
        /// <summary>
        /// Leert die Liste der gefundenen Module
        /// </summary>
        private void clearTable()
        {
            dataGridView.Rows.Clear();
        }
        /// <summary>
        /// Befüllt die Liste der gefundenen Module
        /// </summary>
        /// <param name="saTable"></param>
        private void setTable(string[] saTable)
        {
            // The array fills the columns in order: primary address, secondary address,
            // manufacturer, version, medium.
            dataGridView.Rows.Add(saTable);
        }
        /// <summary>
        /// Öffnet das Fenster zum Hinzufügen
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void dataGridView1_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            // Only the add button of a row opens the window; header clicks come with row -1.
            if (e.RowIndex < 0 || e.ColumnIndex != tAdd.Index)
            {
                return;
            }
            // The grid's blank new row has null cell values, so the null check below makes a click
            // there do nothing.
            string sPrimAddr = (string) dataGridView.Rows[e.RowIndex].Cells[0].Value;
            string sSekAddr = (string)dataGridView.Rows[e.RowIndex].Cells[1].Value;

            // While IsAddOpen is set, further clicks open no second add window.
            if (sPrimAddr != null && sSekAddr != null && !IsAddOpen)
            {
                XaddNewModule xadd = new XaddNewModule(sPrimAddr, sSekAddr, this);
                IsAddOpen = true;
                // The add window is placed against the right edge of the main window, top-aligned
                // with it.
                xadd.Location = new Point(xmain.Location.X + xmain.Size.Width, xmain.Location.Y);
                xadd.Show();
            }
        }
        /// <summary>
        /// schließt das Formular
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void XSearch_FormClosing(object sender, FormClosingEventArgs e)
        {
            // The telegram is closed whenever the form closes.
            telegram.close();
        }
    }
}
