/*
 * Backs the options dialog, where the COM port, baud rate, language and readout directory are
 * picked and written to the static Parameter store. The constructor fills the lists and applies
 * Language texts, then loads Parameter and selects the stored values. bSave_Click writes the
 * selections back, saves them, and asks the main form to reload its texts before closing. Closing
 * by any route re-enables the main form's Options menu entry.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using MBUS_Param.Logik;

/* Formularebene GUI
 * Diese Klasse wird gebraucht die Benutzung des Programms zu vereinfachen.
 * Durch das gruppieren der Felder die zusammengehören, kann auf einem Blick
 * erkannt werden welche Felder Daten beinhalten.
 * */
namespace MBUS_Param.GUI
{
	public class XOptions : System.Windows.Forms.Form
	{
		private GroupBox gbOptions;
		private ComboBox cbComPort;
		private Label lSprache;
		private Label lBaudrate;
		private Label lComPort;
		private ComboBox cbSprache;
		private ComboBox cbBaudrate;
		private Button bSave;
		/// <summary>
		/// Main form that opened this dialog; it may be null, and both bSave_Click and
		/// XOptions_FormClosed check for that before using it.
		/// </summary>
		private XMain xmain;
		private GroupBox gbReadoutDirectory;
		private TextBox tbReadoutDir;
		private Button bChoosFolder;
		
