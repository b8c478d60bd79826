/*
 * Builds the telegram that gives a device a new primary address. The get methods supply fixed
 * header values, getDaten supplies the chosen address, setData reads the device reply, and
 * handleAck updates the stored module list and the main form to the new address. XnewPrimAddr sets
 * the address, and Xmain must be set before handleAck runs, because handleAck reads the current
 * address mode and address through it.
 */
using System;
using MBUS_Param.GUI;
using System.Collections.Generic;
using Syrevo.Logik.AutomaticReadout;

namespace MBUS_Param.Logik
{
    class NewPrimAddr : ITelegram
    {
        private int iNewPrimAddr;

		private XMain xmain;
		public int INewPrimAddr {
			get { return iNewPrimAddr; }
			set { iNewPrimAddr = value; }
		}

		public XMain Xmain {
			get { return xmain; }
			set { xmain = value; }
		}

		public char getVIF() {
			char cVIF = (char) 0x7A;
			return cVIF;
		}

		public char getVIFE() {
			return (char) 0x00;
		}

		public string getDaten() {
			char cDaten = (char) iNewPrimAddr;
			return "" + cDaten;
		}

		public char getCL() {
			char cCL = (char) 0x51;
			return cCL;
		}

		public char getDIF() {
			char cDif = (char) 0x01;
			return cDif;
		}

		public int getReveicedCase() {
			return 3;
		}
			
		public bool isLongTelegram() {
			return true;
		}

		public string[][] setData(string sData) {
			string[][] tabelle = new string[1][];
			tabelle[0] = new string[4];

			// Only the character at index 6 of the reply is checked, so a reply shorter than seven
			// characters throws. The result is one row of four cells with only the first filled.
			if ((int) sData[6] == 0xB5) {
				tabelle[0][0] = Language.getText (131);
			} else {
				tabelle[0][0] = Language.getText (132);
			}

			return tabelle;
		}

		public void handleAck() {
			AddrTypeEnum iAddrType;
			// 300 lies outside 0 to 250, so the address of the type not in use never matches a
			// module.
			int iOldPrimAddr = 300;
			int iOldSekAddr = 300;

			iAddrType = (AddrTypeEnum) xmain.Invoke(xmain.m_DelegateGetAddrMode);
			if (iAddrType == AddrTypeEnum.PRIMAR) {
				iOldPrimAddr = int.Parse((String) xmain.Invoke(xmain.m_DelegateGetPrimAddr));
			} else {
				iOldSekAddr = int.Parse((String) xmain.Invoke(xmain.m_DelegateGetSekAddr));
			}

            Syrevo.Logik.AutomaticReadout.AutoReadout impl = new Syrevo.Logik.AutomaticReadout.AutoReadout(null);
            List<Module> mm = impl.getModules();
            // Only the first module whose old address matches is changed and saved; in both modes
            // it is the module's primary address that gets the new value.
            for (int i = 0; i < mm.Count; i++)
            {
                Module tempModule = mm[i];
                if (iAddrType == AddrTypeEnum.PRIMAR && int.Parse(tempModule.primAddr) == iOldPrimAddr)
                {
                    tempModule.primAddr = Parse.convertToPrimString((char) this.INewPrimAddr); //Convert
                    impl.saveModules();
                    break;
                }
                if (iAddrType == AddrTypeEnum.SEKUNDAR && int.Parse(tempModule.sekAddr) == iOldSekAddr)
                {
                    tempModule.primAddr = Parse.convertToPrimString((char)this.INewPrimAddr); //Convert
                    impl.saveModules();
                    break;
                }
            }

			// Finally the main form's primary address is replaced with the new one, formatted by
			// Parse.convertToPrimString, with both calls run on the form's thread.
			xmain.Invoke (xmain.m_DelegateRemovePrimAddr);
			xmain.Invoke (xmain.m_DelegateAddPrimAddr, Parse.convertToPrimString((char) this.INewPrimAddr));
		}
    }
}
