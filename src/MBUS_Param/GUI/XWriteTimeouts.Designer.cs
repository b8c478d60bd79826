namespace MBUS_Param.GUI
{
    partial class XWriteTimeouts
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(XWriteTimeouts));
            this.gbTimeouts = new System.Windows.Forms.GroupBox();
            this.tfTimeouts = new System.Windows.Forms.TextBox();
            this.gbTimeouts.SuspendLayout();
            this.SuspendLayout();
            // 
            // gbTimeouts
            // 
            this.gbTimeouts.Controls.Add(this.tfTimeouts);
            this.gbTimeouts.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.gbTimeouts.Location = new System.Drawing.Point(12, 23);
            this.gbTimeouts.Name = "gbTimeouts";
            this.gbTimeouts.Size = new System.Drawing.Size(139, 94);
            this.gbTimeouts.TabIndex = 2;
            this.gbTimeouts.TabStop = false;
            this.gbTimeouts.Text = "Anzahl Wiederholungen";
            // 
            // tfTimeouts
            // 
            this.tfTimeouts.Location = new System.Drawing.Point(6, 47);
            this.tfTimeouts.Name = "tfTimeouts";
            this.tfTimeouts.Size = new System.Drawing.Size(104, 22);
            this.tfTimeouts.TabIndex = 1;
            this.tfTimeouts.Text = "1";
            // 
            // XWriteTimeouts
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(163, 148);
            this.ControlBox = false;
            this.Controls.Add(this.gbTimeouts);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "XWriteTimeouts";
            this.Text = "XWriteAnzRetry";
            this.gbTimeouts.ResumeLayout(false);
            this.gbTimeouts.PerformLayout();
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.GroupBox gbTimeouts;
        private System.Windows.Forms.TextBox tfTimeouts;
    }
}
