/*
 * Shows a single-field dialog that fills a SetBaudrate telegram. The constructor creates the
 * telegram and passes it the main form, action copies the entered rate into it, and getImpl hands
 * it out. The IXView members Close, Visible and Location only forward to the Form's own.
 */
using System;
using System.Windows.Forms;
using MBUS_Param.Logik;
using System.Drawing;
/* Formularebere GUI
 * Diese Klasse wird gebraucht um ein GUI Objekt für SetBaudrate zur verfügung zu stellen.
 * */
namespace MBUS_Param.GUI
{
	public class XSetBaudrate : System.Windows.Forms.Form, IXView
	{
		private GroupBox gbSetBaudrate;
		private ComboBox cbBaudrate;

		private System.ComponentModel.IContainer components;
		private SetBaudrate setbaudrate;
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}
		
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(XSetBaudrate));
			this.gbSetBaudrate = new System.Windows.Forms.GroupBox();
			this.cbBaudrate = new System.Windows.Forms.ComboBox();
			this.gbSetBaudrate.SuspendLayout();
			this.SuspendLayout();
			// 
			// gbSetBaudrate
			// 
			this.gbSetBaudrate.Controls.Add(this.cbBaudrate);
			this.gbSetBaudrate.Font = new System.Drawing.Font("Arial", 9.75F, ((System.Drawing.FontStyle)((System.Drawing.FontStyle.Bold))), System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.gbSetBaudrate.Location = new System.Drawing.Point(4, 12);
			this.gbSetBaudrate.Name = "gbSetBaudrate";
			this.gbSetBaudrate.Size = new System.Drawing.Size(143, 79);
			this.gbSetBaudrate.TabIndex = 2;
			this.gbSetBaudrate.TabStop = false;
			this.gbSetBaudrate.Text = "Baudrate";
			// 
			// cbBaudrate
			// 
			this.cbBaudrate.Font = new System.Drawing.Font("Arial", 8.25F, ((System.Drawing.FontStyle)((System.Drawing.FontStyle.Regular))), System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.cbBaudrate.FormattingEnabled = true;
			this.cbBaudrate.Location = new System.Drawing.Point(8, 32);
			this.cbBaudrate.Name = "cbBaudrate";
			this.cbBaudrate.Size = new System.Drawing.Size(121, 22);
			this.cbBaudrate.TabIndex = 4;
			// 
			// XSetBaudrate
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(159, 138);
			this.ControlBox = false;
			this.Controls.Add(this.gbSetBaudrate);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.Name = "XSetBaudrate";
			this.Text = "XSetBaudrate";
			this.gbSetBaudrate.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		// Konstruktor erstellt GUI Elemente. Übernimmt XMain damit ein Telegramm auf der richtigen komm. Instanz gesendet werden kann.
		public XSetBaudrate(XMain xmain)
		{
			InitializeComponent();
			setbaudrate = new SetBaudrate();
			setbaudrate.Xmain = xmain;
			// Unlike in XOptions, this box is not a drop-down list, so the user can type a rate as
			// well as pick one.
			cbBaudrate.Items.Clear();
			cbBaudrate.Items.Add("300");
			cbBaudrate.Items.Add("600");
			cbBaudrate.Items.Add("1200");
			cbBaudrate.Items.Add("2400");
			cbBaudrate.Items.Add("4800");
			cbBaudrate.Items.Add("9600");
			gbSetBaudrate.Text = Language.getText(19);
			this.Text = "";
		}
		//Gibt das Telegramm zurück
		public ITelegram getImpl()
		{
			return setbaudrate;
		}
		//wird beim klicken von senden den parent aufgerufen eine Eingabe wird geprüft die mit senden erfolgt.
		public bool action()
		{
           
			try
			{
				// Parses the box text itself, so the telegram gets the rate, not a list index
				// ("2400" gives 2400). Any integer text passes, including rates not in the list,
				// while non-numeric or empty text makes int.Parse throw.
				setbaudrate.IBaudrate = int.Parse(cbBaudrate.Text);
				return true;
			}
			catch(Exception)
			{
                MessageBox.Show(Language.getText(58));
				return false;
			}
		}
		
		/// <summary>
		/// With ControlBox off the form has no close button; this member forwards to Form.Close.
		/// </summary>
		void IXView.Close()
		{
			Close();
		}
        bool IXView.Visible
        {
            get{
                return Visible;
            }
            set{
                Visible = value;
            }
        }
        System.Drawing.Point IXView.Location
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
