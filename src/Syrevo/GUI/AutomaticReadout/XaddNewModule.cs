/*
 * Dialog for entering or editing one meter module: a name, a primary address, a secondary address
 * and, optionally, a baud rate. Three constructors set it up for adding by hand from the readout
 * view, adding from a search result, or editing an existing Module. They differ in which owner
 * reference is set and in how the baud rate is preselected. checkInput keeps the confirm button
 * enabled only while all three text fields are filled. bGo_Click converts the addresses, writes
 * them into a new or the edited Module, and hands it on before closing.
 */
using System;
using Syrevo.Logik.AutomaticReadout;
using MBUS_Param.GUI;



namespace Syrevo.GUI.AutomaticReadout
{
    public class XaddNewModule : System.Windows.Forms.Form
    {
        /// <summary>
        /// Set only by the search constructor; the FormClosed handler clears its IsAddOpen flag
        /// through it.
        /// </summary>
        public XSearch xsearch;

        /// <summary>
        /// Null when the dialog is opened from a search, which changes where bGo_Click stores the
        /// new module.
        /// </summary>
        private XAutoReadout xreadout;
        /// <summary>
        /// True only in the constructor that receives a Module; bGo_Click then updates moduleToEdit
        /// in place instead of creating a new one.
        /// </summary>
        private bool editMode;
        private Module moduleToEdit;

        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.GroupBox gbAddNewModule;
        private System.Windows.Forms.TextBox tfName;
        private System.Windows.Forms.Label lName;
        private System.Windows.Forms.RadioButton rbSekAddr;
        private System.Windows.Forms.RadioButton rbPrimarAddr;
        private System.Windows.Forms.CheckBox checkboxBaudrate;
        private System.Windows.Forms.TextBox tfSekAddr;
        private System.Windows.Forms.TextBox tfPrimAddr;
        private System.Windows.Forms.Button bGo;
        private System.Windows.Forms.ComboBox cbBaudrate;
        private System.Windows.Forms.Label lblcheckboxBaudrate;
        private System.Windows.Forms.Label lblrbSekAddr;
        private System.Windows.Forms.Label lblrbPrimarAddr;

        public XaddNewModule(XAutoReadout xreadout)
        {
            InitializeComponent();
            this.xreadout = xreadout;
            this.editMode = false;
            // Added by hand, the addresses are typed in; the other constructors fill them.
            tfPrimAddr.Enabled = true;
            tfSekAddr.Enabled = true;
            gbAddNewModule.Text = MBUS_Param.Logik.Language.getText(232);
            this.Text = MBUS_Param.Logik.Language.getText(232);
            bGo.Text = MBUS_Param.Logik.Language.getText(237);

            lName.Text = MBUS_Param.Logik.Language.getText(236);
            lblrbPrimarAddr.Text = MBUS_Param.Logik.Language.getText(7);
            lblrbSekAddr.Text = MBUS_Param.Logik.Language.getText(8);
            lblcheckboxBaudrate.Text = MBUS_Param.Logik.Language.getText(19);
           
            cbBaudrate.Items.Clear();
            cbBaudrate.Items.Add("300");
            cbBaudrate.Items.Add("600");
            cbBaudrate.Items.Add("1200");
            cbBaudrate.Items.Add("2400");
            cbBaudrate.Items.Add("4800");
            cbBaudrate.Items.Add("9600");

            // Index 3 of the six rates is 2400.
            cbBaudrate.SelectedIndex = 3;
            cbBaudrate.Enabled = false;
            checkInput();
        }