		private System.ComponentModel.IContainer components;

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
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(XOptions));
			this.gbOptions = new System.Windows.Forms.GroupBox();
			this.cbSprache = new System.Windows.Forms.ComboBox();
			this.cbBaudrate = new System.Windows.Forms.ComboBox();
			this.cbComPort = new System.Windows.Forms.ComboBox();
			this.lSprache = new System.Windows.Forms.Label();
			this.lBaudrate = new System.Windows.Forms.Label();
			this.lComPort = new System.Windows.Forms.Label();
			this.bSave = new System.Windows.Forms.Button();
			this.gbReadoutDirectory = new System.Windows.Forms.GroupBox();
			this.bChoosFolder = new System.Windows.Forms.Button();
			this.tbReadoutDir = new System.Windows.Forms.TextBox();
			this.gbOptions.SuspendLayout();
			this.gbReadoutDirectory.SuspendLayout();
			this.SuspendLayout();
			// 
			// gbOptions
			// 
			this.gbOptions.Controls.Add(this.cbSprache);
			this.gbOptions.Controls.Add(this.cbBaudrate);
			this.gbOptions.Controls.Add(this.cbComPort);
			this.gbOptions.Controls.Add(this.lSprache);
			this.gbOptions.Controls.Add(this.lBaudrate);
			this.gbOptions.Controls.Add(this.lComPort);
			this.gbOptions.Font = new System.Drawing.Font("Arial", 9.75F, ((System.Drawing.FontStyle)((System.Drawing.FontStyle.Bold))), System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.gbOptions.Location = new System.Drawing.Point(12, 12);
			this.gbOptions.Name = "gbOptions";
			this.gbOptions.Size = new System.Drawing.Size(213, 201);
			this.gbOptions.TabIndex = 1;
			this.gbOptions.TabStop = false;
			this.gbOptions.Text = "Optionen";
			// 
			// cbSprache
			// 
			this.cbSprache.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cbSprache.Font = new System.Drawing.Font("Arial", 8.25F, ((System.Drawing.FontStyle)((System.Drawing.FontStyle.Regular))), System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.cbSprache.FormattingEnabled = true;
			this.cbSprache.Location = new System.Drawing.Point(67, 156);
			this.cbSprache.Name = "cbSprache";
			this.cbSprache.Size = new System.Drawing.Size(121, 22);
			this.cbSprache.TabIndex = 5;
			// 
			// cbBaudrate
			// 
			this.cbBaudrate.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cbBaudrate.Font = new System.Drawing.Font("Arial", 8.25F, ((System.Drawing.FontStyle)((System.Drawing.FontStyle.Regular))), System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.cbBaudrate.FormattingEnabled = true;
			this.cbBaudrate.Location = new System.Drawing.Point(67, 99);
			this.cbBaudrate.Name = "cbBaudrate";
			this.cbBaudrate.Size = new System.Drawing.Size(121, 22);
			this.cbBaudrate.TabIndex = 4;
			// 
			// cbComPort
			// 
			this.cbComPort.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cbComPort.Font = new System.Drawing.Font("Arial", 8.25F, ((System.Drawing.FontStyle)((System.Drawing.FontStyle.Regular))), System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.cbComPort.FormattingEnabled = true;
			this.cbComPort.Location = new System.Drawing.Point(67, 38);
			this.cbComPort.Name = "cbComPort";
			this.cbComPort.Size = new System.Drawing.Size(121, 22);
			this.cbComPort.TabIndex = 3;
			// 
			// lSprache
			// 
			this.lSprache.AutoSize = true;
			this.lSprache.Font = new System.Drawing.Font("Arial", 8.25F, ((System.Drawing.FontStyle)((System.Drawing.FontStyle.Regular))), System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lSprache.Location = new System.Drawing.Point(7, 156);
			this.lSprache.Name = "lSprache";
			this.lSprache.Size = new System.Drawing.Size(51, 14);
			this.lSprache.TabIndex = 2;
			this.lSprache.Text = "Sprache:";
			// 
			// lBaudrate
			// 
			this.lBaudrate.AutoSize = true;
			this.lBaudrate.Font = new System.Drawing.Font("Arial", 8.25F, ((System.Drawing.FontStyle)((System.Drawing.FontStyle.Regular))), System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lBaudrate.Location = new System.Drawing.Point(7, 99);
			this.lBaudrate.Name = "lBaudrate";
			this.lBaudrate.Size = new System.Drawing.Size(54, 14);
			this.lBaudrate.TabIndex = 1;
			this.lBaudrate.Text = "Baudrate:";
			// 
			// lComPort
			// 
			this.lComPort.AutoSize = true;
			this.lComPort.Font = new System.Drawing.Font("Arial", 8.25F, ((System.Drawing.FontStyle)((System.Drawing.FontStyle.Regular))), System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lComPort.Location = new System.Drawing.Point(7, 38);
			this.lComPort.Name = "lComPort";
			this.lComPort.Size = new System.Drawing.Size(53, 14);
			this.lComPort.TabIndex = 0;
			this.lComPort.Text = "Com Port:";
			// 
			// bSave
			// 
			this.bSave.Location = new System.Drawing.Point(104, 308);
			this.bSave.Name = "bSave";
			this.bSave.Size = new System.Drawing.Size(121, 23);
			this.bSave.TabIndex = 6;
			this.bSave.Text = "Speichern";
			this.bSave.UseVisualStyleBackColor = true;
			this.bSave.Click += new System.EventHandler(this.bSave_Click);
			// 
			// gbReadoutDirectory
			// 
			this.gbReadoutDirectory.Controls.Add(this.bChoosFolder);
			this.gbReadoutDirectory.Controls.Add(this.tbReadoutDir);
			this.gbReadoutDirectory.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, ((System.Drawing.FontStyle)((System.Drawing.FontStyle.Bold))), System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.gbReadoutDirectory.Location = new System.Drawing.Point(12, 219);
			this.gbReadoutDirectory.Name = "gbReadoutDirectory";
			this.gbReadoutDirectory.Size = new System.Drawing.Size(213, 71);
			this.gbReadoutDirectory.TabIndex = 7;
			this.gbReadoutDirectory.TabStop = false;
			this.gbReadoutDirectory.Text = "Verzeichnis der Auslesedaten";
			// 
			// bChoosFolder
			// 
			this.bChoosFolder.Location = new System.Drawing.Point(171, 29);
			this.bChoosFolder.Name = "bChoosFolder";
			this.bChoosFolder.Size = new System.Drawing.Size(36, 23);
			this.bChoosFolder.TabIndex = 1;
			this.bChoosFolder.Text = "...";
			this.bChoosFolder.UseVisualStyleBackColor = true;
			this.bChoosFolder.Click += new System.EventHandler(this.bChoosFolder_Click);
			// 
			// tbReadoutDir
			// 
			this.tbReadoutDir.Location = new System.Drawing.Point(10, 29);
			this.tbReadoutDir.Name = "tbReadoutDir";
			this.tbReadoutDir.ReadOnly = true;
			this.tbReadoutDir.Size = new System.Drawing.Size(155, 20);
			this.tbReadoutDir.TabIndex = 0;
			// 
			// XOptions
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(246, 354);
			this.Controls.Add(this.gbReadoutDirectory);
			this.Controls.Add(this.bSave);
			this.Controls.Add(this.gbOptions);
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.Location = new System.Drawing.Point(500, 1000);
			this.Name = "XOptions";
			this.Text = "XOptions";
			this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.XOptions_FormClosed);
			this.gbOptions.ResumeLayout(false);
			this.gbOptions.PerformLayout();
			this.gbReadoutDirectory.ResumeLayout(false);
			this.gbReadoutDirectory.PerformLayout();
			this.ResumeLayout(false);

		}
		/*Konstruktor dieser Klasse übernimmt die Instanze der Hauptform (wichtig weil dies die Elternklasse ist!)
		 * Erzeugt alle GUI Elemente und bei Klick auf den Optionen Button wird dieses Object angezeigt
		 * */
		public XOptions(XMain xmain)
		{
			InitializeComponent();
			this.xmain = xmain;
			// Creates the native window handle now, before the combo boxes are filled and
			// selected, rather than on first display.
			this.CreateHandle();
			String[] sPorts = MBusCom.getSerialPorts();
			// The order of this list matters: Parameter.IBaudrate holds a position in it, not a
			// rate, so index 3 stands for 2400.
			cbBaudrate.Items.Clear();
			cbBaudrate.Items.Add("300");
			cbBaudrate.Items.Add("600");
			cbBaudrate.Items.Add("1200");
			cbBaudrate.Items.Add("2400");
			cbBaudrate.Items.Add("4800");
			cbBaudrate.Items.Add("9600");
			cbComPort.Items.Clear();
			for (int i = 0; (i < sPorts.Length); i++)
			{
				
				cbComPort.Items.Add(sPorts[i]);
			}
			// Language entries are positional too: Parameter.ISprache is an index into these three
			// texts.
			cbSprache.Items.Clear();
			cbSprache.Items.Add(Language.getText(11));
			cbSprache.Items.Add(Language.getText(12));
			cbSprache.Items.Add(Language.getText(252));
			this.Text = Language.getText(1);
			gbOptions.Text = Language.getText(1);
			lComPort.Text = Language.getText(18);
			lBaudrate.Text = Language.getText(19);
			lSprache.Text = Language.getText(20);
			bSave.Text = Language.getText(21);
			gbReadoutDirectory.Text = Language.getText(250);
			// Loading runs after every list is filled, so the stored indexes refer to existing
			// items. An index past the end of a list makes SelectedIndex throw; the exception is
			// only shown as text, and the assignments after it are skipped.
			try
			{
				Parameter.load();
				cbComPort.SelectedItem = Parameter.SComPort;
				cbBaudrate.SelectedIndex = Parameter.IBaudrate;
				cbSprache.SelectedIndex = Parameter.ISprache;
				tbReadoutDir.Text = Parameter.SDefaultReadoutDirectory;
			}
			catch (Exception ex)
			{
				MessageBox.Show(ex + "");
			}
		}
		//Beim Klicken auf Speichern werden die Parameter gespeichert
		private void bSave_Click(object sender, EventArgs e)
		{
			// If nothing is selected, SelectedItem gives null and SelectedIndex gives -1, and
			// these are stored as they are.
			Parameter.SComPort = (String)cbComPort.SelectedItem;
			Parameter.IBaudrate = cbBaudrate.SelectedIndex;
			Parameter.ISprache = cbSprache.SelectedIndex;
			Parameter.SDefaultReadoutDirectory = tbReadoutDir.Text;
			Parameter.save();
			// loadText runs after save so the main form can pick up a changed language; Close then
			// raises FormClosed.
			if(xmain != null)
				xmain.loadText();
			Close();
		}
		//Beim Klicken auf den Ordner Button kann ein Dialog geöffnet werden aus dem man ein Ordner wählen kann
		private void bChoosFolder_Click(object sender, EventArgs e)
    	{
       	FolderBrowserDialog folderBrowserDialog1 = new FolderBrowserDialog();
       	// The dialog starts at the stored directory, not at the text box, so an unsaved pick is
       	// not used as the start when the dialog is opened again. The text box is read-only, so
       	// this dialog is the only way to change the path in this form.
       	folderBrowserDialog1.SelectedPath = Parameter.SDefaultReadoutDirectory;
	    if (folderBrowserDialog1.ShowDialog() == DialogResult.OK)
	    {
	    	String ordnerName = folderBrowserDialog1.SelectedPath;
	   		tbReadoutDir.Text = ordnerName;
	    }
	    folderBrowserDialog1.Dispose();
    }
		//ermöglicht den Optionenbutton in XMain zu aktivieren nachdem die Options Form geschlossen wurde.
    	private void XOptions_FormClosed(object sender, FormClosedEventArgs e)
		{
			// Runs on every close, whether by saving or by the window's close box.
			if(xmain != null)
				xmain.tsMOptionen.Enabled = true;
		}	
	}
}
