namespace MBUS_Param.GUI
{
    partial class XSend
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

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(XSend));
            this.gbSend = new System.Windows.Forms.GroupBox();
            this.taDaten = new System.Windows.Forms.ListBox();
            this.gbReceive = new System.Windows.Forms.GroupBox();
            this.taAntwort = new System.Windows.Forms.ListBox();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.btnExport = new System.Windows.Forms.Button();
            this.bClear = new System.Windows.Forms.Button();
            this.txtReceived = new System.Windows.Forms.TextBox();
            this.gbSend.SuspendLayout();
            this.gbReceive.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // gbSend
            // 
            this.gbSend.Controls.Add(this.taDaten);
            this.gbSend.Location = new System.Drawing.Point(12, 17);
            this.gbSend.Name = "gbSend";
            this.gbSend.Size = new System.Drawing.Size(306, 69);
            this.gbSend.TabIndex = 0;
            this.gbSend.TabStop = false;
            this.gbSend.Text = "Daten:";
            // 
            // taDaten
            // 
            this.taDaten.BackColor = System.Drawing.SystemColors.Window;
            this.taDaten.FormattingEnabled = true;
            this.taDaten.Location = new System.Drawing.Point(8, 16);
            this.taDaten.Name = "taDaten";
            this.taDaten.Size = new System.Drawing.Size(289, 43);
            this.taDaten.TabIndex = 0;
            // 
            // gbReceive
            // 
            this.gbReceive.Controls.Add(this.taAntwort);
            this.gbReceive.Location = new System.Drawing.Point(12, 92);
            this.gbReceive.Name = "gbReceive";
            this.gbReceive.Size = new System.Drawing.Size(306, 161);
            this.gbReceive.TabIndex = 1;
            this.gbReceive.TabStop = false;
            this.gbReceive.Text = "Antwort:";
            // 
            // taAntwort
            // 
            this.taAntwort.BackColor = System.Drawing.SystemColors.Window;
            this.taAntwort.FormattingEnabled = true;
            this.taAntwort.Location = new System.Drawing.Point(8, 19);
            this.taAntwort.Name = "taAntwort";
            this.taAntwort.Size = new System.Drawing.Size(289, 134);
            this.taAntwort.TabIndex = 0;
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.btnExport);
            this.groupBox1.Controls.Add(this.bClear);
            this.groupBox1.Controls.Add(this.txtReceived);
            this.groupBox1.Location = new System.Drawing.Point(329, 11);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(306, 242);
            this.groupBox1.TabIndex = 5;
            this.groupBox1.TabStop = false;
            // 
            // btnExport
            // 
            this.btnExport.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnExport.Location = new System.Drawing.Point(172, 213);
            this.btnExport.Name = "btnExport";
            this.btnExport.Size = new System.Drawing.Size(114, 23);
            this.btnExport.TabIndex = 7;
            this.btnExport.Text = "Export";
            this.btnExport.UseVisualStyleBackColor = true;
            this.btnExport.Click += new System.EventHandler(this.btnExport_Click);
            // 
            // bClear
            // 
            this.bClear.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.bClear.Location = new System.Drawing.Point(19, 213);
            this.bClear.Name = "bClear";
            this.bClear.Size = new System.Drawing.Size(121, 23);
            this.bClear.TabIndex = 6;
            this.bClear.Text = "Clear";
            this.bClear.UseVisualStyleBackColor = true;
            this.bClear.Click += new System.EventHandler(this.bClear_Click);
            // 
            // txtReceived
            // 
            this.txtReceived.Font = new System.Drawing.Font("Courier New", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtReceived.Location = new System.Drawing.Point(5, 11);
            this.txtReceived.MaxLength = 60000;
            this.txtReceived.Multiline = true;
            this.txtReceived.Name = "txtReceived";
            this.txtReceived.ReadOnly = true;
            this.txtReceived.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.txtReceived.Size = new System.Drawing.Size(295, 196);
            this.txtReceived.TabIndex = 5;
            // 
            // XSend
            // 
            this.AccessibleRole = System.Windows.Forms.AccessibleRole.None;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.ActiveBorder;
            this.ClientSize = new System.Drawing.Size(647, 265);
            this.ControlBox = false;
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.gbReceive);
            this.Controls.Add(this.gbSend);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.SizableToolWindow;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "XSend";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.Text = "XSend";
            this.Load += new System.EventHandler(this.XSend_Load);
            this.gbSend.ResumeLayout(false);
            this.gbReceive.ResumeLayout(false);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.GroupBox gbSend;
        private System.Windows.Forms.GroupBox gbReceive;
        private System.Windows.Forms.ListBox taAntwort;
        private System.Windows.Forms.ListBox taDaten;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Button btnExport;
        private System.Windows.Forms.Button bClear;
        private System.Windows.Forms.TextBox txtReceived;
    }
}