        public XaddNewModule(string primAddr, string sekAddr, XSearch xsearch)
        {
            InitializeComponent();
            this.xsearch = xsearch;
            xreadout = null;
            this.editMode = false;
            gbAddNewModule.Text = MBUS_Param.Logik.Language.getText(232);
            this.Text = MBUS_Param.Logik.Language.getText(232);
            bGo.Text = MBUS_Param.Logik.Language.getText(237);

            tfPrimAddr.Text = primAddr;
            tfSekAddr.Text = sekAddr;

            lName.Text = MBUS_Param.Logik.Language.getText(236);
            lblrbPrimarAddr.Text = MBUS_Param.Logik.Language.getText(7);
            lblrbSekAddr.Text = MBUS_Param.Logik.Language.getText(8);
            lblcheckboxBaudrate.Text = MBUS_Param.Logik.Language.getText(19);
            
            cbBaudrate.Items.Clear();
            cbBaudrate.Items.Add("300");
            cbBaudrate.Items.Add("600");
            cbBaudrate.Items.Add("1200");
            cbBaudrate.Items.Add("2400");
            cbBaudrate.Items.Add("4800");
            cbBaudrate.Items.Add("9600");

            // Uses the stored baud rate setting as an index into the six entries, so it must lie
            // between 0 and 5, or setting SelectedIndex throws.
            cbBaudrate.SelectedIndex = MBUS_Param.Logik.Parameter.IBaudrate;
            cbBaudrate.Enabled = false;
            checkInput();
        }

        public XaddNewModule(XAutoReadout xreadout, Module m)
        {
            InitializeComponent();
            
            this.xreadout = xreadout;
            this.editMode = true;
            this.moduleToEdit = m;
            gbAddNewModule.Text = MBUS_Param.Logik.Language.getText(233);
            this.Text = MBUS_Param.Logik.Language.getText(233);
            bGo.Text = MBUS_Param.Logik.Language.getText(238);

            lName.Text = MBUS_Param.Logik.Language.getText(236);
            lblrbPrimarAddr.Text = MBUS_Param.Logik.Language.getText(7);
            lblrbSekAddr.Text = MBUS_Param.Logik.Language.getText(8);
            lblcheckboxBaudrate.Text = MBUS_Param.Logik.Language.getText(19);
            
            cbBaudrate.Items.Clear();
            cbBaudrate.Items.Add("300");
            cbBaudrate.Items.Add("600");
            cbBaudrate.Items.Add("1200");
            cbBaudrate.Items.Add("2400");
            cbBaudrate.Items.Add("4800");
            cbBaudrate.Items.Add("9600");

            // Checking the box raises CheckedChanged, which already enables the combo box; the
            // assignment further down sets it again explicitly.
            checkboxBaudrate.Checked = true;
            

            tfName.Text = m.name;
            tfPrimAddr.Text = m.primAddr;
            tfSekAddr.Text = m.sekAddr;
            // Defaults to 2400, then switches to the entry whose text equals the module's rate;
            // for example, "9600" selects index 5. An unmatched rate leaves 2400 selected.
            cbBaudrate.SelectedIndex = 3;

            for (int i = 0; i < cbBaudrate.Items.Count; i++)
            {
                string str = cbBaudrate.Items[i].ToString();
                if (str.Equals(m.baudrate))
                {
                    cbBaudrate.SelectedIndex = i;
                    break;
                }
            }

            cbBaudrate.SelectedText = m.baudrate;

            cbBaudrate.Enabled = checkboxBaudrate.Checked;
            checkInput();
        }

        private void checkboxBaudrate_CheckedChanged(object sender, EventArgs e)
        {
            cbBaudrate.Enabled = checkboxBaudrate.Checked;
        }

        /// <summary>
        /// Only emptiness is checked here; whether the addresses parse is found out when bGo is
        /// clicked.
        /// </summary>
        private void checkInput()
        {
            bool b = true;

            if (tfPrimAddr.Text.Length == 0)
                b = false;

            if (tfSekAddr.Text.Length == 0)
                b = false;

            if (tfName.Text.Length == 0)
                b = false;

            this.bGo.Enabled = b;
        }

        /// <summary>
        /// Re-runs the check when the radio button changes, although the check itself does not look
        /// at which address type is chosen.
        /// </summary>
        private void rbSekAddr_CheckedChanged(object sender, EventArgs e)
        {
            checkInput();
        }

