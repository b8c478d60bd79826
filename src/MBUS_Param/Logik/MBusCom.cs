using System;
using System.Text;
using System.IO.Ports;
using System.Windows.Forms;
using System.Threading;

namespace MBUS_Param.Logik
{
    class MBusCom
    {
        private SerialPort port;
        private Telegram telegram;
        private SerialDataReceivedEventHandler eventHandler;
        private Thread closeThread;

        public void openCom(string sComPort, int iBaudrate)
        {
            // A close started by closeCom is waited for, so it cannot close or clear the port
            // opened here.
            if (closeThread != null)
            {
                closeThread.Join();
            }
            if (port == null)
            {
                // Meter-bus framing here is 8 data bits, even parity and one stop bit. The receive
                // handler is attached only when the port object is first created.
                port = new SerialPort(sComPort, iBaudrate, Parity.Even, 8, StopBits.One);
                port.DataReceived += new System.IO.Ports.SerialDataReceivedEventHandler(port_DataReceived);
            }
            if (!port.IsOpen)
            {
                // Code page 28591 maps chars 0 to 255 to single bytes, so each telegram char
                // written by sendData goes out as exactly one byte.
                port.Encoding = Encoding.GetEncoding(28591);
                port.Open();
                port.DtrEnable = true;
                port.RtsEnable = true;

                // The port is closed and reopened after DTR and RTS are raised, then given 50 ms
                // before openCom returns.
                port.Close();
                port.Open();

                // Mono's SerialPort never raises DataReceived, so there a thread hands the
                // received bytes to port_DataReceived while the port is open.
                if (Type.GetType("Mono.Runtime") != null)
                {
                    SerialPort p = port;
                    Thread poll = new Thread(delegate()
                    {
                        try { while (p.IsOpen) { if (p.BytesToRead > 0) port_DataReceived(p, null); else Thread.Sleep(5); } }
                        catch (Exception) { }
                    });
                    poll.IsBackground = true;
                    poll.Start();
                }

                Thread.Sleep(50);
            }
        }

        public void setTelegram(Telegram telegram)
        {
            this.telegram = telegram;
        }

        public void closeCom()
        {
            // close runs on its own thread, so closeCom returns before the port is actually
            // closed; the next openCom waits for it.
            closeThread = new Thread(new ThreadStart(close));
            closeThread.Start();
        }

        public void close()
        {
            try
            {
                if (port != null)
                {
                    port.Close();
                    // Clearing the field makes the next openCom build a fresh port and attach the
                    // receive handler again.
                    port = null;
                }
            }
            catch (Exception) { }
        }

        public void addEventHandler()
        {
            eventHandler = new SerialDataReceivedEventHandler(port_DataReceived);
            port.DataReceived += eventHandler;
        }

        public void removeEventHandler()
        {
            port.DataReceived -= eventHandler;
        }

        public void sendData(string sData)
        {
            port.Write(sData);
        }

        public void clearCom()
        {
            // Mono's ReadExisting waits for a byte when none is there, so it only runs when bytes
            // are waiting.
            if (port.BytesToRead > 0)
            {
                Console.Out.Write(port.ReadExisting());
            }
        }

        private void port_DataReceived(object sender, SerialDataReceivedEventArgs e)
        {
            try
            {
                String sData = "";
                int c = 0;
                // At least one byte is read, then reading goes on until the buffer is empty. Each
                // byte becomes one char from 0 to 255, so the string holds raw bytes.
                do
                {
                    sData += (char)port.ReadByte();
                    c++;
                } while (port.BytesToRead != 0);
                Thread.Sleep(10);
                // setTelegram must have been called before data arrives.
                telegram.setReceivedData(sData);
            }
            catch (Exception)
            {

            }
        }

        public static String[] getSerialPorts()
        {
            return SerialPort.GetPortNames();
        }
    }
}
