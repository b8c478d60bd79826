/*
 * Main window of the parameter tool, holding a menu of telegrams on the first tab and an automatic
 * readout panel on the second. The menu entries and their descriptions are read from a
 * language-specific file and shown as a scrolling wheel: an upper list, a highlighted middle line
 * and a lower list. Picking an entry through the scrollbar or either list goes through updateMenu,
 * which redraws the wheel and then calls setVisible. setVisible registers either a telegram object
 * or a parameter window with the shared Telegram instance. The send button passes the primary or
 * secondary address chosen in the combo boxes to that instance and shows the send and readout
 * windows below the main form.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.IO;
using System.Text;
using MBUS_Param.Logik;
using Syrevo.GUI;

namespace MBUS_Param.GUI
{
    public class XMain : Form
    {
        private System.ComponentModel.IContainer components;
        private MenuStrip msMain;
        private ToolStripMenuItem tsMHelp;
        private ToolStripMenuItem userManualToolStripMenuItem;
        private ToolStripMenuItem versionToolStripMenuItem;
        public ToolStripMenuItem tsMOptionen;
        private TabPage tabAutomatic;
        private TabPage tabSimple;
        private Button bSenden;
        private Panel pAddressierung;
        private ComboBox cbSekAddr;
        private ComboBox cbPrimAddr;
        private RadioButton rbSekAddr;
        private RadioButton rbPrimarAddr;
        private Label lTelegramDescription;
        private Label lTelegramName;
        private Label lTelegramm;

        private VScrollBar sbMenu;
        private ListBox lbMenuUnten;
        private ListBox lbMenuOben;
        private TextBox tfMenuMitte;
        /// <summary>
        /// Menu entry names, read from the even lines (0, 2, 4, …) of the menu file; parallel to
        /// alMenuBeschreibung by index.
        /// </summary>
        private ArrayList alMenu;
        /// <summary>
        /// Descriptions, read from the odd lines of the menu file; entry i here belongs to
        /// alMenu[i].
        /// </summary>
        private ArrayList alMenuBeschreibung;
        private TabControl tab;
        /// <summary>
        /// Index of the entry just above the selected one, so iIndex - 1; it is -1 when the first
        /// entry is selected.
        /// </summary>
        private int iAnzZeilenOben;
        /// <summary>
        /// Number of entries below the selected one.
        /// </summary>
        private int iAnzZeilenUnten;
        /// <summary>
        /// Number of leading entries left out of the upper list when more than iAnzZeilenInLB + 1
        /// entries sit above the selection; row r of that list then shows alMenu[iIndexOverflow +
        /// r].
        /// </summary>
        private int iIndexOverflow;
        /// <summary>
        /// Upper and lower lists each show at most iAnzZeilenInLB + 1 = 6 rows.
        /// </summary>
        private static int iAnzZeilenInLB = 5;
        private PictureBox pictureBox1;
        private IXView xview;
        private ITelegram iTelegram;
        private XSearch xsuche;
        private XSend xsend;
        private XReadOutData xreadoutdata;
        private Telegram telegramm;
        private Automatic automatic;
        private Syrevo.GUI.AutomaticReadout.XAutoReadout xautoReadout;
        /// <summary>
        /// Delegates wrapping this form's address methods, created in the constructor and exposed
        /// for other classes.
        /// </summary>
        public DelegateAddPrimAddr m_DelegateAddPrimAddr;
        public DelegateAddSekAddr m_DelegateAddSekAddr;
        public DelegateRemoveSelectedPrimAddr m_DelegateRemovePrimAddr;
        public DelegateRemoveSelectedSekAddr m_DelegateRemoveSekAddr;
        public DelegateGetSelectedPrimAddr m_DelegateGetPrimAddr;
        public DelegateGetSelectedSekAddr m_DelegateGetSekAddr;
        public DelegateGetAddrMode m_DelegateGetAddrMode;
        /// <summary>
        /// Set when the about box is opened; versionToolStripMenuItem_Click opens no second one
        /// while it is true.
        /// </summary>
        public bool IsAboutOpen = false;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout. The Test texts in the menu lists are placeholders that updateMenu
        /// replaces. Both radio buttons' CheckedChanged events are wired to the *_Click handlers,
        /// and the scrollbar's Scroll event to vScrollBar1_Scroll.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(XMain));
            this.msMain = new System.Windows.Forms.MenuStrip();
            this.tsMOptionen = new System.Windows.Forms.ToolStripMenuItem();
            this.tsMHelp = new System.Windows.Forms.ToolStripMenuItem();
            this.userManualToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.versionToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.tabAutomatic = new System.Windows.Forms.TabPage();
            this.tabSimple = new System.Windows.Forms.TabPage();
            this.bSenden = new System.Windows.Forms.Button();
            this.pAddressierung = new System.Windows.Forms.Panel();
            this.cbSekAddr = new System.Windows.Forms.ComboBox();
            this.cbPrimAddr = new System.Windows.Forms.ComboBox();
            this.rbSekAddr = new System.Windows.Forms.RadioButton();
            this.rbPrimarAddr = new System.Windows.Forms.RadioButton();
            this.lTelegramDescription = new System.Windows.Forms.Label();
            this.lTelegramName = new System.Windows.Forms.Label();
            this.lTelegramm = new System.Windows.Forms.Label();
            this.sbMenu = new System.Windows.Forms.VScrollBar();
            this.lbMenuUnten = new System.Windows.Forms.ListBox();
            this.lbMenuOben = new System.Windows.Forms.ListBox();
            this.tfMenuMitte = new System.Windows.Forms.TextBox();
            this.tab = new System.Windows.Forms.TabControl();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.msMain.SuspendLayout();
            this.tabSimple.SuspendLayout();
            this.pAddressierung.SuspendLayout();
            this.tab.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.SuspendLayout();
            // 
            // msMain
            // 
            this.msMain.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsMOptionen,
            this.tsMHelp});
            this.msMain.Location = new System.Drawing.Point(0, 0);
            this.msMain.Name = "msMain";
            this.msMain.Size = new System.Drawing.Size(647, 24);
            this.msMain.TabIndex = 9;
            this.msMain.Text = "menuStrip1";
            // 
            // tsMOptionen
            // 
            this.tsMOptionen.Name = "tsMOptionen";
            this.tsMOptionen.Size = new System.Drawing.Size(69, 20);
            this.tsMOptionen.Text = "Optionen";
            this.tsMOptionen.Click += new System.EventHandler(this.toolStripMenuItem1_Click);
            // 
            // tsMHelp
            // 
            this.tsMHelp.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.userManualToolStripMenuItem,
            this.versionToolStripMenuItem});
            this.tsMHelp.Name = "tsMHelp";
            this.tsMHelp.Size = new System.Drawing.Size(44, 20);
            this.tsMHelp.Text = "Help";
            // 
            // userManualToolStripMenuItem
            // 
            this.userManualToolStripMenuItem.Name = "userManualToolStripMenuItem";
            this.userManualToolStripMenuItem.Size = new System.Drawing.Size(152, 22);
            this.userManualToolStripMenuItem.Text = "User Manual";
            this.userManualToolStripMenuItem.Click += new System.EventHandler(this.userManualToolStripMenuItem_Click);
            // 
            // versionToolStripMenuItem
            // 
            this.versionToolStripMenuItem.Name = "versionToolStripMenuItem";
            this.versionToolStripMenuItem.Size = new System.Drawing.Size(152, 22);
            this.versionToolStripMenuItem.Text = "Info";
            this.versionToolStripMenuItem.Click += new System.EventHandler(this.versionToolStripMenuItem_Click);
            // 
            // tabAutomatic
            // 
            this.tabAutomatic.Location = new System.Drawing.Point(4, 22);
            this.tabAutomatic.Name = "tabAutomatic";
            this.tabAutomatic.Padding = new System.Windows.Forms.Padding(3);
            this.tabAutomatic.Size = new System.Drawing.Size(615, 246);
            this.tabAutomatic.TabIndex = 1;
            this.tabAutomatic.Text = "tabPage2";
            this.tabAutomatic.UseVisualStyleBackColor = true;
            // 
            // tabSimple
            // 
            this.tabSimple.Controls.Add(this.bSenden);
            this.tabSimple.Controls.Add(this.pAddressierung);
            this.tabSimple.Controls.Add(this.lTelegramDescription);
            this.tabSimple.Controls.Add(this.lTelegramName);
            this.tabSimple.Controls.Add(this.lTelegramm);
            this.tabSimple.Controls.Add(this.sbMenu);
            this.tabSimple.Controls.Add(this.lbMenuUnten);
            this.tabSimple.Controls.Add(this.lbMenuOben);
            this.tabSimple.Controls.Add(this.tfMenuMitte);
            this.tabSimple.Location = new System.Drawing.Point(4, 22);
            this.tabSimple.Name = "tabSimple";
            this.tabSimple.Padding = new System.Windows.Forms.Padding(3);
            this.tabSimple.Size = new System.Drawing.Size(615, 246);
            this.tabSimple.TabIndex = 0;
            this.tabSimple.Text = "tabPage1";
            this.tabSimple.UseVisualStyleBackColor = true;
            // 
            // bSenden
            // 
            this.bSenden.Location = new System.Drawing.Point(360, 205);
            this.bSenden.Name = "bSenden";
            this.bSenden.Size = new System.Drawing.Size(169, 34);
            this.bSenden.TabIndex = 28;
            this.bSenden.Text = "senden";
            this.bSenden.UseVisualStyleBackColor = true;
            this.bSenden.Click += new System.EventHandler(this.bSenden_Click);
            // 
            // pAddressierung
            // 
            this.pAddressierung.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pAddressierung.Controls.Add(this.cbSekAddr);
            this.pAddressierung.Controls.Add(this.cbPrimAddr);
            this.pAddressierung.Controls.Add(this.rbSekAddr);
            this.pAddressierung.Controls.Add(this.rbPrimarAddr);
            this.pAddressierung.Location = new System.Drawing.Point(360, 64);
            this.pAddressierung.Name = "pAddressierung";
            this.pAddressierung.Size = new System.Drawing.Size(169, 137);
            this.pAddressierung.TabIndex = 27;
            // 
            // cbSekAddr
            // 
            this.cbSekAddr.FormattingEnabled = true;
            this.cbSekAddr.Location = new System.Drawing.Point(24, 106);
            this.cbSekAddr.Name = "cbSekAddr";
            this.cbSekAddr.Size = new System.Drawing.Size(121, 21);
            this.cbSekAddr.TabIndex = 3;
            this.cbSekAddr.SelectedIndexChanged += new System.EventHandler(this.cbSekAddr_SelectedIndexChanged);
            // 
            // cbPrimAddr
            // 
            this.cbPrimAddr.FormattingEnabled = true;
            this.cbPrimAddr.Location = new System.Drawing.Point(24, 40);
            this.cbPrimAddr.Name = "cbPrimAddr";
            this.cbPrimAddr.Size = new System.Drawing.Size(71, 21);
            this.cbPrimAddr.TabIndex = 2;
            this.cbPrimAddr.SelectedIndexChanged += new System.EventHandler(this.cbPrimAddr_SelectedIndexChanged);
            // 
            // rbSekAddr
            // 
            this.rbSekAddr.AutoSize = true;
            this.rbSekAddr.Location = new System.Drawing.Point(4, 82);
            this.rbSekAddr.Name = "rbSekAddr";
            this.rbSekAddr.Size = new System.Drawing.Size(108, 17);
            this.rbSekAddr.TabIndex = 1;
            this.rbSekAddr.Text = "Sekundäradresse";
            this.rbSekAddr.UseVisualStyleBackColor = true;
            this.rbSekAddr.CheckedChanged += new System.EventHandler(this.rbSekAddr_Click);
            // 
            // rbPrimarAddr
            // 
            this.rbPrimarAddr.Checked = true;
            this.rbPrimarAddr.AutoSize = true;
            this.rbPrimarAddr.Location = new System.Drawing.Point(4, 17);
            this.rbPrimarAddr.Name = "rbPrimarAddr";
            this.rbPrimarAddr.Size = new System.Drawing.Size(91, 17);
            this.rbPrimarAddr.TabIndex = 0;
            this.rbPrimarAddr.TabStop = true;
            this.rbPrimarAddr.Text = "Primäradresse";
            this.rbPrimarAddr.UseVisualStyleBackColor = true;
            this.rbPrimarAddr.CheckedChanged += new System.EventHandler(this.rbPrimarAddr_Click);
            // 
            // lTelegramDescription
            // 
            this.lTelegramDescription.Location = new System.Drawing.Point(357, 26);
            this.lTelegramDescription.Name = "lTelegramDescription";
            this.lTelegramDescription.Size = new System.Drawing.Size(239, 35);
            this.lTelegramDescription.TabIndex = 26;
            this.lTelegramDescription.Text = "Kurze Beschreibung des selektierten Telegramms";
            // 
            // lTelegramName
            // 
            this.lTelegramName.AutoSize = true;
            this.lTelegramName.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lTelegramName.Location = new System.Drawing.Point(176, 7);
            this.lTelegramName.Name = "lTelegramName";
            this.lTelegramName.Size = new System.Drawing.Size(186, 16);
            this.lTelegramName.TabIndex = 25;
            this.lTelegramName.Text = "Selected Telegram Name";
            // 
            // lTelegramm
            // 
            this.lTelegramm.AutoSize = true;
            this.lTelegramm.Location = new System.Drawing.Point(18, 10);
            this.lTelegramm.Name = "lTelegramm";
            this.lTelegramm.Size = new System.Drawing.Size(59, 13);
            this.lTelegramm.TabIndex = 24;
            this.lTelegramm.Text = "Telegramm";
            // 
            // sbMenu
            // 
            this.sbMenu.Location = new System.Drawing.Point(336, 26);
            this.sbMenu.Name = "sbMenu";
            this.sbMenu.Size = new System.Drawing.Size(18, 212);
            this.sbMenu.TabIndex = 23;
            this.sbMenu.Scroll += new System.Windows.Forms.ScrollEventHandler(this.vScrollBar1_Scroll);
            // 
            // lbMenuUnten
            // 
            this.lbMenuUnten.BackColor = System.Drawing.Color.LightSteelBlue;
            this.lbMenuUnten.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lbMenuUnten.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbMenuUnten.ItemHeight = 16;
            this.lbMenuUnten.Items.AddRange(new object[] {
            "Test 7 Test",
            "Test 8 Test",
            "Test 9 Test",
            "Test 10 Test",
            "Test 11 Test"});
            this.lbMenuUnten.Location = new System.Drawing.Point(21, 140);
            this.lbMenuUnten.Name = "lbMenuUnten";
            this.lbMenuUnten.Size = new System.Drawing.Size(312, 98);
            this.lbMenuUnten.TabIndex = 22;
            this.lbMenuUnten.SelectedIndexChanged += new System.EventHandler(this.lbMenuUnten_SelectedIndexChanged);
            // 
            // lbMenuOben
            // 
            this.lbMenuOben.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.lbMenuOben.BackColor = System.Drawing.Color.LightSteelBlue;
            this.lbMenuOben.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lbMenuOben.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbMenuOben.ForeColor = System.Drawing.SystemColors.WindowText;
            this.lbMenuOben.ItemHeight = 16;
            this.lbMenuOben.Items.AddRange(new object[] {
            "",
            "",
            "",
            "",
            "",
            "Test 1 Test",
            "Test 2 Test",
            "Test 3 Test",
            "Test 4 Test",
            "Test 5 Test"});
            this.lbMenuOben.Location = new System.Drawing.Point(21, 26);
            this.lbMenuOben.Name = "lbMenuOben";
            this.lbMenuOben.Size = new System.Drawing.Size(312, 98);
            this.lbMenuOben.TabIndex = 21;
            this.lbMenuOben.SelectedIndexChanged += new System.EventHandler(this.lbMenuOben_SelectedIndexChanged);
            // 
            // tfMenuMitte
            // 
            this.tfMenuMitte.BackColor = System.Drawing.Color.CornflowerBlue;
            this.tfMenuMitte.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tfMenuMitte.Location = new System.Drawing.Point(21, 121);
            this.tfMenuMitte.Name = "tfMenuMitte";
            this.tfMenuMitte.Size = new System.Drawing.Size(312, 22);
            this.tfMenuMitte.TabIndex = 20;
            this.tfMenuMitte.Text = "Test 6 Test";
            // 
            // tab
            // 
            this.tab.Controls.Add(this.tabSimple);
            this.tab.Controls.Add(this.tabAutomatic);
            this.tab.Location = new System.Drawing.Point(12, 55);
            this.tab.Name = "tab";
            this.tab.SelectedIndex = 0;
            this.tab.Size = new System.Drawing.Size(623, 272);
            this.tab.TabIndex = 11;
            this.tab.SelectedIndexChanged += new System.EventHandler(this.tab_SelectedIndexChanged);
            // 
            // pictureBox1
            // 
            this.pictureBox1.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox1.Image")));
            this.pictureBox1.Location = new System.Drawing.Point(559, 10);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(72, 60);
            this.pictureBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pictureBox1.TabIndex = 14;
            this.pictureBox1.TabStop = false;
            // 
            // XMain
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(647, 333);
            this.Controls.Add(this.pictureBox1);
            this.Controls.Add(this.tab);
            this.Controls.Add(this.msMain);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MainMenuStrip = this.msMain;
            this.Name = "XMain";
            this.Text = "Form1";
            this.SizeChanged += new System.EventHandler(this.XMain_SizeChanged);
            this.Activated += new System.EventHandler(this.XMain_Activated);
            this.msMain.ResumeLayout(false);
            this.msMain.PerformLayout();
            this.tabSimple.ResumeLayout(false);
            this.tabSimple.PerformLayout();
            this.pAddressierung.ResumeLayout(false);
            this.pAddressierung.PerformLayout();
            this.tab.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        public XMain()
        {
            InitializeComponent();
            // telegramm must exist before loadText, because loadText → getMenu → updateMenu →
            // setVisible calls methods on it.
            telegramm = new Telegram();
            telegramm.registerXMain(this);
            // xautoReadout is still null here, so loadText skips its loadText call on this first
            // run.
            loadText();
            ArrayList primAddrs = Parameter.getPrimAddr();
            int i;
            for (i = 0; i < primAddrs.Count; i++)
            {
                cbPrimAddr.Items.Add((string)primAddrs[i]);
            }
            ArrayList sekAddrs = Parameter.getSekAddr();
            for (int ii = 0; ii < sekAddrs.Count; ii++)
            {
                cbSekAddr.Items.Add((string)sekAddrs[ii]);
            }
            // The fixed addresses 254 and 255 go last. addPrimAddr relies on that: it saves every
            // item except the last two.
            cbPrimAddr.Items.Add("254");
            cbPrimAddr.Items.Add("255");


            xreadoutdata = new XReadOutData();
            // The readout window starts out hidden, directly below the main form.
            xreadoutdata.Location = new Point(this.Location.X, this.Location.Y + this.Size.Height);
            xreadoutdata.Visible = false;
            xreadoutdata.Owner = this;
            telegramm.registerXReadOut(xreadoutdata);

            //Delegates for methods called in other methods
            m_DelegateAddPrimAddr = new DelegateAddPrimAddr(addPrimAddr);
            m_DelegateAddSekAddr = new DelegateAddSekAddr(addSekAddr);
            m_DelegateRemovePrimAddr = new DelegateRemoveSelectedPrimAddr(removePrimAddr);
            m_DelegateRemoveSekAddr = new DelegateRemoveSelectedSekAddr(removeSekAddr);
            m_DelegateGetPrimAddr = new DelegateGetSelectedPrimAddr(getSelectedPrimAddr);
            m_DelegateGetSekAddr = new DelegateGetSelectedSekAddr(getSelectedSekAddr);
            m_DelegateGetAddrMode = new DelegateGetAddrMode(getAddrMode);

           // The automatic readout control receives this form and fills the second tab.
           xautoReadout = new Syrevo.GUI.AutomaticReadout.XAutoReadout(this);
           this.tabAutomatic.Controls.Add(xautoReadout);
            
        }

        /// <summary>
        /// Public, so the texts can be reloaded after a language change. A failure reading the menu
        /// file is only shown in a message box; the captions are still set.
        /// </summary>
        public void loadText()
        {
            try
            {
                getMenu();
            }
            catch (Exception e)
            {
                MessageBox.Show(e.Message);
            }
         
            Text = Language.getText(0);
            // The reduced version is marked by " SE" in the title bar.
            if(!Parameter.BNormaleVersion)
            {
                Text += " SE";
            }
            tsMOptionen.Text = Language.getText(1);
            tsMHelp.Text = Language.getText(2);
            tabSimple.Text = Language.getText(235);
            tabAutomatic.Text = Language.getText(230);
            userManualToolStripMenuItem.Text = Language.getText(251);

            lTelegramm.Text = Language.getText(6);
            rbPrimarAddr.Text = Language.getText(7);
            rbSekAddr.Text = Language.getText(8);
            bSenden.Text = Language.getText(9);

            if (xautoReadout != null)
            {
                xautoReadout.loadText();
            }
        }

        /// <summary>
        /// Lines alternate between name and description, so a file with an odd number of lines
        /// leaves the last name without a description. Language 0, 1 and 2 select German, English
        /// and Italian files. Any other value falls back to English. The reduced version has no
        /// Italian file. If the file cannot be opened, the exception reaches loadText and alMenu
        /// stays empty.
        /// </summary>
        private void getMenu()
        {
            String sWord;
            bool bQuestion = true;
            alMenu = new ArrayList();
            alMenuBeschreibung = new ArrayList();
            FileStream fileStreamMenu;
            string sFileLocation = System.Windows.Forms.Application.StartupPath;
            StreamReader streamReaderMenu;
            if (Parameter.BNormaleVersion)
            {
                switch (Parameter.ISprache)
                {
                    case 0: sFileLocation += "//Config//menu_de.dav"; break;
                    case 1: sFileLocation += "//Config//menu_en.dav"; break;
                    case 2: sFileLocation += "//Config//menu_it.dav"; break;
                    default: sFileLocation += "//Config//menu_en.dav"; break;
                }
                fileStreamMenu = new FileStream(sFileLocation, FileMode.Open);
            }
            else
            {
                switch (Parameter.ISprache)
                {
                    case 0: sFileLocation += "//Config//menuSE_de.dav"; break;
                    case 1: sFileLocation += "//Config//menuSE_en.dav"; break;
                    default: sFileLocation += "//Config//menuSE_en.dav"; break;
                }
                fileStreamMenu = new FileStream(sFileLocation, FileMode.Open);
            }
            streamReaderMenu = new StreamReader(fileStreamMenu, Encoding.UTF7);
            while((sWord = streamReaderMenu.ReadLine()) != null)
            {
                if (bQuestion)
                {
                    alMenu.Add(sWord);
                    bQuestion = false;
                }
                else
                {
                    alMenuBeschreibung.Add(sWord);
                    bQuestion = true;
                }
            }
            streamReaderMenu.Close();
            if (Parameter.BNormaleVersion)
            {
                // The normal version starts on entry 1, the reduced one on entry 0.
                updateMenu(1);
            }
            else
            {
                updateMenu(0);
            }
            // The range extends iAnzZeilenInLB past the last entry. Values beyond alMenu.Count-1
            // are ignored by updateMenu. The user reaches at most Maximum - LargeChange + 1.
            sbMenu.Maximum = alMenu.Count + iAnzZeilenInLB + sbMenu.LargeChange - 1;
        }

        public String getSelectedPrimAddr()
        {
            return cbPrimAddr.Text;
        }
        public String getSelectedSekAddr()
        {
            return cbSekAddr.Text;
        }

        /// <summary>
        /// Redraws the wheel around alMenu[iIndex] and opens that entry's window; indexes outside
        /// alMenu are ignored. Values up to iAnzZeilenInLB are treated as rows of the upper list
        /// and shifted by the current overflow. Example with 5 entries above the visible range:
        /// iIndex = 7 gives iAnzZeilenOben = 6 and overflow 1. The upper list shows entries 1–6,
        /// the middle shows 7 and the lower list starts at 8.
        /// </summary>
        private void updateMenu(int iIndex)
        {
            int iK = 0;
            if (iIndex <= iAnzZeilenInLB)
            {
                iIndex = iIndex + iIndexOverflow;
            }
            if (iIndex < alMenu.Count && iIndex >= 0)
            {
                iAnzZeilenOben = iIndex - 1;
                iAnzZeilenUnten = alMenu.Count - iIndex - 1;
                lbMenuOben.Items.Clear();
                lbMenuUnten.Items.Clear();
                tfMenuMitte.Text = "";
                //leere Zeilen im Menu oben
                for (iK = iAnzZeilenOben; iK < iAnzZeilenInLB; iK++)
                {
                    lbMenuOben.Items.Add("");
                }

                //Basismenu
                iK = 0;
                if (iAnzZeilenOben > iAnzZeilenInLB)
                {
                    iIndexOverflow = iAnzZeilenOben - iAnzZeilenInLB;
                    iK = iIndexOverflow;
                }
                else
                {
                    iIndexOverflow = 0;
                }
                for (; iK <= iAnzZeilenOben; iK++)
                {
                    lbMenuOben.Items.Add((string)alMenu[iK]);
                }
                // After the loop iK equals iIndex, so these lines show the selected entry.
                tfMenuMitte.Text = (string)alMenu[iK];
                lTelegramName.Text = (string)alMenu[iK];
                lTelegramDescription.Text = (string)alMenuBeschreibung[iK];
                iK++;
                //Unten
                for (iK = 0; iK < iAnzZeilenUnten; iK++)
                {
                    // Caps the lower list at 6 rows; row r holds alMenu[iIndex + 1 + r].
                    if (iK <= iAnzZeilenInLB)
                    {
                        lbMenuUnten.Items.Add((string)alMenu[iK + iAnzZeilenOben + 2]);
                    }
                }
                // Keeps the scrollbar in step with clicks in the lists.
                sbMenu.Value = iIndex;
                setVisible(iIndex);
            }

        }
  
        private void vScrollBar1_Scroll(object sender, ScrollEventArgs e)
        {
            // The value is already an entry's index, but updateMenu adds the overflow to values up
            // to iAnzZeilenInLB, so it is taken off here first.
            updateMenu(e.NewValue <= iAnzZeilenInLB ? e.NewValue - iIndexOverflow : e.NewValue);
        }

        /// <summary>
        /// A row index is turned back into an entry index. While blanks pad the top (5 -
        /// iAnzZeilenOben of them), the blanks are subtracted; clicking a blank gives a negative
        /// index, which updateMenu ignores. With no blanks the raw row is passed, and updateMenu
        /// adds the overflow.
        /// </summary>
        private void lbMenuOben_SelectedIndexChanged(object sender, EventArgs e)
        {
            int iSelected = 0;
            if (iAnzZeilenInLB > iAnzZeilenOben)
            {
                iSelected = lbMenuOben.SelectedIndex - (iAnzZeilenInLB - iAnzZeilenOben);
            }
            else
            {
                iSelected = lbMenuOben.SelectedIndex;
            }
            updateMenu(iSelected);
        }

        /// <summary>
        /// Row r of the lower list is entry iAnzZeilenOben + 2 + r, i.e. iIndex + 1 + r. Example:
        /// iIndex 3, row 0 → 4.
        /// </summary>
        private void lbMenuUnten_SelectedIndexChanged(object sender, EventArgs e)
        {
            updateMenu(iAnzZeilenOben + lbMenuUnten.SelectedIndex + 2);
        }

        private void sbMenu_KeyPress(object sender, KeyPressEventArgs e)
        {
            updateMenu(sbMenu.Value);
        }

        /// <summary>
        /// Opens the options window to the right of the main form. Disabling the item keeps a
        /// second one from being opened from here.
        /// </summary>
        private void toolStripMenuItem1_Click(object sender, EventArgs e)
        {
            XOptions xoptions = new XOptions(this);
            xoptions.Visible = true;
            xoptions.Location = new Point(Location.X + Size.Width, Location.Y);
            tsMOptionen.Enabled = false;

        }


        public AddrTypeEnum getAddrMode()
        {
            if (rbPrimarAddr.Checked)
            {
                return AddrTypeEnum.PRIMAR;
            }
            else
            {
                return AddrTypeEnum.SEKUNDAR;
            }
        }



        /// <summary>
        /// Closes the previous entry's parameter or search window and clears the registered
        /// telegram before building the new one. Only the normal version maps indexes to XMenuIndex
        /// values. Entries of the reduced version register nothing new. A direct telegram is
        /// registered as it is. A parameter window is shown to the right of the main form, and its
        /// getImpl() result is registered. The search window goes below the main form.
        /// </summary>
        private void setVisible(int iIndex)
        {
            if (xview != null)
            {
                xview.Close();
                xview = null;
            }
            if (xsuche != null)
            {
                xsuche.Close();
                xsuche = null;
            }
            iTelegram = null;
            bSenden.Enabled = true;
            automatic = null;
            telegramm.registerAutomatic(null);
            if (Parameter.BNormaleVersion)
            {
                switch (iIndex)
                {
                    case (int)XMenuIndex.SEARCHMENU: xview = null; xsuche = new XSearch(telegramm, rbPrimarAddr.Checked, this); break;
                    case (int)XMenuIndex.INITMODULE: iTelegram = new InitMbusModul(); telegramm.register(iTelegram); break;
                    case (int)XMenuIndex.READOUT: iTelegram = new ReadOut(); telegramm.register(iTelegram); break;
                    case (int)XMenuIndex.READERRORFLAGS: iTelegram = new ReadErrorFlags(); telegramm.register(iTelegram); break;
                    case (int)XMenuIndex.SETPRIMADDR: xview = new XnewPrimAddr(this); break;
                    case (int)XMenuIndex.SETSEKADDR: xview = new XnewSekAddr(this); break;
                    case (int)XMenuIndex.RESETENERGY: xview = new XResetEnergy(); break;
                    case (int)XMenuIndex.SETBITRATE: xview = new XSetBaudrate(this); break;
                    case (int)XMenuIndex.RESETHITCOUNT: iTelegram = new ResetHitCounter(); telegramm.register(iTelegram); break;
                    case (int)XMenuIndex.SETDEFAULTREAD: iTelegram = new SetDefaultReadOut(); telegramm.register(iTelegram); break;
                    case (int)XMenuIndex.SETSPECIFICREAD: xview = new XSetSpecificReadOut(); break;
                    case (int)XMenuIndex.WRITEDATETIME: xview = new XWriteDateTime(); break;
                    case (int)XMenuIndex.WRITETIMEOUTS: xview = new XWriteTimeouts(); break;
                    case (int)XMenuIndex.SETSADDRHKENNUNG: xview = new XSetSAddr_HKennung(); break;
                    case (int)XMenuIndex.READDATETIME: iTelegram = new ReadDateTime(); telegramm.register(iTelegram); break;
                    case (int)XMenuIndex.READALLSETPRIM: iTelegram = new ReadAllSetPrim(); telegramm.register(iTelegram); break;
                    case (int)XMenuIndex.DELPRIM: iTelegram = new DelPrimCom(); telegramm.register(iTelegram); break;
                    case (int)XMenuIndex.DELALLPRIM: iTelegram = new DelAllPrimCom(); telegramm.register(iTelegram); break;
                    case (int)XMenuIndex.AUTOMATIC: break;
                }
            }
            if (xview != null)
            {
                xview.Visible = true;
                xview.Location = new Point(Location.X + Size.Width, Location.Y);
                telegramm.register(xview.getImpl());
            }
            if (xsuche != null)
            {
                xsuche.Visible = true;
                xsuche.Location = new Point(this.Location.X, this.Location.Y + Size.Height);
                xsuche.Owner = this;
            }
            if (automatic != null)
            {
                automatic.registerTelegram(telegramm);
            }
        }

        /// <summary>
        /// Nothing is sent unless telegramm reports Bfertig; otherwise message 54 is shown.
        /// </summary>
        private void bSenden_Click(object sender, EventArgs e)
        {
            if (telegramm.Bfertig)
            {
                // With the search window open, the button starts a new search instead. Both saved
                // address lists are first emptied and the combo boxes are reset to just 254 and
                // 255.
                if (xsuche != null)
                {
                    ArrayList al = new ArrayList();
                    Parameter.savePrimAddr(al);
                    Parameter.saveSecAddr(al);
                    cbPrimAddr.Items.Clear();
                    cbSekAddr.Items.Clear();
                    cbPrimAddr.Items.Add("254");
                    cbPrimAddr.Items.Add("255");
                    telegramm.search(rbPrimarAddr.Checked);
                }
                else
                {
                    String primAddr = null;
                    String sekAddr = null;
                    // The send window is created once, placed below the main form, and the readout
                    // window is moved below it. Later presses reuse and clear it.
                    if (xsend == null)
                    {
                        xsend = new XSend();
                        xsend.Owner = this;
                        xsend.Location = new Point(this.Location.X, this.Location.Y + Size.Height);
                        xreadoutdata.Location = new Point(Location.X, Location.Y + Size.Height + xsend.Size.Height);
                    }
                    else
                    {
                        xsend.Visible = true;
                        xsend.clear();
                    }
                    xsend.IsFirstChar = true;
                    // Only the address of the checked mode is taken; the other stays null. The
                    // Length checks below test the radio button first, so that null is never
                    // dereferenced.
                    if (rbPrimarAddr.Checked)
                    {
                        primAddr = cbPrimAddr.Text;
                    }
                    else
                    {
                        sekAddr = cbSekAddr.Text;
                    }
                    if (automatic == null)
                    {
                        // A parameter window can stop the send when its action() returns false.
                        // With no window the telegram is sent directly.
                        if (xview == null || xview.action())
                        {
                            try
                            {
                                if ((rbPrimarAddr.Checked && primAddr.Length > 0) || (rbSekAddr.Checked && sekAddr.Length > 0))
                                {
                                    telegramm.senden(primAddr,
                                                     sekAddr);

                                    xsend.Visible = true;
                                    telegramm.registerXSenden(xsend);


                                    if (xreadoutdata != null)
                                    {
                                        xreadoutdata.Visible = false;
                                    }
                                }
                                else
                                {
                                    if (rbPrimarAddr.Checked)
                                    {
                                        MessageBox.Show(Language.getText(51));
                                    }
                                    else
                                    {
                                        // An empty address gives message 51 in primary mode and 48
                                        // in secondary mode. Any exception while sending shows
                                        // message 50.
                                        MessageBox.Show(Language.getText(48));
                                    }
                                }
                            }
                            catch (Exception)
                            {
                                MessageBox.Show(Language.getText(50));
                            }
                        }
                    }
                    else
                    {
                        if ((rbPrimarAddr.Checked && primAddr.Length > 0) || (rbSekAddr.Checked && sekAddr.Length > 0))
                        {
                            xsend.Visible = true;
                            telegramm.registerXSenden(xsend);
                            automatic.go(primAddr);
                        }
                        else
                        {
                            MessageBox.Show(Language.getText(51));
                        }
                    }
                }
            }
            else
            {
                MessageBox.Show(Language.getText(54));
            }
        }

        /// <summary>
        /// Choosing an address from either list switches the addressing mode to match it.
        /// </summary>
        private void cbPrimAddr_SelectedIndexChanged(object sender, EventArgs e)
        {
            rbPrimarAddr.Checked = true;
        }

        private void cbSekAddr_SelectedIndexChanged(object sender, EventArgs e)
        {
            rbSekAddr.Checked = true;
        }

        private void cbSekAddr_TextChanged(object sender, EventArgs e)
        {
            rbSekAddr.Checked = true;
        }

        private void cbPrimAddr_TextChanged(object sender, EventArgs e)
        {
            rbPrimarAddr.Checked = true;
        }

        /// <summary>
        /// Inserts the address in numeric order unless it is already listed, then saves every item
        /// except the last two (254 and 255). Those two fixed items stop the scan for any smaller
        /// value, so new addresses land before them.
        /// </summary>
        public void addPrimAddr(String sPrimAddr)
        {
            if (!cbPrimAddr.Items.Contains(sPrimAddr))
            {
                int i = 0;
                while (Int32.Parse((string)cbPrimAddr.Items[i]) < Int32.Parse(sPrimAddr) && i < cbPrimAddr.Items.Count)
                {
                    i++;
                }
                cbPrimAddr.Items.Insert(i, sPrimAddr);
            }
            ArrayList vec = new ArrayList();
            for (int i = 0; i < cbPrimAddr.Items.Count - 2; i++)
            {
                vec.Add(cbPrimAddr.Items[i]);
            }
            Parameter.savePrimAddr(vec);
        }
        /// <summary>
        /// Secondary addresses are also compared as integers, so each must parse with Int32.Parse.
        /// </summary>
        public void addSekAddr(String sSekAddr)
        {
            if (!cbSekAddr.Items.Contains(sSekAddr))
            {
                int i = 0;
                // Finds the first item not smaller than the new address; a larger address goes
                // after the current last item.
                while (i < cbSekAddr.Items.Count && Int32.Parse((string)cbSekAddr.Items[i]) < Int32.Parse(sSekAddr))
                {
                    i++;
                }
                cbSekAddr.Items.Insert(i, sSekAddr);
            }
            ArrayList vec = new ArrayList();
            // Every item is persisted; unlike the primary list there are no fixed items.
            for (int i = 0; i < cbSekAddr.Items.Count; i++)
            {
                vec.Add(cbSekAddr.Items[i]);
            }
            Parameter.saveSecAddr(vec);
        }

        /// <summary>
        /// Only the combo box changes here; unlike addPrimAddr, nothing is saved.
        /// </summary>
        public void removePrimAddr()
        {
            cbPrimAddr.Items.Remove(cbPrimAddr.SelectedItem);
        }

        public void removeSekAddr()
        {
            cbSekAddr.Items.Remove(cbSekAddr.SelectedItem);
        }

        private void lbMenuUnten_KeyDown(object sender, KeyEventArgs e)
        {
            updateMenu(sbMenu.Value);
        }

        private void XMain_Activated(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Runs on every CheckedChanged, so also when this button is cleared. It tells an open
        /// search window which address type to search.
        /// </summary>
        private void rbPrimarAddr_Click(object sender, EventArgs e)
        {
            if (xsuche != null)
            {
                xsuche.switchSearchType(true);
            }
        }

        private void rbSekAddr_Click(object sender, EventArgs e)
        {
            if (xsuche != null)
            {
                xsuche.switchSearchType(false);
            }
        }

        /// <summary>
        /// Opens the protocol description in the language set by Parameter.ISprache. For another
        /// language value the path stays the Help folder itself. If the start fails, message 49 is
        /// shown with the path.
        /// </summary>
        private void MBus_HelpToolStripMenuItem_Click(object sender, EventArgs e)
        {
           
                string path = System.Windows.Forms.Application.StartupPath;
                path += "\\Help\\";
                switch (Parameter.ISprache)
                {
                    case 0: path += "M-Bus Protokoll - Technische Beschreibung.pdf"; break;
                    case 1: path += "M-Bus protocol - Technical description.pdf"; break;
                    case 2: path += "Protocollo M-Bus - Descrizione tecnica.pdf"; break;
                }
                try
                {
                    System.Diagnostics.Process.Start(path);
                }
                catch (Exception)
                {
                    MessageBox.Show(Language.getText(49) + ": " + path);
                }    
        }

        /// <summary>
        /// Leaving for the automatic tab closes the search window and reloads the module list.
        /// Returning to the first tab stops the automatic readout and redraws the menu from entry
        /// 0, which rebuilds that entry's window through setVisible.
        /// </summary>
        private void tab_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (tab.SelectedIndex == 1)
            {
                if (xsuche != null)
                {
                    xsuche.Close();
                }

                if (xautoReadout != null && xautoReadout.readout != null)
                {
                    xautoReadout.readout.loadModules();
                    xautoReadout.updateModulesList();
                }
                
            }
            if (tab.SelectedIndex == 0)
            {
                if (xautoReadout != null)
                {
                    xautoReadout.StopAutomatic();
                }

                updateMenu(0);
            }
        }

        private void userManualToolStripMenuItem_Click(object sender, EventArgs e)
        {
                string path = System.Windows.Forms.Application.StartupPath;
                path += @"\Help\Technical Reference.pdf";
                try
                {
                    System.Diagnostics.Process.Start(path);
                }
                catch (Exception)
                {
                    MessageBox.Show(Language.getText(49) + ": " + path);
                }    
        }

        /// <summary>
        /// This method sets IsAboutOpen but never clears it. The about box receives this form.
        /// </summary>
        private void versionToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (!IsAboutOpen)
            {
                AboutBox1 about = new AboutBox1(this);
                about.Visible = true;
                IsAboutOpen = true;
                
            }
        }

        /// <summary>
        /// Copies the main window's state to every open form, this one included, so minimizing or
        /// restoring it does the same to the child windows.
        /// </summary>
        private void XMain_SizeChanged(object sender, EventArgs e)
        {
            FormWindowState winsta = this.WindowState;
            foreach (Form childForm in Application.OpenForms)
            {
                childForm.WindowState = winsta;
            }
        }
    }
}
