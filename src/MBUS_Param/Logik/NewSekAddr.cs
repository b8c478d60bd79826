/*
 * Describes the telegram that writes a new secondary address to a meter and updates the stored
 * module list once the meter acknowledges it. The get methods supply fixed header characters, and
 * getDaten() turns ISekAddr into four data bytes. handleAck() then asks XMain through Invoke which
 * module is addressed, saves the new address into the matching module from AutoReadout, and
 * refreshes XMain's secondary address list. The form sets ISekAddr before sending, and Xmain must
 * be set before handleAck() runs.
 */
using System;
using System.Collections.Generic;
using MBUS_Param.GUI;
using Syrevo.Logik.AutomaticReadout;

namespace MBUS_Param.Logik {
    public class NewSekAddr : ITelegram {

        /// <summary>
        /// Decimal address whose digits are sent as packed pairs; the form only stores values up to
        /// 99999999 here.
        /// </summary>
        private int iSekAddr;
        private XMain xmain;

        public int ISekAddr
        {
            get { return iSekAddr; }
            set { iSekAddr = value; }
        }

        public XMain Xmain
        {
            get { return xmain; }
            set { xmain = value; }
        }
        #region ITelegram Members

        public char getVIF() {
            return 'y';
        }

        public char getVIFE() {
            return '\0';
        }

        /// <summary>
        /// Reads the decimal digits two at a time from the right and parses each pair as hex, so
        /// every byte carries two decimal digits, least significant pair first; a leading odd digit
        /// forms its own byte, and missing bytes are '\0'. Example: 12345678 gives 0x78, 0x56,
        /// 0x34, 0x12, while 42 gives 0x42 followed by three zero chars. The result is always four
        /// chars.
        /// </summary>
        public string getDaten() {
            String sDaten = this.iSekAddr.ToString();
            char a, b, c, d;

            if (sDaten.Length == 0) {
                d = c = b = a = '\0';
            } else if (sDaten.Length == 1) {
                a = (char)int.Parse(sDaten.Substring(0, 1), System.Globalization.NumberStyles.HexNumber);
                d = c = b = '\0';
            } else if (sDaten.Length == 2) {
                a = (char)int.Parse(sDaten.Substring(0, 2), System.Globalization.NumberStyles.HexNumber);
                d = c = b = '\0';
            } else if (sDaten.Length == 3) {
                a = (char)int.Parse(sDaten.Substring(1, 2), System.Globalization.NumberStyles.HexNumber);
                b = (char)int.Parse(sDaten.Substring(0, 1), System.Globalization.NumberStyles.HexNumber);
                d = c = '\0';
            } else if (sDaten.Length == 4) {
                a = (char)int.Parse(sDaten.Substring(2, 2), System.Globalization.NumberStyles.HexNumber);
                b = (char)int.Parse(sDaten.Substring(0, 2), System.Globalization.NumberStyles.HexNumber);
                d = c = '\0';
            } else if (sDaten.Length == 5) {
                a = (char)int.Parse(sDaten.Substring(3, 2), System.Globalization.NumberStyles.HexNumber);
                b = (char)int.Parse(sDaten.Substring(1, 2), System.Globalization.NumberStyles.HexNumber);
                c = (char)int.Parse(sDaten.Substring(0, 1), System.Globalization.NumberStyles.HexNumber);
                d = '\0';
            } else if (sDaten.Length == 6) {
                a = (char)int.Parse(sDaten.Substring(4, 2), System.Globalization.NumberStyles.HexNumber);
                b = (char)int.Parse(sDaten.Substring(2, 2), System.Globalization.NumberStyles.HexNumber);
                c = (char)int.Parse(sDaten.Substring(0, 2), System.Globalization.NumberStyles.HexNumber);
                d = '\0';
            } else if (sDaten.Length == 7) {
                a = (char)int.Parse(sDaten.Substring(5, 2), System.Globalization.NumberStyles.HexNumber);
                b = (char)int.Parse(sDaten.Substring(3, 2), System.Globalization.NumberStyles.HexNumber);
                c = (char)int.Parse(sDaten.Substring(1, 2), System.Globalization.NumberStyles.HexNumber);
                d = (char)int.Parse(sDaten.Substring(0, 1), System.Globalization.NumberStyles.HexNumber);
            } else {
                a = (char)int.Parse(sDaten.Substring(6, 2), System.Globalization.NumberStyles.HexNumber);
                b = (char)int.Parse(sDaten.Substring(4, 2), System.Globalization.NumberStyles.HexNumber);
                c = (char)int.Parse(sDaten.Substring(2, 2), System.Globalization.NumberStyles.HexNumber);
                d = (char)int.Parse(sDaten.Substring(0, 2), System.Globalization.NumberStyles.HexNumber);
            }
            // Concatenating the chars onto "" builds a string rather than adding their codes.
            sDaten = "" + a + b + c + d;
            return sDaten;
        }

        public char getCL() {
            return 'Q';
        }

        public char getDIF() {
            return (char)12;
        }

        public int getReveicedCase() {
            return 0;
        }



        public bool isLongTelegram() {
            return true;
        }

        /// <summary>
        /// Ignores the reply and returns a one-element array whose entry is null.
        /// </summary>
        public string[][] setData(string sData) {
            return new string[1][];
        }

        public void handleAck()
        {
            // convert the new Secondary Address to string
            String hexSecAddr = this.ISekAddr.ToString();          

            // add "0" padding, because we always need 8 digits
            while (hexSecAddr.Length < 8)
            {
                hexSecAddr = "0" + hexSecAddr;
            }

            // get the Module that got this change
            AddrTypeEnum addrMode;
            // Only the address for the active mode is read and compared; the other keeps 300.
            int primAddr = 300, sekAddr = 300;

            // XMain's values are read through Invoke, which runs each delegate on the thread that
            // owns XMain's window and returns its result as object.
            addrMode = (AddrTypeEnum)xmain.Invoke(xmain.m_DelegateGetAddrMode);
            if (addrMode == AddrTypeEnum.PRIMAR)
            {
                primAddr = int.Parse((string)xmain.Invoke(xmain.m_DelegateGetPrimAddr));
            }
            else
            {
                sekAddr = int.Parse((string)xmain.Invoke(xmain.m_DelegateGetSekAddr));
            }

            AutoReadout autoSaver = new AutoReadout(null);
            List<Module> modList = autoSaver.getModules();

            // search the Sec Addr of that Module and save the change
            for (int i = 0; i < modList.Count; i++)
            {
                Module mod = modList[i];

                // Addresses are compared as integers, so stored text with leading zeros still
                // matches; for example, "005" equals 5. The first match gets the padded new
                // address, the list is saved and the search stops. Without a match nothing is
                // saved.
                if (addrMode == AddrTypeEnum.PRIMAR)
                {
                    if (int.Parse(mod.primAddr) == primAddr)
                    {
                        mod.sekAddr = hexSecAddr;
                        autoSaver.saveModules();
                        break;
                    }
                }
                else if (addrMode == AddrTypeEnum.SEKUNDAR)
                {
                    if (int.Parse(mod.sekAddr) == sekAddr)
                    {
                        mod.sekAddr = hexSecAddr;
                        autoSaver.saveModules();
                        break;
                    }
                }
            }

            // Replaces the secondary address shown in XMain with the new padded one; this runs
            // whether or not a module was found.
            xmain.Invoke(xmain.m_DelegateRemoveSekAddr);
            xmain.Invoke(xmain.m_DelegateAddSekAddr, new object[] { hexSecAddr });
        }
        #endregion
    }
}
