namespace MBUS_Param.GUI
{
    partial class XSearch
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Vom Windows Form-Designer generierter Code

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(XSearch));
            this.lPrimAddr = new System.Windows.Forms.Label();
            this.tfPrimAddr = new System.Windows.Forms.TextBox();
            this.lTelegram = new System.Windows.Forms.Label();
            this.tfTelegram = new System.Windows.Forms.TextBox();
            this.gbSearch = new System.Windows.Forms.GroupBox();
            this.tfAntwort = new System.Windows.Forms.TextBox();
            this.lAntwort = new System.Windows.Forms.Label();
            this.gbGefunden = new System.Windows.Forms.GroupBox();
            this.dataGridView = new System.Windows.Forms.DataGridView();
            this.tPrimAddr = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.tSekAddr = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.tHersteller = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.tVersion = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.tMedium = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.tAdd = new System.Windows.Forms.DataGridViewButtonColumn();
            this.gbSearch.SuspendLayout();
            this.gbGefunden.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView)).BeginInit();
            this.SuspendLayout();
            // 
            // lPrimAddr
            // 
            this.lPrimAddr.AutoSize = true;
            this.lPrimAddr.Location = new System.Drawing.Point(6, 28);
            this.lPrimAddr.Name = "lPrimAddr";
            this.lPrimAddr.Size = new System.Drawing.Size(76, 13);
            this.lPrimAddr.TabIndex = 0;
            this.lPrimAddr.Text = "Primäradresse:";
            // 
            // tfPrimAddr
            // 
            this.tfPrimAddr.Location = new System.Drawing.Point(105, 25);
            this.tfPrimAddr.Name = "tfPrimAddr";
            this.tfPrimAddr.Size = new System.Drawing.Size(54, 20);
            this.tfPrimAddr.TabIndex = 1;
            // 
            // lTelegram
            // 
            this.lTelegram.AutoSize = true;
            this.lTelegram.Location = new System.Drawing.Point(6, 65);
            this.lTelegram.Name = "lTelegram";
            this.lTelegram.Size = new System.Drawing.Size(62, 13);
            this.lTelegram.TabIndex = 2;
            this.lTelegram.Text = "Telegramm:";
            // 
            // tfTelegram
            // 
            this.tfTelegram.Location = new System.Drawing.Point(105, 62);
            this.tfTelegram.Name = "tfTelegram";
            this.tfTelegram.Size = new System.Drawing.Size(148, 20);
            this.tfTelegram.TabIndex = 3;
            // 
            // gbSearch
            // 
            this.gbSearch.Controls.Add(this.tfAntwort);
            this.gbSearch.Controls.Add(this.lAntwort);
            this.gbSearch.Controls.Add(this.tfTelegram);
            this.gbSearch.Controls.Add(this.lTelegram);
            this.gbSearch.Controls.Add(this.lPrimAddr);
            this.gbSearch.Controls.Add(this.tfPrimAddr);
            this.gbSearch.Location = new System.Drawing.Point(12, 3);
            this.gbSearch.Name = "gbSearch";
            this.gbSearch.Size = new System.Drawing.Size(622, 100);
            this.gbSearch.TabIndex = 4;
            this.gbSearch.TabStop = false;
            this.gbSearch.Text = "Suche";
            // 
            // tfAntwort
            // 
            this.tfAntwort.Location = new System.Drawing.Point(400, 62);
            this.tfAntwort.Name = "tfAntwort";
            this.tfAntwort.Size = new System.Drawing.Size(158, 20);
            this.tfAntwort.TabIndex = 5;
            // 
            // lAntwort
            // 
            this.lAntwort.AutoSize = true;
            this.lAntwort.Location = new System.Drawing.Point(348, 65);
            this.lAntwort.Name = "lAntwort";
            this.lAntwort.Size = new System.Drawing.Size(46, 13);
            this.lAntwort.TabIndex = 4;
            this.lAntwort.Text = "Antwort:";
            // 
            // gbGefunden
            // 
            this.gbGefunden.Controls.Add(this.dataGridView);
            this.gbGefunden.Location = new System.Drawing.Point(12, 109);
            this.gbGefunden.Name = "gbGefunden";
            this.gbGefunden.Size = new System.Drawing.Size(625, 152);
            this.gbGefunden.TabIndex = 5;
            this.gbGefunden.TabStop = false;
            this.gbGefunden.Text = "gefundene Geräte";
            // 
            // dataGridView
            // 
            this.dataGridView.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.dataGridView.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridView.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.tPrimAddr,
            this.tSekAddr,
            this.tHersteller,
            this.tVersion,
            this.tMedium,
            this.tAdd});
            this.dataGridView.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dataGridView.Location = new System.Drawing.Point(3, 16);
            this.dataGridView.Name = "dataGridView";
            this.dataGridView.Size = new System.Drawing.Size(619, 133);
            this.dataGridView.TabIndex = 0;
            this.dataGridView.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridView1_CellContentClick);
            // 
            // tPrimAddr
            // 
            this.tPrimAddr.HeaderText = "Primäradresse";
            this.tPrimAddr.Name = "tPrimAddr";
            this.tPrimAddr.ReadOnly = true;
            this.tPrimAddr.Width = 90;
            // 
            // tSekAddr
            // 
            this.tSekAddr.HeaderText = "Sekundäradresse";
            this.tSekAddr.Name = "tSekAddr";
            this.tSekAddr.ReadOnly = true;
            this.tSekAddr.Width = 110;
            // 
            // tHersteller
            // 
            this.tHersteller.HeaderText = "Hersteller";
            this.tHersteller.Name = "tHersteller";
            this.tHersteller.ReadOnly = true;
            this.tHersteller.Width = 120;
            // 
            // tVersion
            // 
            this.tVersion.HeaderText = "Version";
            this.tVersion.Name = "tVersion";
            this.tVersion.ReadOnly = true;
            this.tVersion.Width = 70;
            // 
            // tMedium
            // 
            this.tMedium.HeaderText = "Medium";
            this.tMedium.Name = "tMedium";
            this.tMedium.ReadOnly = true;
            // 
            // tAdd
            // 
            this.tAdd.HeaderText = "Add";
            this.tAdd.Name = "tAdd";
            this.tAdd.ReadOnly = true;
            this.tAdd.Width = 80;
            // 
            // XSearch
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(649, 273);
            this.ControlBox = false;
            this.Controls.Add(this.gbGefunden);
            this.Controls.Add(this.gbSearch);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "XSearch";
            this.Text = "XSearch";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.XSearch_FormClosing);
            this.gbSearch.ResumeLayout(false);
            this.gbSearch.PerformLayout();
            this.gbGefunden.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.Label lPrimAddr;
        private System.Windows.Forms.TextBox tfPrimAddr;
        private System.Windows.Forms.Label lTelegram;
        private System.Windows.Forms.TextBox tfTelegram;
        private System.Windows.Forms.GroupBox gbSearch;
        private System.Windows.Forms.TextBox tfAntwort;
        private System.Windows.Forms.Label lAntwort;
        private System.Windows.Forms.GroupBox gbGefunden;
        private System.Windows.Forms.DataGridView dataGridView;
        private System.Windows.Forms.DataGridViewTextBoxColumn tPrimAddr;
        private System.Windows.Forms.DataGridViewTextBoxColumn tSekAddr;
        private System.Windows.Forms.DataGridViewTextBoxColumn tHersteller;
        private System.Windows.Forms.DataGridViewTextBoxColumn tVersion;
        private System.Windows.Forms.DataGridViewTextBoxColumn tMedium;
        private System.Windows.Forms.DataGridViewButtonColumn tAdd;
    }
}