        /// <summary>
        /// TextChanged is raised after every change of Text, typed, deleted or pasted, so this
        /// check sees the text as it is now.
        /// </summary>
        private void tfPrimAddr_TextChanged(object sender, EventArgs e)
        {
            checkInput();
        }

        private void tfSekAddr_TextChanged(object sender, EventArgs e)
        {
            checkInput();
        }

        private void tfName_TextChanged(object sender, EventArgs e)
        {
            checkInput();
        }
        
        private void bGo_Click(object sender, EventArgs e)
        {
            try
            {
                // int.Parse throws on non-numeric text; the catch below shows the message, and the
                // form stays open with the input intact.
                int tempAddr = int.Parse(tfPrimAddr.Text);
                // The number is cast to char before conversion, so "5" becomes (char)5.
                string sPrimAddr = MBUS_Param.Logik.Parse.convertToPrimString((char)tempAddr);
                string sSekAddr = MBUS_Param.Logik.Parse.checkSekString(tfSekAddr.Text);
                if (editMode)
                {
                    moduleToEdit.name = tfName.Text;
                    moduleToEdit.primAddr = sPrimAddr;
                    moduleToEdit.sekAddr = sSekAddr;
                    moduleToEdit.baudrate = cbBaudrate.Text;
                    // Both paths store isPrimAddr as false. Editing always sets hasBaudrate, while
                    // adding takes it from the check box.
                    moduleToEdit.isPrimAddr = false;
                    moduleToEdit.hasBaudrate = true;
                    // Edits change the passed Module object in place, and the readout then
                    // persists its modules.
                    xreadout.readout.saveModules();
                }
                else
                {
                    Module mod = new Module();
                    mod.name = tfName.Text;
                    mod.primAddr = sPrimAddr;
                    mod.sekAddr = sSekAddr;
                    mod.baudrate = cbBaudrate.Text;
                    mod.isPrimAddr = false;
                    mod.hasBaudrate = checkboxBaudrate.Checked;
                    if (xreadout != null)
                    {
                        xreadout.readout.addModule(mod);
                    }
                    else
                    {
                        // Without a readout view, a fresh AutoReadout created with a null argument
                        // receives the module instead.
                        AutoReadout autoReadout = new AutoReadout(null);
                        autoReadout.addModule(mod);
                    }
                }
                // Only the readout view has a list to refresh; in the search case nothing is
                // updated here.
                if(xreadout != null)
                    xreadout.updateModulesList();

                // Close runs only when every step above has succeeded, and closing raises
                // FormClosed.
                Close();
            }
            catch (Exception ex)
            {
                System.Windows.Forms.MessageBox.Show(ex.Message);
            }
        }

