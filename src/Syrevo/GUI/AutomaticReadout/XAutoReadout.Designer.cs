namespace Syrevo.GUI.AutomaticReadout
{
    partial class XAutoReadout
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.bDeleteModule = new System.Windows.Forms.Button();
            this.bEditModule = new System.Windows.Forms.Button();
            this.bAddModule = new System.Windows.Forms.Button();
            this.gbModules = new System.Windows.Forms.GroupBox();
            this.lbModules = new System.Windows.Forms.ListBox();
            this.gbDetails = new System.Windows.Forms.GroupBox();
            this.lBaudrate = new System.Windows.Forms.Label();
            this.lBaudrateText = new System.Windows.Forms.Label();
            this.lSekAddr = new System.Windows.Forms.Label();
            this.lSekAddrText = new System.Windows.Forms.Label();
            this.lPrimAddr = new System.Windows.Forms.Label();
            this.lPrimAddrText = new System.Windows.Forms.Label();
            this.gbReadout = new System.Windows.Forms.GroupBox();
            this.lStatus = new System.Windows.Forms.Label();
            this.lStatusText = new System.Windows.Forms.Label();
            this.bStop = new System.Windows.Forms.Button();
            this.bStart = new System.Windows.Forms.Button();
            this.cbDefaultBaudrate = new System.Windows.Forms.ComboBox();
            this.lDefaultBaudrate = new System.Windows.Forms.Label();
            this.cbInterval = new System.Windows.Forms.ComboBox();
            this.lIntervall = new System.Windows.Forms.Label();
            this.bImport = new System.Windows.Forms.Button();
            this.bExport = new System.Windows.Forms.Button();
            this.gbModules.SuspendLayout();
            this.gbDetails.SuspendLayout();
            this.gbReadout.SuspendLayout();
            this.SuspendLayout();
            // 
            // bDeleteModule
            // 
            this.bDeleteModule.Location = new System.Drawing.Point(196, 41);
            this.bDeleteModule.Name = "bDeleteModule";
            this.bDeleteModule.Size = new System.Drawing.Size(126, 23);
            this.bDeleteModule.TabIndex = 8;
            this.bDeleteModule.Text = "Delete module";
            this.bDeleteModule.UseVisualStyleBackColor = true;
            this.bDeleteModule.Click += new System.EventHandler(this.bDeleteModule_Click);
            // 
            // bEditModule
            // 
            this.bEditModule.Location = new System.Drawing.Point(196, 70);
            this.bEditModule.Name = "bEditModule";
            this.bEditModule.Size = new System.Drawing.Size(126, 23);
            this.bEditModule.TabIndex = 7;
            this.bEditModule.Text = "Edit module";
            this.bEditModule.UseVisualStyleBackColor = true;
            this.bEditModule.Click += new System.EventHandler(this.bEditModule_Click);
            // 
            // bAddModule
            // 
            this.bAddModule.Location = new System.Drawing.Point(196, 12);
            this.bAddModule.Name = "bAddModule";
            this.bAddModule.Size = new System.Drawing.Size(126, 23);
            this.bAddModule.TabIndex = 6;
            this.bAddModule.Text = "Add new module";
            this.bAddModule.UseVisualStyleBackColor = true;
            this.bAddModule.Click += new System.EventHandler(this.bAddModule_Click);
            // 
            // gbModules
            // 
            this.gbModules.Controls.Add(this.lbModules);
            this.gbModules.Location = new System.Drawing.Point(6, 12);
            this.gbModules.Name = "gbModules";
            this.gbModules.Size = new System.Drawing.Size(184, 226);
            this.gbModules.TabIndex = 5;
            this.gbModules.TabStop = false;
            this.gbModules.Text = "MBus Module";
            // 
            // lbModules
            // 
            this.lbModules.FormattingEnabled = true;
            this.lbModules.Location = new System.Drawing.Point(6, 19);
            this.lbModules.Name = "lbModules";
            this.lbModules.Size = new System.Drawing.Size(172, 199);
            this.lbModules.TabIndex = 9;
            this.lbModules.SelectedIndexChanged += new System.EventHandler(this.lbModules_SelectedIndexChanged);
            // 
            // gbDetails
            // 
            this.gbDetails.Controls.Add(this.lBaudrate);
            this.gbDetails.Controls.Add(this.lBaudrateText);
            this.gbDetails.Controls.Add(this.lSekAddr);
            this.gbDetails.Controls.Add(this.lSekAddrText);
            this.gbDetails.Controls.Add(this.lPrimAddr);
            this.gbDetails.Controls.Add(this.lPrimAddrText);
            this.gbDetails.Location = new System.Drawing.Point(196, 99);
            this.gbDetails.Name = "gbDetails";
            this.gbDetails.Size = new System.Drawing.Size(126, 104);
            this.gbDetails.TabIndex = 9;
            this.gbDetails.TabStop = false;
            this.gbDetails.Text = "Details";
            // 
            // lBaudrate
            // 
            this.lBaudrate.AutoSize = true;
            this.lBaudrate.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lBaudrate.Location = new System.Drawing.Point(7, 85);
            this.lBaudrate.Name = "lBaudrate";
            this.lBaudrate.Size = new System.Drawing.Size(28, 13);
            this.lBaudrate.TabIndex = 14;
            this.lBaudrate.Text = "001";
            // 
            // lBaudrateText
            // 
            this.lBaudrateText.AutoSize = true;
            this.lBaudrateText.Location = new System.Drawing.Point(7, 72);
            this.lBaudrateText.Name = "lBaudrateText";
            this.lBaudrateText.Size = new System.Drawing.Size(53, 13);
            this.lBaudrateText.TabIndex = 13;
            this.lBaudrateText.Text = "Baudrate:";
            // 
            // lSekAddr
            // 
            this.lSekAddr.AutoSize = true;
            this.lSekAddr.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lSekAddr.Location = new System.Drawing.Point(7, 59);
            this.lSekAddr.Name = "lSekAddr";
            this.lSekAddr.Size = new System.Drawing.Size(28, 13);
            this.lSekAddr.TabIndex = 12;
            this.lSekAddr.Text = "001";
            // 
            // lSekAddrText
            // 
            this.lSekAddrText.AutoSize = true;
            this.lSekAddrText.Location = new System.Drawing.Point(6, 46);
            this.lSekAddrText.Name = "lSekAddrText";
            this.lSekAddrText.Size = new System.Drawing.Size(93, 13);
            this.lSekAddrText.TabIndex = 11;
            this.lSekAddrText.Text = "Sekundäradresse:";
            // 
            // lPrimAddr
            // 
            this.lPrimAddr.AutoSize = true;
            this.lPrimAddr.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lPrimAddr.Location = new System.Drawing.Point(7, 33);
            this.lPrimAddr.Name = "lPrimAddr";
            this.lPrimAddr.Size = new System.Drawing.Size(28, 13);
            this.lPrimAddr.TabIndex = 10;
            this.lPrimAddr.Text = "001";
            // 
            // lPrimAddrText
            // 
            this.lPrimAddrText.AutoSize = true;
            this.lPrimAddrText.Location = new System.Drawing.Point(7, 20);
            this.lPrimAddrText.Name = "lPrimAddrText";
            this.lPrimAddrText.Size = new System.Drawing.Size(76, 13);
            this.lPrimAddrText.TabIndex = 0;
            this.lPrimAddrText.Text = "Primäradresse:";
            // 
            // gbReadout
            // 
            this.gbReadout.Controls.Add(this.lStatus);
            this.gbReadout.Controls.Add(this.lStatusText);
            this.gbReadout.Controls.Add(this.bStop);
            this.gbReadout.Controls.Add(this.bStart);
            this.gbReadout.Controls.Add(this.cbDefaultBaudrate);
            this.gbReadout.Controls.Add(this.lDefaultBaudrate);
            this.gbReadout.Controls.Add(this.cbInterval);
            this.gbReadout.Controls.Add(this.lIntervall);
            this.gbReadout.Location = new System.Drawing.Point(359, 12);
            this.gbReadout.Name = "gbReadout";
            this.gbReadout.Size = new System.Drawing.Size(223, 226);
            this.gbReadout.TabIndex = 10;
            this.gbReadout.TabStop = false;
            this.gbReadout.Text = "automatic Readout";
            // 
            // lStatus
            // 
            this.lStatus.AutoSize = true;
            this.lStatus.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lStatus.ForeColor = System.Drawing.SystemColors.ActiveCaption;
            this.lStatus.Location = new System.Drawing.Point(6, 118);
            this.lStatus.Name = "lStatus";
            this.lStatus.Size = new System.Drawing.Size(101, 15);
            this.lStatus.TabIndex = 10;
            this.lStatus.Text = "read out active";
            // 
            // lStatusText
            // 
            this.lStatusText.AutoSize = true;
            this.lStatusText.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lStatusText.ForeColor = System.Drawing.SystemColors.ActiveCaption;
            this.lStatusText.Location = new System.Drawing.Point(6, 97);
            this.lStatusText.Name = "lStatusText";
            this.lStatusText.Size = new System.Drawing.Size(101, 15);
            this.lStatusText.TabIndex = 9;
            this.lStatusText.Text = "read out active";
            // 
            // bStop
            // 
            this.bStop.Location = new System.Drawing.Point(91, 189);
            this.bStop.Name = "bStop";
            this.bStop.Size = new System.Drawing.Size(126, 23);
            this.bStop.TabIndex = 8;
            this.bStop.Text = "Stop";
            this.bStop.UseVisualStyleBackColor = true;
            this.bStop.Click += new System.EventHandler(this.bStop_Click);
            // 
            // bStart
            // 
            this.bStart.Location = new System.Drawing.Point(91, 145);
            this.bStart.Name = "bStart";
            this.bStart.Size = new System.Drawing.Size(126, 23);
            this.bStart.TabIndex = 7;
            this.bStart.Text = "Start";
            this.bStart.UseVisualStyleBackColor = true;
            this.bStart.Click += new System.EventHandler(this.bStart_Click);
            // 
            // cbDefaultBaudrate
            // 
            this.cbDefaultBaudrate.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbDefaultBaudrate.FormattingEnabled = true;
            this.cbDefaultBaudrate.Location = new System.Drawing.Point(96, 61);
            this.cbDefaultBaudrate.Name = "cbDefaultBaudrate";
            this.cbDefaultBaudrate.Size = new System.Drawing.Size(121, 21);
            this.cbDefaultBaudrate.TabIndex = 3;
            // 
            // lDefaultBaudrate
            // 
            this.lDefaultBaudrate.AutoSize = true;
            this.lDefaultBaudrate.Location = new System.Drawing.Point(6, 64);
            this.lDefaultBaudrate.Name = "lDefaultBaudrate";
            this.lDefaultBaudrate.Size = new System.Drawing.Size(87, 13);
            this.lDefaultBaudrate.TabIndex = 2;
            this.lDefaultBaudrate.Text = "Default Baudrate";
            // 
            // cbInterval
            // 
            this.cbInterval.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbInterval.FormattingEnabled = true;
            this.cbInterval.Location = new System.Drawing.Point(96, 25);
            this.cbInterval.Name = "cbInterval";
            this.cbInterval.Size = new System.Drawing.Size(121, 21);
            this.cbInterval.TabIndex = 1;
            // 
            // lIntervall
            // 
            this.lIntervall.AutoSize = true;
            this.lIntervall.Location = new System.Drawing.Point(6, 28);
            this.lIntervall.Name = "lIntervall";
            this.lIntervall.Size = new System.Drawing.Size(44, 13);
            this.lIntervall.TabIndex = 0;
            this.lIntervall.Text = "Intervall";
            // 
            // bImport
            // 
            this.bImport.Location = new System.Drawing.Point(196, 215);
            this.bImport.Name = "bImport";
            this.bImport.Size = new System.Drawing.Size(60, 23);
            this.bImport.TabIndex = 11;
            this.bImport.Text = "Import";
            this.bImport.UseVisualStyleBackColor = true;
            this.bImport.Click += new System.EventHandler(this.bImport_Click);
            // 
            // bExport
            // 
            this.bExport.Location = new System.Drawing.Point(262, 215);
            this.bExport.Name = "bExport";
            this.bExport.Size = new System.Drawing.Size(60, 23);
            this.bExport.TabIndex = 12;
            this.bExport.Text = "Export";
            this.bExport.UseVisualStyleBackColor = true;
            this.bExport.Click += new System.EventHandler(this.bExport_Click);
            // 
            // XAutoReadout
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.bExport);
            this.Controls.Add(this.bImport);
            this.Controls.Add(this.gbReadout);
            this.Controls.Add(this.gbDetails);
            this.Controls.Add(this.bDeleteModule);
            this.Controls.Add(this.bEditModule);
            this.Controls.Add(this.bAddModule);
            this.Controls.Add(this.gbModules);
            this.Name = "XAutoReadout";
            this.Size = new System.Drawing.Size(601, 279);
            this.gbModules.ResumeLayout(false);
            this.gbDetails.ResumeLayout(false);
            this.gbDetails.PerformLayout();
            this.gbReadout.ResumeLayout(false);
            this.gbReadout.PerformLayout();
            this.ResumeLayout(false);
        }

        #endregion
        private System.Windows.Forms.Button bDeleteModule;
        private System.Windows.Forms.Button bEditModule;
        private System.Windows.Forms.Button bAddModule;
        private System.Windows.Forms.GroupBox gbModules;
        private System.Windows.Forms.ListBox lbModules;
        private System.Windows.Forms.GroupBox gbDetails;
        private System.Windows.Forms.Label lSekAddrText;
        private System.Windows.Forms.Label lPrimAddr;
        private System.Windows.Forms.Label lPrimAddrText;
        private System.Windows.Forms.Label lSekAddr;
        private System.Windows.Forms.Label lBaudrate;
        private System.Windows.Forms.Label lBaudrateText;
        private System.Windows.Forms.GroupBox gbReadout;
        private System.Windows.Forms.Label lIntervall;
        private System.Windows.Forms.Label lDefaultBaudrate;
        private System.Windows.Forms.ComboBox cbInterval;
        private System.Windows.Forms.ComboBox cbDefaultBaudrate;
        private System.Windows.Forms.Button bStop;
        private System.Windows.Forms.Button bStart;
        private System.Windows.Forms.Label lStatusText;
        private System.Windows.Forms.Button bImport;
        private System.Windows.Forms.Button bExport;
        private System.Windows.Forms.Label lStatus;
    }
}
