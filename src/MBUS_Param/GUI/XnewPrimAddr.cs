/*
 * Lets the user pick a new primary address from 0 to 250 and stores it in a NewPrimAddr object,
 * which getImpl hands out as the telegram to use. Every choice, whether picking a list item or
 * pressing plus or minus, goes through action(), which parses the combo box text, checks the range
 * and then writes the number into that object or shows an error. The list is filled so that an
 * item's index equals its address, and the plus and minus handlers rely on this to step. The
 * IXView members only pass through to the Form's own members.
 */
using System;
using MBUS_Param.Logik;

namespace MBUS_Param.GUI
{
	public class XnewPrimAddr : System.Windows.Forms.Form,IXView
	{
		/// <summary>
		/// Shared with callers through getImpl; its INewPrimAddr holds the last value action()
		/// accepted.
		/// </summary>
		private NewPrimAddr newPrimAddr;
		private XMain xmain;
		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.Label lNewPrimChoice;
		private System.Windows.Forms.ComboBox cbNewPrimAddr;
		private System.Windows.Forms.Button bPlus;
		private System.Windows.Forms.Button bMinus;
		private System.Windows.Forms.GroupBox gbNewPrimAddr;
	
		public XnewPrimAddr(XMain xmain)
		{
			// Created before InitializeComponent and before SelectedIndex is set below, because
			// selecting an item runs action(), which writes into this object.
			newPrimAddr = new NewPrimAddr();
			
			InitializeComponent();

			this.xmain = xmain;
			// The telegram gets the main form as well, because its handleAck reads and updates
			// addresses through it.
			newPrimAddr.Xmain = xmain;

			this.CreateHandle();

			this.cbNewPrimAddr.Items.Clear();

			// Fills 251 items so that item i is address i: 0 to 99 as zero-padded strings such as
			// "007" or "042", 100 to 250 as plain ints. int.Parse reads the padded form back, so
			// "007" gives 7.
			for (int i = 0; i <= 250 ; i++) {
				if (i < 10) {
					this.cbNewPrimAddr.Items.Add("00" + i);
				} else if (i < 100) {
					this.cbNewPrimAddr.Items.Add("0" + i);
				} else {
					this.cbNewPrimAddr.Items.Add(i);
				}
			}

			// Selecting item 0 raises SelectedIndexChanged, so action() stores 0 as the starting
			// address.
			this.cbNewPrimAddr.SelectedIndex = 0;

			this.Text = "";
			this.lNewPrimChoice.Text = Language.getText(27);
			this.gbNewPrimAddr.Text = Language.getText(26);
		}

		private void bPlus_Click (object sender, System.EventArgs e)
		{
			// Steps from the address in the box, typed or picked; text that is no valid address
			// gets action()'s message and is not stepped. The text is set rather than the index,
			// which typing leaves behind. Stepping past 250 wraps to 0. The minus button wraps
			// 0 to 250.
			if (!action())
				return;
			// Works because index equals address: after 7, Items[8] gives "008".
			if (newPrimAddr.INewPrimAddr != 250) {
				cbNewPrimAddr.Text = "" + cbNewPrimAddr.Items[newPrimAddr.INewPrimAddr + 1];
			} else {
				cbNewPrimAddr.Text = "000";
			}
		}

		private void bMinus_Click (object sender, System.EventArgs e)
		{
			if (!action())
				return;
			// Otherwise steps down by index, e.g. from 100 Items[99] gives "099".
			if (newPrimAddr.INewPrimAddr != 0) {
				cbNewPrimAddr.Text = "" + cbNewPrimAddr.Items[newPrimAddr.INewPrimAddr - 1];
			} else {
				cbNewPrimAddr.Text = "250";
			}
		}

		/// <summary>
		/// Returns the same object this form keeps updating, so later choices are seen through the
		/// returned reference.
		/// </summary>
		public ITelegram getImpl()
		{
			return newPrimAddr;
		}
		
		/// <summary>
		/// A pick from the list always lies in 0 to 250, so this call stores the picked address.
		/// </summary>
		private void cbNewPrimAddr_SelectedIndexChanged (object sender,System.EventArgs e)
		{
			action();
		}

		/// <summary>
		/// Returns true and stores the number when the text parses to a value from 0 to 250;
		/// otherwise it shows text 28 and returns false, leaving INewPrimAddr at its previous
		/// value. E.g. "12" stores 12, while "251" and "abc" both fail.
		/// </summary>
		public bool action()
		{
			try {
				int iPrimAddr = int.Parse(cbNewPrimAddr.Text);
				if (iPrimAddr >= 0 && iPrimAddr <= 250) {
					newPrimAddr.INewPrimAddr = iPrimAddr;
				} else {
					// Sends values outside 0 to 250 to the same message as text that does not parse.
					throw new Exception();
				}
				return true;
			} catch (Exception) {
				System.Windows.Forms.MessageBox.Show(Language.getText(28));
				return false;
			}
		}

