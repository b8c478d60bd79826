/*
 * Shows a table of read-out values in a grid and lets the user save it as a semicolon-separated
 * file. Other code fills, shows and hides the window through the two delegate fields, which wrap
 * setTable and setVisible so they can be run through Invoke. setTable keeps the array it is given,
 * and the export handler writes from that kept array, not from the grid, so an export reflects the
 * last table passed in.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.IO;
using MBUS_Param.Logik;

namespace MBUS_Param.GUI
{
	public class XReadOutData : System.Windows.Forms.Form
	{
		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.GroupBox gbReadOutData;
		private System.Windows.Forms.DataGridView dataGridReadOut;
		private System.Windows.Forms.DataGridViewTextBoxColumn tBezeichnung;
		private System.Windows.Forms.DataGridViewTextBoxColumn tDaten;
		private System.Windows.Forms.DataGridViewTextBoxColumn tBezeichnung2;
		private System.Windows.Forms.DataGridViewTextBoxColumn tDaten2;
		private System.Windows.Forms.Button bExportToExcel;
		private System.Windows.Forms.Button btnHideWindow;

		public DelegateSetTableReadOut m_DelegateSetTable;
		public DelegateVisibleRead m_DelegateVisibleRead;
        
        /// <summary>
        /// Last array passed to setTable; each inner array is one grid row and also one line of the
        /// exported file.
        /// </summary>
        private string[][] table;
			
		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}

		#region Vom Windows Form Designer generierter Code
		/// <summary>
		/// Erforderliche Methode für die Designerunterstützung. 
		/// Der Inhalt der Methode darf nicht mit dem Code-Editor geändert werden.
		/// </summary>
		private void InitializeComponent()
		{
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(XReadOutData));
			this.gbReadOutData = new System.Windows.Forms.GroupBox();
			this.btnHideWindow = new System.Windows.Forms.Button();
			this.bExportToExcel = new System.Windows.Forms.Button();
			this.dataGridReadOut = new System.Windows.Forms.DataGridView();
			this.tBezeichnung = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.tDaten = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.tBezeichnung2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.tDaten2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.gbReadOutData.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.dataGridReadOut)).BeginInit();
			this.SuspendLayout();
			// 
			// gbReadOutData
			// 
			this.gbReadOutData.Controls.Add(this.btnHideWindow);
			this.gbReadOutData.Controls.Add(this.bExportToExcel);
			this.gbReadOutData.Controls.Add(this.dataGridReadOut);
			this.gbReadOutData.Dock = System.Windows.Forms.DockStyle.Fill;
			this.gbReadOutData.Location = new System.Drawing.Point(0, 0);
			this.gbReadOutData.Name = "gbReadOutData";
			this.gbReadOutData.Size = new System.Drawing.Size(647, 234);
			this.gbReadOutData.TabIndex = 0;
			this.gbReadOutData.TabStop = false;
			this.gbReadOutData.Text = "groupBox1";
			// 
			// btnHideWindow
			// 
			this.btnHideWindow.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.btnHideWindow.Location = new System.Drawing.Point(6, 205);
			this.btnHideWindow.Name = "btnHideWindow";
			this.btnHideWindow.Size = new System.Drawing.Size(75, 23);
			this.btnHideWindow.TabIndex = 2;
			this.btnHideWindow.Text = "Hide";
			this.btnHideWindow.UseVisualStyleBackColor = true;
			this.btnHideWindow.Click += new System.EventHandler(this.btnHideWindow_Click);
			// 
			// bExportToExcel
			// 
			this.bExportToExcel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.bExportToExcel.Location = new System.Drawing.Point(569, 205);
			this.bExportToExcel.Name = "bExportToExcel";
			this.bExportToExcel.Size = new System.Drawing.Size(75, 23);
			this.bExportToExcel.TabIndex = 1;
			this.bExportToExcel.Text = "Export";
			this.bExportToExcel.UseVisualStyleBackColor = true;
			this.bExportToExcel.Click += new System.EventHandler(this.bExportToExcel_Click);
			// 
			// dataGridReadOut
			// 
			this.dataGridReadOut.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.dataGridReadOut.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
			this.dataGridReadOut.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
			this.dataGridReadOut.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.tBezeichnung,
            this.tDaten,
            this.tBezeichnung2,
            this.tDaten2});
			this.dataGridReadOut.Location = new System.Drawing.Point(6, 19);
			this.dataGridReadOut.Name = "dataGridReadOut";
			this.dataGridReadOut.Size = new System.Drawing.Size(638, 180);
			this.dataGridReadOut.TabIndex = 0;
			// 
			// tBezeichnung
			// 
			dataGridViewCellStyle1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
			dataGridViewCellStyle1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			dataGridViewCellStyle1.ForeColor = System.Drawing.Color.Black;
			dataGridViewCellStyle1.SelectionBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
			dataGridViewCellStyle1.SelectionForeColor = System.Drawing.Color.Black;
			this.tBezeichnung.DefaultCellStyle = dataGridViewCellStyle1;
			this.tBezeichnung.HeaderText = "Bezeichnung";
			this.tBezeichnung.Name = "tBezeichnung";
			// 
			// tDaten
			// 
			dataGridViewCellStyle2.ForeColor = System.Drawing.Color.Black;
			dataGridViewCellStyle2.SelectionBackColor = System.Drawing.Color.White;
			dataGridViewCellStyle2.SelectionForeColor = System.Drawing.Color.Black;
			this.tDaten.DefaultCellStyle = dataGridViewCellStyle2;
			this.tDaten.HeaderText = "Daten";
			this.tDaten.Name = "tDaten";
			// 
			// tBezeichnung2
			// 
			dataGridViewCellStyle3.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
			dataGridViewCellStyle3.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			dataGridViewCellStyle3.SelectionBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
			dataGridViewCellStyle3.SelectionForeColor = System.Drawing.Color.Black;
			this.tBezeichnung2.DefaultCellStyle = dataGridViewCellStyle3;
			this.tBezeichnung2.HeaderText = "Bezeichnung";
			this.tBezeichnung2.Name = "tBezeichnung2";
			// 
			// tDaten2
			// 
			dataGridViewCellStyle4.BackColor = System.Drawing.Color.White;
			dataGridViewCellStyle4.ForeColor = System.Drawing.Color.Black;
			dataGridViewCellStyle4.SelectionBackColor = System.Drawing.Color.White;
			dataGridViewCellStyle4.SelectionForeColor = System.Drawing.Color.Black;
			this.tDaten2.DefaultCellStyle = dataGridViewCellStyle4;
			this.tDaten2.HeaderText = "Daten";
			this.tDaten2.Name = "tDaten2";
			// 
			// XReadOutData
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
			this.AutoSize = true;
			this.ClientSize = new System.Drawing.Size(647, 234);
			this.ControlBox = false;
			this.Controls.Add(this.gbReadOutData);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.SizableToolWindow;
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "XReadOutData";
			this.ShowInTaskbar = false;
			this.Text = "XReadOutData";
			this.gbReadOutData.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.dataGridReadOut)).EndInit();
			this.ResumeLayout(false);

		}
		#endregion

		public XReadOutData()
		{
			InitializeComponent();
			
			// Creates the window handle now, since Control.Invoke needs a handle, so the delegates
			// below can be run on this form before it is first shown.
			this.CreateHandle();

			m_DelegateSetTable = new DelegateSetTableReadOut(this.setTable);
			m_DelegateVisibleRead = new DelegateVisibleRead(this.setVisible);

			tBezeichnung.HeaderText = Language.getText(45);
			tBezeichnung2.HeaderText = Language.getText(45);
			tDaten.HeaderText = Language.getText(46);
			tDaten2.HeaderText = Language.getText(46);
			gbReadOutData.Text = Language.getText(47);
			this.Text = " ";
		}

		private void setTable(string[][] saTable) {
			table = saTable;

			dataGridReadOut.Rows.Clear();

			int iColumns = 0;
			// An empty table clears the rows but leaves the column count and headers as they were.
			if (saTable.Length > 0) {
				// Only the first row decides the column count, e.g. a first row of 4 entries gives
				// four columns, whose headers are set again below.
				dataGridReadOut.ColumnCount = saTable[0].Length;
				iColumns = saTable[0].Length;
			}
			if (iColumns >= 2) {
				dataGridReadOut.Columns[0].HeaderText = Language.getText(45);
				dataGridReadOut.Columns[1].HeaderText = Language.getText(46);
			}
			// With four or more columns the third column gets the bold grey style of the first, so
			// labels and values alternate across the row.
			if (iColumns >= 4) {
				dataGridReadOut.Columns[2].HeaderText = Language.getText(45);
				dataGridReadOut.Columns[2].DefaultCellStyle.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(224)), ((System.Byte)(224)), ((System.Byte)(224)));

				dataGridReadOut.Columns[2].DefaultCellStyle.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25f, ((System.Drawing.FontStyle)((System.Drawing.FontStyle.Bold))), System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
				dataGridReadOut.Columns[3].HeaderText = Language.getText(46);
			}
			bExportToExcel.Text = Language.getText(254);

			// Each inner array is added as one row, one element per cell in order.
			for (int i = 0; saTable.Length > i; i++) {
				dataGridReadOut.Rows.Add(saTable[i]);
			}
		}

		private void setVisible(bool bVisible) {
			this.Visible = bVisible;
		}

        private void bExportToExcel_Click(object sender, System.EventArgs e)
        {
            SaveFileDialog sfd = new SaveFileDialog();

            sfd.Filter = "csv files (*.csv)|*.csv";
            sfd.DefaultExt = "csv";
            sfd.AddExtension = true;
            sfd.RestoreDirectory = true;
            
            if (sfd.ShowDialog() == DialogResult.OK)
            {
                string path = sfd.FileName;

                // The true argument opens the file for appending, so exporting twice to the same
                // file writes the rows again after the old content.
                StreamWriter sw = new StreamWriter(path, true);
                string tmp;
                for (int i = 0; i < table.Length; i++)
                {
                    string[] temp = table[i];
                    tmp = String.Empty;

                    // Rows of four or more entries write their first four joined by semicolons,
                    // e.g. a;b;c;d; rows of two or three write only the first two; shorter rows
                    // are skipped.
                    if (temp.Length >= 4)
                    {
                        tmp = temp[0] + ";" + temp[1] + ";" + temp[2] + ";" + temp[3];
                        sw.WriteLine(tmp);
                    }
                    else if (temp.Length >= 2)
                    {
                        tmp = temp[0] + ";" + temp[1];
                        sw.WriteLine(tmp);
                    }
                }
                sw.Close();
            }
        }

		private void btnHideWindow_Click(object sender, System.EventArgs e)
		{
			// Only hides the window; the form and its kept table stay, so setVisible(true) shows
			// the same data again.
			this.Visible = false;
		}
	}
}
