/*
 * Lets the user pick a new eight-digit decimal secondary address in a combo box, either by typing
 * it or by stepping it with the plus and minus buttons, and keeps the value in a NewSekAddr
 * telegram object. Every text change runs action(), which parses the text and either stores it in
 * ISekAddr or shows a localized error. The form hands that object out through getImpl() so a
 * caller can send it, and the constructor gives the object the XMain it needs when the
 * acknowledgement arrives.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using MBUS_Param.Logik;
using MBUS_Param.GUI;


namespace MBUS_Param.GUI {
    public class XnewSekAddr : System.Windows.Forms.Form, IXView {
        private MBUS_Param.Logik.NewSekAddr newSekAddr;

        private System.ComponentModel.IContainer components;

        public XnewSekAddr(XMain xmain) {
            // Created before InitializeComponent wires TextChanged to action(), which writes into
            // this object.
            newSekAddr = new MBUS_Param.Logik.NewSekAddr();
            InitializeComponent();
            this.CreateHandle();
            this.cbNewSekAddr.Items.Clear();
            this.cbNewSekAddr.Items.Add("00000000");
            // Starts the box at all zeros, the lowest address.
            this.cbNewSekAddr.SelectedIndex = 0;
            newSekAddr.Xmain = xmain;

            this.Text = "";
            gbNewSekAddr.Text = Language.getText(29);
            lNewSekChoice.Text = Language.getText(30);
        }

        #region IXView Members

        protected override void Dispose(bool disposing) {

            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private Button bMinus;
        private Button bPlus;
        private GroupBox gbNewSekAddr;
        private ComboBox cbNewSekAddr;
        private Label lNewSekChoice;
        #endregion

        private void bPlus_Click(object sender, EventArgs e) {
            // Text that is no valid address gets action()'s message and is not stepped.
            if (!action())
                return;
            // Each assignment to Text fires TextChanged and so runs action() again, so ISekAddr
            // follows every step, including the padding. Example: 00000041 becomes 42 and is then
            // padded to 00000042, while 99999999 wraps to 00000000.
            if (int.Parse(this.cbNewSekAddr.Text) != 99999999) {
                this.cbNewSekAddr.Text = "" + (int.Parse(this.cbNewSekAddr.Text) + 1);
                while (this.cbNewSekAddr.Text.Length < 8)
                    this.cbNewSekAddr.Text = "0" + this.cbNewSekAddr.Text;
            } else {
                this.cbNewSekAddr.Text = "00000000";
            }
        }

        private void bMinus_Click(object sender, EventArgs e) {
            if (!action())
                return;
            // Counts down the same way, and 00000000 wraps to 99999999, so the value stays within
            // eight digits.
            if (int.Parse(this.cbNewSekAddr.Text) != 0) {
                this.cbNewSekAddr.Text = "" + (int.Parse(this.cbNewSekAddr.Text) - 1);
                while (this.cbNewSekAddr.Text.Length < 8)
                    this.cbNewSekAddr.Text = "0" + this.cbNewSekAddr.Text;
            } else {
                this.cbNewSekAddr.Text = "99999999";
            }
        }

        #region IXView Members

        public ITelegram getImpl() {
            return newSekAddr;
        }

        private void InitializeComponent() {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(XnewSekAddr));
            this.bMinus = new System.Windows.Forms.Button();
            this.bPlus = new System.Windows.Forms.Button();
            this.gbNewSekAddr = new System.Windows.Forms.GroupBox();
            this.cbNewSekAddr = new System.Windows.Forms.ComboBox();
            this.lNewSekChoice = new System.Windows.Forms.Label();
            this.gbNewSekAddr.SuspendLayout();
            this.SuspendLayout();
            // 
            // bMinus
            // 
            this.bMinus.Location = new System.Drawing.Point(155, 82);
            this.bMinus.Name = "bMinus";
            this.bMinus.Size = new System.Drawing.Size(26, 25);
            this.bMinus.TabIndex = 3;
            this.bMinus.Text = "-";
            this.bMinus.UseVisualStyleBackColor = true;
            this.bMinus.Click += new System.EventHandler(this.bMinus_Click);
            // 
            // bPlus
            // 
            this.bPlus.Location = new System.Drawing.Point(155, 51);
            this.bPlus.Name = "bPlus";
            this.bPlus.Size = new System.Drawing.Size(26, 25);
            this.bPlus.TabIndex = 2;
            this.bPlus.Text = "+";
            this.bPlus.UseVisualStyleBackColor = true;
            this.bPlus.Click += new System.EventHandler(this.bPlus_Click);
            // 
            // gbNewSekAddr
            // 
            this.gbNewSekAddr.Controls.Add(this.bMinus);
            this.gbNewSekAddr.Controls.Add(this.bPlus);
            this.gbNewSekAddr.Controls.Add(this.cbNewSekAddr);
            this.gbNewSekAddr.Controls.Add(this.lNewSekChoice);
            this.gbNewSekAddr.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.gbNewSekAddr.Location = new System.Drawing.Point(12, 12);
            this.gbNewSekAddr.Name = "gbNewSekAddr";
            this.gbNewSekAddr.Size = new System.Drawing.Size(200, 138);
            this.gbNewSekAddr.TabIndex = 1;
            this.gbNewSekAddr.TabStop = false;
            this.gbNewSekAddr.Text = "Neue Sekundäradresse";
            this.gbNewSekAddr.Enter += new System.EventHandler(this.gbNewSekAddr_Enter);
            // 
            // cbNewSekAddr
            // 
            this.cbNewSekAddr.FormattingEnabled = true;
            this.cbNewSekAddr.Location = new System.Drawing.Point(9, 70);
            this.cbNewSekAddr.Name = "cbNewSekAddr";
            this.cbNewSekAddr.Size = new System.Drawing.Size(121, 24);
            this.cbNewSekAddr.TabIndex = 1;
            this.cbNewSekAddr.SelectedIndexChanged += new System.EventHandler(this.cbNewSekAddr_SelectedIndexChanged);
            this.cbNewSekAddr.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.cbNewSekAddr_KeyPress);
            this.cbNewSekAddr.TextChanged += new System.EventHandler(this.cbNewSekAddr_TextChanged);
            // 
            // lNewSekChoice
            // 
            this.lNewSekChoice.AutoSize = true;
            this.lNewSekChoice.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lNewSekChoice.Location = new System.Drawing.Point(6, 51);
            this.lNewSekChoice.Name = "lNewSekChoice";
            this.lNewSekChoice.Size = new System.Drawing.Size(142, 15);
            this.lNewSekChoice.TabIndex = 0;
            this.lNewSekChoice.Text = "Neue Sekundäradresse:";
            // 
            // XnewSekAddr
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(231, 185);
            this.ControlBox = false;
            this.Controls.Add(this.gbNewSekAddr);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "XnewSekAddr";
            this.Text = "XnewSekAddr";
            this.gbNewSekAddr.ResumeLayout(false);
            this.gbNewSekAddr.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private void cbNewSekAddr_SelectedIndexChanged(object sender, EventArgs e) {

        }

        private void cbNewSekAddr_TextChanged(object sender, EventArgs e) {
            action();
        }

        /// <summary>
        /// Returns false after the message for text that int.Parse rejects, such as an empty box or
        /// one holding a dot, and for values above 99999999; ISekAddr then keeps its last accepted
        /// value.
        /// </summary>
        public bool action() {
            try {

                int newaddr = int.Parse(this.cbNewSekAddr.Text);
                if (newaddr <= 99999999) {

                    this.newSekAddr.ISekAddr = newaddr;
                    return true;
                } else {
                    throw new Exception();
                }
            } catch (Exception) {
                MessageBox.Show(Language.getText(31));
                return false;
            }
        }

        private void gbNewSekAddr_Enter(object sender, EventArgs e) {

        }

        private void cbNewSekAddr_KeyPress(object sender, KeyPressEventArgs e) {
            // Lets through digits, backspace (char 8) and dots; any other key is swallowed by
            // setting Handled.
            if (Char.IsNumber(e.KeyChar) | e.KeyChar == 8 | e.KeyChar == '.') {
            } else
                e.Handled = true;
        }
        #region IXView Members


        void IXView.Close() {
            Close();
        }

        bool IXView.Visible {
            get {
                return Visible;
            }
            set {
                Visible = value;
            }
        }

        Point IXView.Location {
            get {
                return Location;

            }
            set {
                Location = value;
            }
        }
        #endregion
    }
}