		protected override void Dispose (bool disposing)
		{
			if (disposing) {
				if (components != null) {
					components.Dispose ();
				}
			}
			base.Dispose (disposing);
		}

		#region Vom Windows Form Designer generierter Code
		private void InitializeComponent ()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager (typeof (XnewPrimAddr));
			this.lNewPrimChoice = new System.Windows.Forms.Label ();
			this.cbNewPrimAddr = new System.Windows.Forms.ComboBox ();
			this.bPlus = new System.Windows.Forms.Button ();
			this.bMinus = new System.Windows.Forms.Button ();
			this.gbNewPrimAddr = new System.Windows.Forms.GroupBox ();
			this.gbNewPrimAddr.SuspendLayout ();
			this.SuspendLayout ();
			//
			// lNewPrimChoice
			//
			this.lNewPrimChoice.AutoSize = true;
			this.lNewPrimChoice.Font = new System.Drawing.Font ("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.lNewPrimChoice.Location = new System.Drawing.Point (6, 51);
			this.lNewPrimChoice.Name = "lNewPrimChoice";
			this.lNewPrimChoice.Size = new System.Drawing.Size (126, 15);
			this.lNewPrimChoice.TabIndex = 0;
			this.lNewPrimChoice.Text = "Neue Primäradresse:";
			//
			// cbNewPrimAddr
			//
			this.cbNewPrimAddr.FormattingEnabled = true;
			this.cbNewPrimAddr.Location = new System.Drawing.Point (9, 70);
			this.cbNewPrimAddr.Name = "cbNewPrimAddr";
			this.cbNewPrimAddr.Size = new System.Drawing.Size (121, 24);
			this.cbNewPrimAddr.TabIndex = 1;
			this.cbNewPrimAddr.SelectedIndexChanged += new System.EventHandler (this.cbNewPrimAddr_SelectedIndexChanged);
			//
			// bPlus
			//
			this.bPlus.Location = new System.Drawing.Point (155, 51);
			this.bPlus.Name = "bPlus";
			this.bPlus.Size = new System.Drawing.Size (26, 25);
			this.bPlus.TabIndex = 2;
			this.bPlus.Text = "+";
			this.bPlus.UseVisualStyleBackColor = true;
			this.bPlus.Click += new System.EventHandler (this.bPlus_Click);
			//
			// bMinus
			//
			this.bMinus.Location = new System.Drawing.Point (155, 82);
			this.bMinus.Name = "bMinus";
			this.bMinus.Size = new System.Drawing.Size (26, 25);
			this.bMinus.TabIndex = 3;
			this.bMinus.Text = "-";
			this.bMinus.UseVisualStyleBackColor = true;
			this.bMinus.Click += new System.EventHandler (this.bMinus_Click);
			//
			// gbNewPrimAddr
			//
			this.gbNewPrimAddr.Controls.Add (this.bMinus);
			this.gbNewPrimAddr.Controls.Add (this.bPlus);
			this.gbNewPrimAddr.Controls.Add (this.cbNewPrimAddr);
			this.gbNewPrimAddr.Controls.Add (this.lNewPrimChoice);
			this.gbNewPrimAddr.Font = new System.Drawing.Font ("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.gbNewPrimAddr.Location = new System.Drawing.Point (12, 12);
			this.gbNewPrimAddr.Name = "gbNewPrimAddr";
			this.gbNewPrimAddr.Size = new System.Drawing.Size (200, 138);
			this.gbNewPrimAddr.TabIndex = 0;
			this.gbNewPrimAddr.TabStop = false;
			this.gbNewPrimAddr.Text = "Neue Primäradresse";
			//
			// XnewPrimAddr
			//
			this.AutoScaleDimensions = new System.Drawing.SizeF (6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size (230, 173);
			this.ControlBox = false;
			this.Controls.Add (this.gbNewPrimAddr);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
			this.Icon = ((System.Drawing.Icon)(resources.GetObject ("$this.Icon")));
			this.Name = "XnewPrimAddr";
			this.Text = "XnewPrimAddr";
			this.gbNewPrimAddr.ResumeLayout (false);
			this.gbNewPrimAddr.PerformLayout ();
			this.ResumeLayout (false);
		}
		#endregion

		/// <summary>
		/// The explicit IXView members forward to the Form's own Close, Visible and Location, so
		/// code holding this form as an IXView works on the same window.
		/// </summary>
		void IXView.Close()
		{
			Close();
		}

		bool IXView.Visible
		{
			get { 
				return base.Visible;
			}
			set { 
				base.Visible = value;
			}
		}

		System.Drawing.Point IXView.Location {
			get {
				return this.Location;
			}
			set {
				this.Location = value;
			}
		}
	}
}
