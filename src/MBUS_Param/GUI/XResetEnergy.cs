/*
 * Dialog that turns two check boxes into a bit mask for resetting active and reactive energy, and
 * stores it on a ResetEnergie telegram object that the form owns from construction. The caller
 * gets that object through getImpl and fills it by calling action. The IXView members are explicit
 * implementations that forward to the Form's own Close, Visible and Location.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using MBUS_Param.Logik;

namespace MBUS_Param.GUI
{
    public class XResetEnergy : Form, IXView
    {
        private System.ComponentModel.IContainer components;
        private GroupBox gbResetEnergy;
        private CheckBox cbResetWirk;
        private CheckBox cbResetBlind;
        private ResetEnergie resetEnergie;



        protected override void Dispose(bool disposing)
        {
            if(disposing && components != null)
                components.Dispose();
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(XResetEnergy));
            this.gbResetEnergy = new System.Windows.Forms.GroupBox();
            this.cbResetBlind = new System.Windows.Forms.CheckBox();
            this.cbResetWirk = new System.Windows.Forms.CheckBox();
            this.gbResetEnergy.SuspendLayout();
            this.SuspendLayout();
            // 
            // gbResetEnergy
            // 
            this.gbResetEnergy.Controls.Add(this.cbResetBlind);
            this.gbResetEnergy.Controls.Add(this.cbResetWirk);
            this.gbResetEnergy.Font = new System.Drawing.Font("Arial", 9.75F , System.Drawing.FontStyle.Bold , System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.gbResetEnergy.Location = new System.Drawing.Point(12, 12);
            this.gbResetEnergy.Name = "gbResetEnergy";
            this.gbResetEnergy.Size = new System.Drawing.Size(179, 138);
            this.gbResetEnergy.TabIndex = 1;
            this.gbResetEnergy.TabStop = false;
            this.gbResetEnergy.Text = "Reset Wirk- und Blindenergie";
            // 
            // cbResetBlind
            // 
            this.cbResetBlind.AutoSize = true;
            this.cbResetBlind.Location = new System.Drawing.Point(6, 76);
            this.cbResetBlind.Name = "cbResetBlind";
            this.cbResetBlind.Size = new System.Drawing.Size(148, 20);
            this.cbResetBlind.TabIndex = 1;
            this.cbResetBlind.Text = "Reset Blindenergie";
            this.cbResetBlind.UseVisualStyleBackColor = true;
            // 
            // cbResetWirk
            // 
            this.cbResetWirk.AutoSize = true;
            this.cbResetWirk.Location = new System.Drawing.Point(6, 51);
            this.cbResetWirk.Name = "cbResetWirk";
            this.cbResetWirk.Size = new System.Drawing.Size(144, 20);
            this.cbResetWirk.TabIndex = 0;
            this.cbResetWirk.Text = "Reset Wirkenergie";
            this.cbResetWirk.UseVisualStyleBackColor = true;
            // 
            // XResetEnergy
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(200, 185);
            this.ControlBox = false;
            this.Controls.Add(this.gbResetEnergy);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "XResetEnergy";
            this.Text = "XnewSekAddr";
            this.gbResetEnergy.ResumeLayout(false);
            this.gbResetEnergy.PerformLayout();
            this.ResumeLayout(false);

        }

        public XResetEnergy()
        {
            resetEnergie = new ResetEnergie();
            InitializeComponent();
            // Forces the window handle to exist now, before the form is first shown.
            this.CreateHandle();
            this.Text = "";
            gbResetEnergy.Text = Language.getText(146);
            cbResetWirk.Text = Language.getText(147);
            cbResetBlind.Text = Language.getText(148);
        }

        /// <summary>
        /// Returns the same instance that action writes into, so the mask set there is visible
        /// through it.
        /// </summary>
        public ITelegram getImpl()
        {
            return resetEnergie;
        }

        public bool action()
        {
            try
            {
                // The mask starts at zero, so 0 is stored when neither box is checked; Blind adds
                // 0x10 and Wirk adds 0x01, giving 0x11 when both are checked.
                char dif = (char)0;

                if (cbResetBlind.Checked)
                    dif = (char)(dif | 0x10);

                if (cbResetWirk.Checked)
                    dif = (char)(dif | 0x01);

                resetEnergie.IResetEnergie = dif;
                return true;                
            }
            catch (Exception e)
            {
                MessageBox.Show(e.Message);
                return false;
            }
        }


        void IXView.Close()
        {
            Close();
        }

        bool IXView.Visible 
        {
            get
            {
                return Visible;
            }
            set
            {
                Visible = value;
            }
        }

        Point IXView.Location
        {
            get
            {
                return Location;
            }
            set
            {
                Location = value;
            }
        }
    }
}
