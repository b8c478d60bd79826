/*
 * A Windows Forms view lets the user enter a new eight-digit secondary address and a
 * three-character manufacturer code, and copies both into a SetSAddr_HKennung object that getImpl
 * hands out as the ITelegram. Each edit of the address combo box and each plus or minus click runs
 * action(). action() parses the text and stores the address and then the code, or shows an error
 * message and returns false. The buttons step the address by one, wrap between 00000000 and
 * 99999999 and pad it to eight digits. The IXView members forward close, visibility and position
 * to the Form.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using MBUS_Param.Logik;

namespace MBUS_Param.GUI
{
    /// <summary>
    /// Fenster zur Konfiguration der neuen Sekundaer-Adresse.
    /// </summary>
    public class XSetSAddr_HKennung : Form, IXView
    {
        /// <summary>
        /// Implementierung zur Konfiguration der neuen Sekundäradresse.
        /// </summary>
        private SetSAddr_HKennung sekAddr_HKennung;
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Button bMinus;
        private System.Windows.Forms.Button bPlus;
        private System.Windows.Forms.GroupBox gbNewSekAddr;
        private System.Windows.Forms.ComboBox cbNewSekAddr;
        private System.Windows.Forms.Label lNewSekChoice;
        private System.Windows.Forms.GroupBox gbHerstellerKennung;
        private System.Windows.Forms.TextBox tfHerstellerKennung;

        /// <summary>
        /// Construct D'tor setzt alle Eingabe- Informationen auf Default Werte.
        /// </summary>
		public XSetSAddr_HKennung()
        {
            // The implementation exists before InitializeComponent wires the combo box events,
            // because their handler action() writes into it.
            sekAddr_HKennung = new SetSAddr_HKennung();
            InitializeComponent();
            this.CreateHandle();
            // The list holds the single entry "00000000", and selecting it makes that the starting
            // address.
            this.cbNewSekAddr.Items.Clear();
            this.cbNewSekAddr.Items.Add("00000000");
            this.cbNewSekAddr.SelectedIndex = 0;
            this.Text = "";
            // Captions are taken from Language by number and replace the designer's German
            // defaults.
            gbNewSekAddr.Text = Language.getText(29);
            lNewSekChoice.Text = Language.getText(30);
            gbHerstellerKennung.Text = Language.getText(145);
		}

        /// <summary>
        /// ButtonClick auf den Plus Button.
        /// </summary>
        private void bPlus_Click(object sender, System.EventArgs e)
		{
            // Text that is no valid address gets action()'s message and is not stepped.
            if (!action())
            {
                return;
            }
            if (int.Parse(this.cbNewSekAddr.Text) != 99999999)
            {
                // For example, "00000041" parses to 41, adding one gives "42", and the loop below
                // pads it to "00000042"; each Text assignment raises TextChanged, so action()
                // stores the stepped value.
                this.cbNewSekAddr.Text = (int.Parse(this.cbNewSekAddr.Text) + 1)
                    + "";
                while (this.cbNewSekAddr.Text.Length < 8)
                {
                    this.cbNewSekAddr.Text = "0" + this.cbNewSekAddr.Text;
                }
            }
            else
            {
                // Stepping up from the top address wraps round to zero.
                this.cbNewSekAddr.Text = "00000000";
            }
		}

        /// <summary>
        /// ButtonClick auf den Minus Button.
        /// </summary>
        private void bMinus_Click(object sender, System.EventArgs e)
		{
            if (!action())
            {
                return;
            }
            if (int.Parse(this.cbNewSekAddr.Text) != 0)
            {
                this.cbNewSekAddr.Text
                    = (int.Parse(this.cbNewSekAddr.Text) - 1)
                        + "";
                while (this.cbNewSekAddr.Text.Length < 8)
                {
                    this.cbNewSekAddr.Text = "0" + this.cbNewSekAddr.Text;
                }
            }
            else
            {
                // Stepping down from zero wraps to 99999999, the largest value action() accepts.
                this.cbNewSekAddr.Text = "99999999";
            }
		}

        /// <summary>
        /// Gibt die implementierung zurück, die zu diesem Fenster gehört.
        /// </summary>
        /// <returns>Die Implementierung zu diesem Fenster.</returns>
        public ITelegram getImpl()
		{
            // Returns the same instance that action() fills, so callers see the last address and
            // code that passed the check.
            return sekAddr_HKennung;
		}

        private void cbNewSekAddr_SelectedIndexChanged(object sender,
            System.EventArgs e)
		{
		}

        /// <summary>
        /// Handelt die Eingabe, wenn sich im Textfeld etwas geändert hat.
        /// </summary>
        private void cbNewSekAddr_TextChanged(object sender, System.EventArgs e)
		{
            // The result is ignored here; on bad text action() has already shown its message and
            // left the stored values as they were.
            action();
		}

        /// <summary>
        /// Handelt die Eingabe ab und zeigt ggf. eine Fehlermeldung.
        /// </summary>
        /// <returns>true, wenn alles gut gegangen ist. false, falls
        /// Fehler vorliegen.</returns>
        public bool action()
        {
            try
            {
                // Non-numeric or empty text makes int.Parse throw, and that lands in the same
                // catch as the range failure.
                int test = int.Parse(this.cbNewSekAddr.Text);

                if (test <= 99999999)
                {
                    sekAddr_HKennung.ISekAddr = test;
                }
                else
                {
                    throw new Exception();
                }
                // The code is stored only after the address has passed, so a failed check changes
                // neither value; the code text is copied into the implementation only here.
                sekAddr_HKennung.SHerstellerKennung
                    = tfHerstellerKennung.Text;
                return true;
            }
            catch (Exception)
            {
                MessageBox.Show(Language.getText(31));
                return false;
            }
		}

        private void tfHerstellerKennung_TextChanged(object sender, EventArgs e)
        {
            // Longer text is cut back, for example "ECSX" to "ECS"; the assignment raises
            // TextChanged again, which then finds three characters and stops.
            if (tfHerstellerKennung.Text.Length > 3)
            {
                tfHerstellerKennung.Text
                    = tfHerstellerKennung.Text.Substring(0, 3);
            }
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose( bool disposing )
        {
            if( disposing )
            {
                if(components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose( disposing );
        }

        #region Windows Form Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources
				= new System.ComponentModel.ComponentResourceManager(
                    typeof(XSetSAddr_HKennung));
            this.bMinus = new System.Windows.Forms.Button();
            this.bPlus = new System.Windows.Forms.Button();
            this.gbNewSekAddr = new System.Windows.Forms.GroupBox();
            this.cbNewSekAddr = new System.Windows.Forms.ComboBox();
            this.lNewSekChoice = new System.Windows.Forms.Label();
            this.gbHerstellerKennung = new System.Windows.Forms.GroupBox();
            this.tfHerstellerKennung = new System.Windows.Forms.TextBox();
            this.gbNewSekAddr.SuspendLayout();
            this.gbHerstellerKennung.SuspendLayout();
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
            this.gbNewSekAddr.Font = new System.Drawing.Font("Arial",
                9.75F, System.Drawing.FontStyle.Bold,
                System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.gbNewSekAddr.Location = new System.Drawing.Point(12, 12);
            this.gbNewSekAddr.Name = "gbNewSekAddr";
            this.gbNewSekAddr.Size = new System.Drawing.Size(198, 138);
            this.gbNewSekAddr.TabIndex = 1;
            this.gbNewSekAddr.TabStop = false;
            this.gbNewSekAddr.Text = "Sekundäradresse";
            // 
            // cbNewSekAddr
            // 
            this.cbNewSekAddr.FormattingEnabled = true;
            this.cbNewSekAddr.Location = new System.Drawing.Point(9, 70);
            this.cbNewSekAddr.Name = "cbNewSekAddr";
            this.cbNewSekAddr.Size = new System.Drawing.Size(121, 24);
            this.cbNewSekAddr.TabIndex = 1;
            this.cbNewSekAddr.SelectedIndexChanged
                += new System.EventHandler(
                this.cbNewSekAddr_SelectedIndexChanged);
            this.cbNewSekAddr.TextChanged
                += new System.EventHandler(this.cbNewSekAddr_TextChanged);
            // 
            // lNewSekChoice
            // 
            this.lNewSekChoice.AutoSize = true;
            this.lNewSekChoice.Font = new System.Drawing.Font("Arial", 9F,
                System.Drawing.FontStyle.Regular,
                System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lNewSekChoice.Location = new System.Drawing.Point(6, 51);
            this.lNewSekChoice.Name = "lNewSekChoice";
            this.lNewSekChoice.Size = new System.Drawing.Size(142, 15);
            this.lNewSekChoice.TabIndex = 0;
            this.lNewSekChoice.Text = "Neue Sekundäradresse:";
            // 
            // gbHerstellerKennung
            // 
            this.gbHerstellerKennung.Controls.Add(
                this.tfHerstellerKennung);
            this.gbHerstellerKennung.Font = new System.Drawing.Font("Arial",
                9.75F, System.Drawing.FontStyle.Bold,
                System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.gbHerstellerKennung.Location = new System.Drawing.Point(13,
                166);
            this.gbHerstellerKennung.Name = "gbHerstellerKennung";
            this.gbHerstellerKennung.Size = new System.Drawing.Size(
                198, 73);
            this.gbHerstellerKennung.TabIndex = 2;
            this.gbHerstellerKennung.TabStop = false;
            this.gbHerstellerKennung.Text = "Herstellerkennung";
            // 
            // tfHerstellerKennung
            // 
            this.tfHerstellerKennung.Location = new System.Drawing.Point(10,
                30);
            this.tfHerstellerKennung.Name = "tfHerstellerKennung";
            this.tfHerstellerKennung.Size = new System.Drawing.Size(
                127, 22);
            this.tfHerstellerKennung.TabIndex = 2;
            this.tfHerstellerKennung.Text = "ECS";
            this.tfHerstellerKennung.TextChanged
                += new System.EventHandler(this.tfHerstellerKennung_TextChanged);
            // 
            // XSetSAddr_HKennung
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(225, 256);
            this.ControlBox = false;
            this.Controls.Add(this.gbHerstellerKennung);
            this.Controls.Add(this.gbNewSekAddr);
            this.FormBorderStyle
                = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Icon = ( (System.Drawing.Icon)( resources.GetObject(
                "$this.Icon") ) );
            this.Name = "XSetSAddr_HKennung";
            this.ShowIcon = false;
            this.Text = "v";
            this.gbNewSekAddr.ResumeLayout(false);
            this.gbNewSekAddr.PerformLayout();
            this.gbHerstellerKennung.ResumeLayout(false);
            this.gbHerstellerKennung.PerformLayout();
            this.ResumeLayout(false);

        }
        #endregion

        /// <summary>
        /// Schließt das Fenster.
        /// </summary>
        void IXView.Close()
        {
            // Because IXView.Close is implemented explicitly, this.Close() binds to Form.Close and
            // does not call itself.
            this.Close();
        }

        /// <summary>
        /// Sichtbarkeit des Fensters.
        /// </summary>
        bool IXView.Visible
        {
            get
            {
                return this.Visible;
            }
            set
            {
                this.Visible = value;
            }
        }

        /// <summary>
        /// Position des Fensters.
        /// </summary>
        Point IXView.Location
        {
            get
            {
                return this.Location;
            }
            set
            {
                this.Location = value;
            }
        }
    }
}
