/*
 * Shows the traffic of one exchange: sent frames are listed in one box, and the answer gathered so
 * far is listed in another, split into rows of 51 characters. Both are also appended to a
 * read-only text log under TX: and RX: headers. Other code reaches the form through the four
 * public delegate fields, which wrap setSendData, setReceivedData, setVisible and clear. An answer
 * builds up over several setReceivedData calls in sAntwort until clear empties it, and only the
 * first chunk after that opens a new RX: entry in the log. Export appends the log with a timestamp
 * to a chosen file.
 */
using System;
using System.Windows.Forms;
using MBUS_Param.Logik;
namespace MBUS_Param.GUI
{
    public partial class XSend : System.Windows.Forms.Form
    {
        public DelegateSetSendData m_DelegateSetSendData;
        public DelegateSetReceivedData m_DelegateSetReceivedData;
        public DelegateSetVisibleSend m_DelegateSetVisibleSend;
        public DelegateClear m_DelegateClear;
        /// <summary>
        /// Answer text gathered since the last clear; while it is empty, the next received chunk
        /// opens a new RX: entry in the log.
        /// </summary>
        private string sAntwort = "";

        /// <summary>
        /// When a caller sets this, the next received chunk loses its first character in the text
        /// log only, while the answer list still shows it; the flag then resets itself.
        /// </summary>
        public bool IsFirstChar;

        public XSend()
        {
            InitializeComponent();
            // Forcing handle creation makes the window exist before the form is first shown, which
            // Control.Invoke on it requires.
            this.CreateHandle();
            m_DelegateSetSendData = new DelegateSetSendData(setSendData);
            m_DelegateSetReceivedData = new DelegateSetReceivedData(setReceivedData);
            m_DelegateSetVisibleSend = new DelegateSetVisibleSend(setVisible);
            m_DelegateClear = new DelegateClear(clear);

            // The texts come from the loaded language list, so Language.load must have run before
            // this form is built.
            this.Text = Language.getText(40);
            gbSend.Text = Language.getText(41);
            gbReceive.Text = Language.getText(42);


        }

        private void XSend_Load(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Resets both lists and sAntwort but leaves the text log, which only the Clear button
        /// empties.
        /// </summary>
        public void clear()
        {
            taAntwort.Items.Clear();
            taDaten.Items.Clear();
            sAntwort = "";
            
        }

        /// <summary>
        /// Empties the whole log, rather than trimming it, when appending len characters would go
        /// past MaxLength (60000).
        /// </summary>
        private void ResetText(int len)
        {
            if (txtReceived.Text.Length + len > txtReceived.MaxLength)
	            {
		            txtReceived.Text = "";
	            }
        }
        public void setReceivedData(String sReceived)
        {
            // Later chunks of the same answer run on after the RX: header without a new one.
            if (sAntwort.Length == 0)
            {
                ResetText(7);
                txtReceived.Text += "\r\nRX:";
            }
            
                sAntwort = sAntwort + sReceived;
            
            // The list is rebuilt from the whole answer on every call. E.g. 120 characters give
            // rows of 51, 51 and 18 starting at 0, 51 and 102; exactly 102 give two full rows and
            // no empty third, because the loop stops once index + 51 reaches the length.
            taAntwort.Items.Clear();
            if (sAntwort.Length > 51)
            {
                int iStringsLaenge = sAntwort.Length;
                int index = 0;
                while (index + 51 < iStringsLaenge)
                {
                    taAntwort.Items.Add(sAntwort.Substring(index, 51));
                    index += 51;
                }
                taAntwort.Items.Add(sAntwort.Substring(index, iStringsLaenge - index));
            }
            else
            {
                taAntwort.Items.Add(sAntwort);
            }

            if (IsFirstChar)
            {
                sReceived = sReceived.Substring(1);
                IsFirstChar = false;
            }

            // Chunks containing "->" still go into the answer and its list but are kept out of the
            // log.
            if (!sReceived.Contains("->"))
            {
                ResetText(sReceived.Length);
                
                txtReceived.Text += sReceived;
               
                // Selecting near the end and scrolling keeps the newest text in view. A log of a
                // single character, e.g. after Clear during an answer, is selected from its start.
                txtReceived.Select(Math.Max(txtReceived.Text.Length - 2, 0), 1);
               
                txtReceived.ScrollToCaret();
                
            }
        }
        /// <summary>
        /// The send list keeps the frame whole, while the log drops its first character after the
        /// TX: header.
        /// </summary>
        private void setSendData(String sSend)
        {
            taDaten.Items.Add(sSend);
            
            ResetText(7 + sSend.Length);
            
            txtReceived.Text += "\r\nTX:" + sSend.Substring(1);
            
            // The log is at least five characters long here, so the selection start cannot be
            // negative.
            txtReceived.Select(txtReceived.Text.Length - 2, 1);
          
            txtReceived.ScrollToCaret();
           
        }

        private void setVisible(Boolean bVisible)
        {
            this.Visible = bVisible;

        }

        

       

        private void bClear_Click(object sender, EventArgs e)
        {
            txtReceived.Clear();
        }

        /// <summary>
        /// Writes a timestamp in the current culture's format, followed by the whole log; the log
        /// usually starts with a line break from its headers, which puts it below the timestamp.
        /// </summary>
        private void btnExport_Click(object sender, EventArgs e)
        {

            SaveFileDialog sfd = new SaveFileDialog();
            sfd.InitialDirectory = Parameter.SDefaultReadoutDirectory;
            // No overwrite prompt, since an existing file is appended to and not replaced.
            sfd.OverwritePrompt = false;
            if ((sfd.ShowDialog() == DialogResult.OK))
            {
                String path = sfd.FileName;


               

                //This text is always added, making the file longer over time
                //if it is not deleted.
                string appendText = txtReceived.Text+"\r\n";
                if (!System.IO.File.Exists(path))
                {
                    System.IO.File.WriteAllText(path, DateTime.Now.ToString());
                }
                else
                {
                    System.IO.File.AppendAllText(path, DateTime.Now.ToString());
                }
                System.IO.File.AppendAllText(path, appendText);
                MessageBox.Show("File saved");
            }
            sfd.Dispose();

        }
    }
}