        private void XaddNewModule_FormClosed(object sender, System.Windows.Forms.FormClosedEventArgs e)
        {
            // Resets the search form's IsAddOpen flag when this dialog was opened from a search.
            if (xsearch != null)
                xsearch.IsAddOpen = false;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
                components.Dispose();
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(XaddNewModule));
            this.gbAddNewModule = new System.Windows.Forms.GroupBox();
            this.lblcheckboxBaudrate = new System.Windows.Forms.Label();
            this.lblrbSekAddr = new System.Windows.Forms.Label();
            this.lblrbPrimarAddr = new System.Windows.Forms.Label();
            this.bGo = new System.Windows.Forms.Button();
            this.cbBaudrate = new System.Windows.Forms.ComboBox();
            this.checkboxBaudrate = new System.Windows.Forms.CheckBox();
            this.tfSekAddr = new System.Windows.Forms.TextBox();
            this.tfPrimAddr = new System.Windows.Forms.TextBox();
            this.rbSekAddr = new System.Windows.Forms.RadioButton();
            this.rbPrimarAddr = new System.Windows.Forms.RadioButton();
            this.lName = new System.Windows.Forms.Label();
            this.tfName = new System.Windows.Forms.TextBox();
            this.gbAddNewModule.SuspendLayout();
            this.SuspendLayout();
            // 
            // gbAddNewModule
            // 
            this.gbAddNewModule.Controls.Add(this.lblcheckboxBaudrate);
            this.gbAddNewModule.Controls.Add(this.lblrbSekAddr);
            this.gbAddNewModule.Controls.Add(this.lblrbPrimarAddr);
            this.gbAddNewModule.Controls.Add(this.bGo);
            this.gbAddNewModule.Controls.Add(this.cbBaudrate);
            this.gbAddNewModule.Controls.Add(this.checkboxBaudrate);
            this.gbAddNewModule.Controls.Add(this.tfSekAddr);
            this.gbAddNewModule.Controls.Add(this.tfPrimAddr);
            this.gbAddNewModule.Controls.Add(this.rbSekAddr);
            this.gbAddNewModule.Controls.Add(this.rbPrimarAddr);
            this.gbAddNewModule.Controls.Add(this.lName);
            this.gbAddNewModule.Controls.Add(this.tfName);
            this.gbAddNewModule.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.gbAddNewModule.Location = new System.Drawing.Point(12, 12);
            this.gbAddNewModule.Name = "gbAddNewModule";
            this.gbAddNewModule.Size = new System.Drawing.Size(268, 225);
            this.gbAddNewModule.TabIndex = 3;
            this.gbAddNewModule.TabStop = false;
            this.gbAddNewModule.Text = "Add new module";
            // 
            // lblcheckboxBaudrate
            // 
            this.lblcheckboxBaudrate.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.lblcheckboxBaudrate.Location = new System.Drawing.Point(8, 141);
            this.lblcheckboxBaudrate.Name = "lblcheckboxBaudrate";
            this.lblcheckboxBaudrate.Size = new System.Drawing.Size(129, 25);
            this.lblcheckboxBaudrate.TabIndex = 17;
            this.lblcheckboxBaudrate.Text = "label3";
            // 
            // lblrbSekAddr
            // 
            this.lblrbSekAddr.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.lblrbSekAddr.Location = new System.Drawing.Point(8, 105);
            this.lblrbSekAddr.Name = "lblrbSekAddr";
            this.lblrbSekAddr.Size = new System.Drawing.Size(129, 25);
            this.lblrbSekAddr.TabIndex = 16;
            this.lblrbSekAddr.Text = "label2";
            // 
            // lblrbPrimarAddr
            // 
            this.lblrbPrimarAddr.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.lblrbPrimarAddr.Location = new System.Drawing.Point(8, 79);
            this.lblrbPrimarAddr.Name = "lblrbPrimarAddr";
            this.lblrbPrimarAddr.Size = new System.Drawing.Size(129, 25);
            this.lblrbPrimarAddr.TabIndex = 15;
            this.lblrbPrimarAddr.Text = "label1";
            // 
            // bGo
            // 
            this.bGo.Location = new System.Drawing.Point(152, 186);
            this.bGo.Name = "bGo";
            this.bGo.Size = new System.Drawing.Size(103, 29);
            this.bGo.TabIndex = 11;
            this.bGo.Text = "add";
            this.bGo.UseVisualStyleBackColor = true;
            this.bGo.Click += new System.EventHandler(this.bGo_Click);
            // 
            // cbBaudrate
            // 
            this.cbBaudrate.Enabled = false;
            this.cbBaudrate.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.cbBaudrate.FormattingEnabled = true;
            this.cbBaudrate.Location = new System.Drawing.Point(152, 141);
            this.cbBaudrate.Name = "cbBaudrate";
            this.cbBaudrate.Size = new System.Drawing.Size(104, 22);
            this.cbBaudrate.TabIndex = 10;
            // 
            // checkboxBaudrate
            // 
            this.checkboxBaudrate.AutoSize = true;
            this.checkboxBaudrate.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.checkboxBaudrate.Location = new System.Drawing.Point(11, 141);
            this.checkboxBaudrate.Name = "checkboxBaudrate";
            this.checkboxBaudrate.Size = new System.Drawing.Size(79, 20);
            this.checkboxBaudrate.TabIndex = 9;
            this.checkboxBaudrate.Text = "Baudrate";
            this.checkboxBaudrate.UseVisualStyleBackColor = true;
            this.checkboxBaudrate.CheckedChanged += new System.EventHandler(this.checkboxBaudrate_CheckedChanged);
            // 
            // tfSekAddr
            // 
            this.tfSekAddr.Enabled = false;
            this.tfSekAddr.Location = new System.Drawing.Point(152, 104);
            this.tfSekAddr.Name = "tfSekAddr";
            this.tfSekAddr.Size = new System.Drawing.Size(104, 22);
            this.tfSekAddr.TabIndex = 8;
            this.tfSekAddr.TextChanged += new System.EventHandler(this.tfSekAddr_TextChanged);
            // 
            // tfPrimAddr
            // 
            this.tfPrimAddr.Enabled = false;
            this.tfPrimAddr.Location = new System.Drawing.Point(152, 76);
            this.tfPrimAddr.Name = "tfPrimAddr";
            this.tfPrimAddr.Size = new System.Drawing.Size(104, 22);
            this.tfPrimAddr.TabIndex = 7;
            this.tfPrimAddr.TextChanged += new System.EventHandler(this.tfPrimAddr_TextChanged);
            // 
            // rbSekAddr
            // 
            this.rbSekAddr.AutoSize = true;
            this.rbSekAddr.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.rbSekAddr.Location = new System.Drawing.Point(10, 104);
            this.rbSekAddr.Name = "rbSekAddr";
            this.rbSekAddr.Size = new System.Drawing.Size(127, 20);
            this.rbSekAddr.TabIndex = 5;
            this.rbSekAddr.Text = "Sekundäradresse";
            this.rbSekAddr.UseVisualStyleBackColor = true;
            this.rbSekAddr.CheckedChanged += new System.EventHandler(this.rbSekAddr_CheckedChanged);
            // 
            // rbPrimarAddr
            // 
            this.rbPrimarAddr.AutoSize = true;
            this.rbPrimarAddr.Checked = true;
            this.rbPrimarAddr.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.rbPrimarAddr.Location = new System.Drawing.Point(11, 78);
            this.rbPrimarAddr.Name = "rbPrimarAddr";
            this.rbPrimarAddr.Size = new System.Drawing.Size(110, 20);
            this.rbPrimarAddr.TabIndex = 4;
            this.rbPrimarAddr.TabStop = true;
            this.rbPrimarAddr.Text = "Primäradresse";
            this.rbPrimarAddr.UseVisualStyleBackColor = true;
            // 
            // lName
            // 
            this.lName.AutoSize = true;
            this.lName.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.lName.Location = new System.Drawing.Point(26, 42);
            this.lName.Name = "lName";
            this.lName.Size = new System.Drawing.Size(70, 16);
            this.lName.TabIndex = 2;
            this.lName.Text = "Name (ID):";
            // 
            // tfName
            // 
            this.tfName.Location = new System.Drawing.Point(152, 42);
            this.tfName.Name = "tfName";
            this.tfName.Size = new System.Drawing.Size(104, 22);
            this.tfName.TabIndex = 1;
            this.tfName.TextChanged += new System.EventHandler(this.tfName_TextChanged);
            // 
            // XaddNewModule
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(292, 259);
            this.Controls.Add(this.gbAddNewModule);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "XaddNewModule";
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = "XaddNewModule";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.XaddNewModule_FormClosed);
            this.gbAddNewModule.ResumeLayout(false);
            this.gbAddNewModule.PerformLayout();
            this.ResumeLayout(false);

        }

    }
}
