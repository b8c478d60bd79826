namespace MBUS_Param.GUI
{
    partial class XWriteDateTime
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(XWriteDateTime));
            this.gbDateTime = new System.Windows.Forms.GroupBox();
            this.tfTime = new System.Windows.Forms.TextBox();
            this.lTime = new System.Windows.Forms.Label();
            this.lDate = new System.Windows.Forms.Label();
            this.tfDate = new System.Windows.Forms.TextBox();
            this.gbDateTime.SuspendLayout();
            this.SuspendLayout();
            // 
            // gbDateTime
            // 
            this.gbDateTime.Controls.Add(this.tfTime);
            this.gbDateTime.Controls.Add(this.lTime);
            this.gbDateTime.Controls.Add(this.lDate);
            this.gbDateTime.Controls.Add(this.tfDate);
            this.gbDateTime.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.gbDateTime.Location = new System.Drawing.Point(12, 12);
            this.gbDateTime.Name = "gbDateTime";
            this.gbDateTime.Size = new System.Drawing.Size(157, 151);
            this.gbDateTime.TabIndex = 2;
            this.gbDateTime.TabStop = false;
            this.gbDateTime.Text = "Datum Uhrzeit";
            // 
            // tfTime
            // 
            this.tfTime.Location = new System.Drawing.Point(10, 103);
            this.tfTime.Name = "tfTime";
            this.tfTime.Size = new System.Drawing.Size(104, 22);
            this.tfTime.TabIndex = 4;
            this.tfTime.Text = "10:01:00";
            // 
            // lTime
            // 
            this.lTime.AutoSize = true;
            this.lTime.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lTime.Location = new System.Drawing.Point(7, 84);
            this.lTime.Name = "lTime";
            this.lTime.Size = new System.Drawing.Size(119, 16);
            this.lTime.TabIndex = 3;
            this.lTime.Text = "Uhrzeit (ss.mm.ss)";
            // 
            // lDate
            // 
            this.lDate.AutoSize = true;
            this.lDate.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lDate.Location = new System.Drawing.Point(7, 28);
            this.lDate.Name = "lDate";
            this.lDate.Size = new System.Drawing.Size(124, 16);
            this.lDate.TabIndex = 2;
            this.lDate.Text = "Datum (tt.mm.yyyy)";
            // 
            // tfDate
            // 
            this.tfDate.Location = new System.Drawing.Point(10, 47);
            this.tfDate.Name = "tfDate";
            this.tfDate.Size = new System.Drawing.Size(104, 22);
            this.tfDate.TabIndex = 1;
            this.tfDate.Text = "01.01.2000";
            // 
            // XWriteDateTime
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(181, 180);
            this.ControlBox = false;
            this.Controls.Add(this.gbDateTime);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "XWriteDateTime";
            this.Text = "XWriteAnzRetry";
            this.gbDateTime.ResumeLayout(false);
            this.gbDateTime.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.GroupBox gbDateTime;
        private System.Windows.Forms.TextBox tfDate;
        private System.Windows.Forms.Label lDate;
        private System.Windows.Forms.TextBox tfTime;
        private System.Windows.Forms.Label lTime;
    }
}
