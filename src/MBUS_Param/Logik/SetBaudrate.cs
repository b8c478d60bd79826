/*
 * Telegram description that switches a device to a new baud rate and, once the device
 * acknowledges, records that rate in the saved module list and in the program parameters. Set
 * IBaudrate before the telegram is built, because getCL encodes it. Set Xmain before handleAck
 * runs, because handleAck reads the address mode and address from the main view. The telegram is
 * long, carries no data and uses receive case 0.
 */
using System;
using System.Collections.Generic;
using Syrevo.GUI.AutomaticReadout;
using Syrevo.Logik.AutomaticReadout;
using MBUS_Param.GUI;

namespace MBUS_Param.Logik
{
    public class SetBaudrate : ITelegram
    {
        /// <summary>
        /// Referenz auf die Hauptansicht
        /// </summary>
        private XMain xmain;
        /// <summary>
        /// Zu setzende Übertragungsgeschwindigkeit
        /// </summary>
        private int iBaudrate;
        /// <summary>
        /// Referenz auf die Hauptansicht
        /// </summary>
        public XMain Xmain
        {
            set
            {
                xmain = value;
            }
            get
            {
                return xmain;
            }
        }
        /// <summary>
        /// Zu setzende Übertragungsgeschwindigkeit
        /// </summary>
        public int IBaudrate
        {
            set
            {
                iBaudrate = value;
            }
            get
            {
                return iBaudrate;
            }
        }
        /// <summary>
        /// setzt das VIF
        /// </summary>
        /// <returns>Schreiben Baudrate</returns>
        public char getVIF()
        {
            return (char)0x9;
        }
        /// <summary>
        /// setzt das VIFE
        /// </summary>
        /// <returns>keines</returns>
        public char getVIFE()
        {
            return (char)0x0;
        }
        /// <summary>
        /// setzt die Daten
        /// </summary>
        /// <returns>Leeren String</returns>
        public string getDaten()
        {
            return "";
        }
        /// <summary>
        /// setzt das CL
        /// </summary>
        /// <returns>Baudrate</returns>
        public char getCL()
        {
            char bBaudrate;

            // Each supported rate has its own control byte; for example, 4800 gives 0xBC. Any
            // other value, including 0 when IBaudrate was never set, is sent with the 2400 code
            // 0xBB.
            switch (iBaudrate)
            {
                case 300: bBaudrate = (char) 0xB8;
                    break;
                case 600: bBaudrate = (char) 0xB9;
                    break;
                case 1200: bBaudrate = (char) 0xBA;
                    break;
                case 2400: bBaudrate = (char)0xBB;
                    break;
                case 4800: bBaudrate = (char)0xBC;
                    break;
                case 9600: bBaudrate = (char)0xBD;
                    break;
                default: bBaudrate = (char)0xBB;
                    break;
            }

            return bBaudrate;
        }
        /// <summary>
        /// setzt das DIF
        /// </summary>
        /// <returns>keines</returns>
        public char getDIF()
        {
            return (char)0x0;
        }
        /// <summary>
        /// gibt den aktuellen Empfangsbereich an
        /// </summary>
        /// <returns>0</returns>
        public int getReveicedCase()
        {
            return 0;
        }
        /// <summary>
        /// Setzt Flag
        /// </summary>
        /// <returns>wahr</returns>
        public bool isLongTelegram()
        {
            return true;
        }
        /// <summary>
        /// bereitet die empfangene Antwort auf, damit diese von der View angezeigt werden kann
        /// </summary>
        /// <param name="sData">Antwort auf Anfrage</param>
        /// <returns>Liste für View</returns>
        public string[][] setData(string sData)
        {
            // The reply has nothing to display, so the view gets an array whose single row is
            // null.
            return new string[1][];
        }
        /// <summary>
        /// speichert in das XML die neue Übertragungsgeschwindigkeit
        /// </summary>
        public void handleAck()
        {
            AddrTypeEnum type;
            int iPrimAddr = 300;
            int iSekAddr = 300;
            // The main view is queried through Invoke, so its delegates run on the thread that
            // owns the form. The address comes back as text, and int.Parse throws if it is not a
            // number.
            type = (AddrTypeEnum)xmain.Invoke(xmain.m_DelegateGetAddrMode, null);
            if (type == AddrTypeEnum.PRIMAR)
            {
                 iPrimAddr = int.Parse((string)xmain.Invoke(xmain.m_DelegateGetPrimAddr, null));
            }
            else
            {
            iSekAddr = int.Parse((string)xmain.Invoke(xmain.m_DelegateGetSekAddr, null));
            }
            AutoReadout xAutoReadout = new AutoReadout(null);
  
            System.Collections.Generic.List<Module> modules = xAutoReadout.getModules();
            for (int i = 0; i < modules.Count; i++)
            {
                Module mod = modules[i];
                // Only the first module whose address matches in the current mode is changed and
                // the list saved. If none matches, the module file stays as it was. int.Parse is
                // applied to each module's stored address and throws on a non-numeric one.
                if ((type == AddrTypeEnum.PRIMAR) && (int.Parse(mod.primAddr) == iPrimAddr))
                {
                    mod.baudrate = iBaudrate.ToString();
                    xAutoReadout.saveModules();
                    break;
                }
                if ((type == AddrTypeEnum.SEKUNDAR) && (int.Parse(mod.sekAddr) == iSekAddr))
                {
                    mod.baudrate = iBaudrate.ToString();
                    xAutoReadout.saveModules();
                    break;
                }
            }

            int iSaveBaudrate;
            // The rate is stored as an index from 0 for 300 up to 5 for 9600, so 4800 is saved as
            // 4. Unlisted rates fall back to 3, the same 2400 choice that getCL makes.
            switch (iBaudrate)
            {
                case 300:
                    iSaveBaudrate = 0;
                    break;
                case 600:
                    iSaveBaudrate = 1;
                    break;
                case 1200:
                    iSaveBaudrate = 2;
                    break;
                case 2400:
                    iSaveBaudrate = 3;
                    break;
                case 4800:
                    iSaveBaudrate = 4;
                    break;
                case 9600:
                    iSaveBaudrate = 5;
                    break;
                default:
                    iSaveBaudrate = 3;
                    break;
            }
            // The parameter is saved whether or not a module matched above.
            Parameter.IBaudrate = iSaveBaudrate;
            Parameter.save();
        }
    }
}
