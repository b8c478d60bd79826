/*
 * Drives M-Bus communication over a serial port: it builds frames from the registered ITelegram
 * view, sends them through MBusCom and waits while MBusCom hands each received chunk back through
 * setReceivedData. That callback adds to sReceived according to iReceiveCase and sets
 * bReadOutfinish, and checkTimeout polls that flag on the sending thread, so the two threads share
 * these fields. readout runs on the caller's thread, senden runs the same sequence on a background
 * thread, and search probes primary addresses or walks secondary addresses on its own thread,
 * sending results to XSearch and XMain through Invoke delegates. The static bfertig flag lets only
 * one send run at a time, and xsend must be registered before readout or senden is used.
 */
using System;
using System.IO;
using System.Windows.Forms;
using System.Threading;
using MBUS_Param.GUI;
using Syrevo.Logik.AutomaticReadout;

namespace MBUS_Param.Logik
{
    public class Telegram
    {
		/// <summary>
		/// The primary or secondary address of the current send, taken from whichever argument was
		/// given; a null secondary address means primary addressing.
		/// </summary>
		private string addrString = String.Empty;

		/// <summary>
		/// Timeouts are counted in 10 ms ticks: 320 gives about 3.2 s of silence in checkTimeout,
		/// and iTimeoutSearch's 100 gives about 1 s per search probe.
		/// </summary>
		private int iTimeout = 320;
		private int iTimeoutSearch = 100;
		/// <summary>
		/// True while no transfer runs. Being static, it is shared by every Telegram instance; it
		/// is cleared when a transfer starts and set again when it ends or fails.
		/// </summary>
		private static bool bfertig = true;

		public bool Bfertig {
			get { return bfertig; }
		}

		/// <summary>
		/// The view whose ITelegram answers decide long or short frame, the data fields, and the
		/// receive case.
		/// </summary>
		private ITelegram actualClass;
		private MBusCom mcom;
		private XMain xmain;
		private Automatic automatic;
		private XSend xsend;
		private XSearch xsearch;
		private XReadOutData xReadOutData;
		private String sDaten;
		private Thread tSenden;
		private Thread tSearch;
		/// <summary>
		/// Reply buffer, written by setReceivedData on the MBusCom thread and read by the thread
		/// that sent the frame.
		/// </summary>
		private String sReceived;
		private bool bReadOutfinish;
		/// <summary>
		/// Chooses how setReceivedData treats incoming chunks: 0 collects until an 0xE5 chunk, 1
		/// keeps only the last chunk, 2 and 4 collect until the long-frame length is reached, and 3
		/// and 5 accept either an 0xE5 ack or a long frame.
		/// </summary>
		private int iReceiveCase;
		/// <summary>
		/// The L field of the long frame being received; 0 means not yet known.
		/// </summary>
		private int iTelegramLength = 0;
		/// <summary>
		/// Set on every received chunk so that checkTimeout and selectSekAddr can tell silence from
		/// activity.
		/// </summary>
		private bool bReceivedChar = false;

		/// <summary>
		/// 'ÿ' is char 0xFF; these four bytes are appended unchanged to every secondary selection
		/// frame and added to its checksum.
		/// </summary>
		private char cHerstellercode1 = 'ÿ';
		private char cHerstellercode2 = 'ÿ';
		private char cVersion = 'ÿ';
		private char cMedium = 'ÿ';

		private AddrTypeEnum addrType;

        /// <summary>
        /// MBusCom gets a reference back to this object so it can deliver received data through
        /// setReceivedData.
        /// </summary>
        public Telegram() {
			mcom = new MBusCom();
			mcom.setTelegram(this);
		}

		/// <summary>
		/// Replacing the view aborts a running send thread and sets the busy flag again, so the new
		/// view can send at once.
		/// </summary>
		public void register(ITelegram actualClass) {
			this.actualClass = actualClass;
			if (tSenden != null && tSenden.IsAlive) {
				tSenden.Abort();
				bfertig = true;
			}
		}

		public void registerXMain(XMain xmain) {
			this.xmain = xmain;
		}

		public void registerAutomatic(Automatic automtic) {
			this.automatic = automtic;
		}

		public void registerXSenden(XSend xsend) {
			this.xsend = xsend;
		}

		public void registerXReadOut(XReadOutData xRead) {
			this.xReadOutData = xRead;
		}

		public void registerXSearch(XSearch xsearch) {
			this.xsearch = xsearch;
		}

		/// <summary>
		/// Synchronous send on the caller's thread. It always uses a new ReadOut as the view, so
		/// the frame comes from ReadOut. It returns true and passes sReceived to callback only when
		/// a reply ends before the timeout; while busy it shows text 54 and returns false.
		/// </summary>
		public bool readout(String sPrimAddr, String sSekAddr, int baudrate, AutoReadout callback) {
			actualClass = new ReadOut();
			bool b = false;
			sDaten = createSendString(sPrimAddr, sSekAddr);
			xsend.Invoke(xsend.m_DelegateClear);
			if (sSekAddr == null) {
				addrType = AddrTypeEnum.PRIMAR;
				addrString = sPrimAddr;
			} else {
				addrType = AddrTypeEnum.SEKUNDAR;
				addrString = sSekAddr;
			}

			if (bfertig) {
				bfertig = false;

				try {
					mcom.openCom(Parameter.SComPort, baudrate);
					// With secondary addressing a short frame goes to address 0xFD, so the device
					// must be selected first; a long frame carries the secondary address itself.
					if (addrType == AddrTypeEnum.SEKUNDAR && !actualClass.isLongTelegram()) {
						selectSekAddr(addrString, false);
						xsend.Invoke(xsend.m_DelegateClear);
					}
					// The view's receive case replaces the case 3 that selectSekAddr left behind,
					// and the buffer and length are reset so the reply is not mixed with the
					// selection answer.
					iReceiveCase = actualClass.getReveicedCase();
					sReceived = "";
					iTelegramLength = 0;
					bReadOutfinish = false;

					while (xsend == null) {
						Thread.Sleep(20);
					}

					mcom.sendData(sDaten);
					Thread.Sleep(10);
					xsend.Invoke(xsend.m_DelegateSetSendData, new object[] { Parse.convertToHexStringWithSpace(sDaten) });
					if (checkTimeout()) {
						xsend.Invoke(xsend.m_DelegateSetReceivedData, new object[] { " ->Timeout" });
						b =  false;
					} else {
						callback.setReadoutData(sReceived);
						b = true;
					}
				} catch(ThreadAbortException) {

				} catch (Exception ex) {
					bfertig = true;
					MessageBox.Show(ex.Message);
				} finally {
					// Closing the port and freeing the flag here also covers the swallowed
					// ThreadAbortException.
					mcom.closeCom();
					bfertig = true;
				}

			} else {
				if (xsend != null && xReadOutData != null && xReadOutData.Visible) {
					xsend.Invoke(xsend.m_DelegateSetVisibleSend, new object[] { false });
				}
				MessageBox.Show(Language.getText(54));
			}
			return b;
		}

        /// <summary>
        /// The frame and address type are set on the caller's thread with the registered view; only
        /// the transfer runs on the background thread.
        /// </summary>
        public void senden(String sPrimAddr, String sSekAddr) {
			sDaten = createSendString(sPrimAddr, sSekAddr);
			if (sSekAddr == null) {
				addrType = AddrTypeEnum.PRIMAR;
				addrString = sPrimAddr;
			} else {
				addrType = AddrTypeEnum.SEKUNDAR;
				addrString = sSekAddr;
			}

			tSenden = new Thread(tSendenRun);
			tSenden.IsBackground = true;
			tSenden.Start();
        }

		/// <summary>
		/// Same sequence as readout, but a successful reply goes to setReadOutData and may drive
		/// the next automatic step. After a ThreadAbortException bfertig stays false here; register
		/// resets it after its Abort call.
		/// </summary>
		public void tSendenRun() {
			try {
				if (bfertig) {
					bfertig = false;

					try {
						mcom.openCom(Parameter.SComPort, getBaudrate(Parameter.IBaudrate));
						if (addrType == AddrTypeEnum.SEKUNDAR && !actualClass.isLongTelegram()) {
							selectSekAddr(addrString, false);
							xsend.Invoke(xsend.m_DelegateClear);
						}
						iReceiveCase = actualClass.getReveicedCase();
						sReceived = "";
						iTelegramLength = 0;
						bReadOutfinish = false;

						while (xsend == null) {
							Thread.Sleep(20);
						}

						mcom.sendData(sDaten);
						Thread.Sleep(10);
						xsend.Invoke(xsend.m_DelegateSetSendData, new object[] { Parse.convertToHexStringWithSpace(sDaten) });

						if (checkTimeout()) {
							xsend.Invoke(xsend.m_DelegateSetReceivedData, new object[] { " ->Timeout" });
						} else {
							setReadOutData();
							// In automatic mode the port is closed, then 17 one-second waits each
							// refresh the table with automatic.wait() before the UI is reset.
							if (automatic != null && automatic.hasNext()) {
								mcom.closeCom();
								bfertig = false;	//damit das nächste Telegramm gesendet werden kann
								for (int i = 0; i < 17; i++) {
									Thread.Sleep(1000);
									xReadOutData.Invoke(xReadOutData.m_DelegateSetTable, new object[] { automatic.wait() });
								}
								xsend.Invoke(xsend.m_DelegateClear);
								xsend.Invoke(xsend.m_DelegateSetVisibleSend, new object[] { true });
								xReadOutData.Invoke(xReadOutData.m_DelegateVisibleRead, new object[] { false });
								// The flag is set to true before automatic.next(), so a send
								// started from there is not turned away by the check at the top of
								// this method.
								bfertig = true;
								automatic.next();
							}
						}
						bfertig = true;
					} catch (IOException) {
						bfertig = true;
						// Port errors show text 75 instead of the exception message.
						MessageBox.Show(Language.getText(75));
					} catch (ThreadAbortException) {
					} catch (Exception ex) {
						bfertig = true;
						MessageBox.Show(ex.Message);
					} finally {
						mcom.closeCom();
					}
				} else {
					if (xsend != null && xReadOutData != null && xReadOutData.Visible) {
						xsend.Invoke(xsend.m_DelegateSetVisibleSend, new object[] {false});
					}
					MessageBox.Show(Language.getText(54));
				}
			} catch (ThreadAbortException) {
			}
		}

		/// <summary>
		/// Waits one second, then for receive case 0 only acknowledges through handleAck and shows
		/// text 122; otherwise it fills the read table from actualClass.setData. If parsing throws,
		/// the table is hidden and text 73 is shown.
		/// </summary>
		private void setReadOutData() {
			Thread.Sleep(1000);

			if (iReceiveCase == 0) {
				actualClass.handleAck();
				xsend.Invoke(xsend.m_DelegateSetReceivedData, new Object[] { Language.getText(122) });
				return;
			}

			xReadOutData.Invoke(xReadOutData.m_DelegateVisibleRead, new object[] { true });
			try {
				xReadOutData.Invoke(xReadOutData.m_DelegateSetTable, new object[] { actualClass.setData(sReceived) });
			} catch (Exception) {
				xReadOutData.Invoke(xReadOutData.m_DelegateVisibleRead, new object[] { false });
				bfertig = true;
				MessageBox.Show(Language.getText(73));
			}
		}

		/// <summary>
		/// A running search is aborted first. The flag is passed boxed: true scans primary
		/// addresses, false walks secondary addresses. Unlike tSenden, this thread is not marked as
		/// background.
		/// </summary>
		public void search(bool bAddrType) {
			if (tSearch != null && tSearch.IsAlive) {
				try {
					tSearch.Abort();
				} catch (ThreadAbortException) {

				}
			}
			tSearch = new Thread(tsearchRun);
			tSearch.Start(bAddrType);
		}

		public void tsearchRun(Object bAddrType) {
			try {
				mcom.openCom(Parameter.SComPort, getBaudrate(Parameter.IBaudrate));
				xsearch.Invoke(xsearch.m_DelegateClearTable);

				if ((bool)bAddrType) {
					char a1 = (char)0x10;
					char a3 = (char)0x40;
					char a5 = (char)0x16;
					// Primary addresses 0-244 are probed with a SND_NKE short frame (C 0x40). The
					// checksum is the low byte of adr + 0x40. Any answer within iTimeoutSearch × 10
					// ms counts as a device.
					for (char adr = (char)0; adr < 245; adr++) {
						sDaten = "";
						// For address 5 the frame is 10 40 05 45 16; for address 200 the checksum
						// wraps to 0x08.
						sDaten = sDaten + a1 + a3 + adr + (char)((adr + 64) % 256) + a5;
						xsearch.Invoke(xsearch.m_DelegateSetReceivedData, new object[] { Language.getText(70) });
						// Case 1 stores each chunk whole, and sReceived is set to null first, so
						// any non-null value means this address answered.
						iReceiveCase = 1;
						iTelegramLength = 0;
						sReceived = null;
						mcom.sendData(sDaten);
						xsearch.Invoke(xsearch.m_DelegateSetAddr, new object[] { "" + (int)adr });
						xsearch.Invoke(xsearch.m_DelegateSetSendData, new object[] { Parse.convertToHexStringWithSpace(sDaten) });
						Console.WriteLine("Search Unit: " + (int)adr);
						for (int j = 0; j < iTimeoutSearch; j++) {
							if (sReceived != null) {
								Console.WriteLine("Found Unit: " + (int)adr);
								foundUnit(true, (int)adr, sReceived);
								sReceived = null;
								break;
							} else {
								Thread.Sleep(10);
							}
						}
						// The 200 ms pause runs after every address, answered or not.
						Thread.Sleep(200);
					}
				} else {
					// An empty known suffix makes the first probes FFFFFFF0 through FFFFFFF9.
					searchSekAddr("");
				}
				// The port is closed only on normal completion; after an abort it is left as the
				// comment below explains.
				mcom.closeCom();
			} catch(ThreadAbortException) {
				//Abbruch durch search() (braucht den Port weiter) oder close() (schliesst ihn)
			} catch(Exception ex) {
				mcom.closeCom();
				MessageBox.Show(ex.Message);
			}
        }

		/// <summary>
		/// Acts only on a reply starting with 0xE5. It then reads the full data frame, from the
		/// primary address or from 0xFD for the device that was just selected. Only if
		/// MBusStringParser accepts it does it add a five-column row and add both addresses to
		/// XMain. A timeout gives the string " -&gt;Timeout" to the parser.
		/// </summary>
		private void foundUnit(bool bType, int iAddr, string sData) {
			sReceived = "";
			if (sData[0] == (char)0xe5) {
				string sReadOut;
				if (bType) {
					sReadOut = readOutPrimAddr(iAddr);
				} else {
					sReadOut = readOutSekAddr();
				}
				MBusStringParser p = new MBusStringParser();

				if (p.ParseString(sReadOut)) {
					string [] sArray = new string[5];
					sArray[0] = Parse.convertToPrimString((char)p.PrimarAddr);
					sArray[1] = Parse.convertToSekString(p.SekundarAddr);
					sArray[2] = p.HerstellerKennung;
					sArray[3] = string.Empty + p.FirmwareVersion;
					// Medium names sit in the language table from index 80 upward, offset by the
					// parsed medium value.
					sArray[4] = Language.getText(80 + p.Medium);
					xsearch.Invoke(xsearch.m_DelegateSetTable, new object[] { sArray });
					xmain.Invoke(xmain.m_DelegateAddPrimAddr, new object[] { Parse.convertToPrimString((char)p.PrimarAddr) });
					xmain.Invoke(xmain.m_DelegateAddSekAddr, new object[] { Parse.convertToSekString(p.SekundarAddr) });
				}
			}
		}

		/// <summary>
		/// Runs on the MBusCom thread for each received chunk. Any exception is swallowed, so an
		/// empty chunk, whose sData[0] throws, only leaves its append behind.
		/// </summary>
		public void setReceivedData(String sData) {
			try {
				bReceivedChar = true;
				switch (iReceiveCase) {
					//Daten auslesen.
					case 0:
						sReceived = sReceived + sData;
						if (xsend != null) {
							xsend.Invoke(xsend.m_DelegateSetReceivedData, new object[] { Parse.convertToHexStringWithSpace(sData) });
						}
						if (sData[0] == (char)0xe5) {
							bReadOutfinish = true;							
						}
					break;

					// Search Primaradresse.
					case 1:
					if (xsearch != null) {
						xsearch.Invoke(xsearch.m_DelegateSetReceivedData, new object[] { Parse.convertToHexStringWithSpace(sData) });
                    }
					sReceived = sData;
					break;

					// Sekundäradresse.
					case 2:
						// The whole buffer is shown, and completion is decided by length in
						// checkTelegramm.
						sReceived = sReceived + sData;
						if (xsearch != null) {
							xsearch.Invoke(xsearch.m_DelegateSetReceivedData, new object[] { Parse.convertToHexStringWithSpace(sReceived) });
						}
						checkTelegramm(sData);
					break;

					//kurzes Telegramm
					case 3:
						// A single 0xE5 ends the reply and switches to case 0, so later chunks,
						// such as further answers after a selection, are still appended.
						sReceived = sReceived + sData;
						if (xsend != null) {
							xsend.Invoke(xsend.m_DelegateSetReceivedData, new object[] { Parse.convertToHexStringWithSpace(sData) });
						}
						if (sData[0] == (char)0xe5) {
							bReadOutfinish = true;
							iReceiveCase = 0;
						} else {
							checkTelegramm(sData);
						}
					break;

					//lange Telegramm
					case 4:
						sReceived = sReceived + sData;
						if (xsend != null) {
							xsend.Invoke(xsend.m_DelegateSetReceivedData, new object[] { Parse.convertToHexStringWithSpace(sData) });
						}
						checkTelegramm(sData);
					break;

					//Baudrate Umstellung
					case 5:
						// Like case 3, but it stays in case 5 after an 0xE5.
						sReceived = sReceived + sData;
						if (xsend != null) {
							xsend.Invoke(xsend.m_DelegateSetReceivedData, new object[] { Parse.convertToHexStringWithSpace(sData) });
                        }
                        if (sData[0] == (char)0xe5) {
                            bReadOutfinish = true;
                            iReceiveCase = 5;
                        } else {
                            checkTelegramm(sData);
                        }
						break;
				}
			} catch (Exception ) {
			}
		}

		/// <summary>
		/// Once three characters have arrived, a buffer starting with 0x68 and two equal L bytes
		/// gives the length. The reply is complete at L + 6 characters (68 L L 68, L bytes,
		/// checksum, 16); for L = 3 that is 9. A bad start only logs through abortTelegram and
		/// keeps the length at 0, so checkTimeout ends the wait.
		/// </summary>
		private void checkTelegramm(string sData) {
			if (iTelegramLength == 0 && sReceived.Length > 2) {
				if (sReceived[0] == (char)0x68) {
					if (sReceived[1] == sReceived[2]) {
						iTelegramLength = sReceived[1];
					} else {
						abortTelegram(Language.getText(52));
					}
				} else {
					abortTelegram(Language.getText(52));
				}
			}
			if(iTelegramLength != 0 && sReceived != null && sReceived.Length > (iTelegramLength + 5)) {
				bReadOutfinish = true;
			}
		}

		/// <summary>
		/// REQ_UD2 (C 0x7B) to a primary address, with the low byte of 0x7B + address as checksum.
		/// For example, address 1 gives 0x7C and address 200 gives 0x43.
		/// </summary>
		private string readOutPrimAddr(int iPrimAddr) {
			sDaten = "" + (char)0x10;
			sDaten = sDaten + (char)0x7b;
			sDaten = sDaten + (char)iPrimAddr;
			sDaten = sDaten + (char)((0x7b + iPrimAddr) % 256);
			sDaten = sDaten + (char)0x16;
			bReadOutfinish = false;
			// The short pause comes before the switch to case 2 and the buffer reset, so late
			// bytes of the previous answer are not counted.
			Thread.Sleep(50);
			iReceiveCase = 2;
			sReceived = "";
			mcom.sendData(sDaten);
			xsearch.Invoke(xsearch.m_DelegateSetSendData, new object[] { Parse.convertToHexStringWithSpace(sDaten) });
			if (checkTimeout()) {
				return " ->Timeout";
			} else {
				return sReceived;
			}
		}

		/// <summary>
		/// REQ_UD2 to address 0xFD, which reaches the device chosen by the last selectSekAddr; the
		/// checksum 0x7B + 0xFD = 0x178 gives 0x78.
		/// </summary>
		private String readOutSekAddr() {
			sDaten = "" + (char)0x10;
			sDaten = sDaten + (char)0x7b;
			sDaten = sDaten + (char)0xfd;
			sDaten = sDaten + (char)0x78;
			sDaten = sDaten + (char)0x16;
			iReceiveCase = 2;
			sReceived = "";
			iTelegramLength = 0;
			bReadOutfinish = false;
			mcom.sendData(sDaten);
			Console.WriteLine("Sek Readout Data send");
			xsearch.Invoke(xsearch.m_DelegateSetSendData, new object[] { Parse.convertToHexStringWithSpace(sDaten) });
			if (checkTimeout()) {
				return " ->Timeout";
			} else {
				return sReceived;
			}
		}

		/// <summary>
		/// Builds either a long frame, 68 L L 68 73 A CI, an optional 8-byte secondary id, DIF VIF
		/// [VIFE], data, checksum, 16, or a short frame, 10 C A checksum 16. The checksum is the
		/// low byte of the sum of all bytes after the second 0x68.
		/// </summary>
		private string createSendString(String sPrimAddr, String sSekAddr) {
			String sSend = "";
			int iPruefsumme = 0;

			if (actualClass.isLongTelegram()) {
				char a1 = (char)0x68;
				char a2 = (char)0x00;
				char a3 = (char)0x73;
				char a4 = (char)0x00;
				char a7 = (char)0x16;


				char iVIF = (char)0x00;
				String sData = null;
				char cCL = (char)0x00;
				char iDIF = (char)0x00;
				char iVIFE = (char)0x00;

				if (actualClass != null) {
					iVIF = actualClass.getVIF();
					sData = actualClass.getDaten();
					cCL = actualClass.getCL();
					iDIF = actualClass.getDIF();
					iVIFE = actualClass.getVIFE();
				} else {
					throw new Exception("keine XView ausgewählt");
				}

				if (sSekAddr == null) {
					// The primary address is a decimal string; with two data bytes and non-zero
					// DIF and VIF, L = 5 + 2 = 7, counting C, A, CI, DIF, VIF and the data.
					a4 = (char)int.Parse(sPrimAddr);
					if (sData.Length == 0) {
						sData = null;
						a2 = (char)0x03;
					} else {
						a2 = (char)(5 + sData.Length);
						if (iVIF == (char)0x00) {
							a2 = (char)(a2 - 1);
						}
						if (iDIF == (char)0x00) {
							a2 = (char)(a2 - 1);
						}
					}
					if (iVIFE != (char)0x00) {
						a2++;
					}
				} else {
					// The secondary base of 13 counts C, A, CI, the 8 id bytes, DIF and VIF.
					a4 = (char)0xfd;
					if (sData.Length == 0) {
						a2 = (char)0x0b;
					} else {
						a2 = (char)(13 + sData.Length);
						if (iVIF == (char)0x00) {
							a2 = (char)(a2 - 1);
						}
						if (iDIF == (char)0x00) {
							a2 = (char)(a2 - 1);
						}
						if (iVIFE != (char)0x00) {
							a2++;
						}
					}
				}
				sSend = "" + a1 + a2 + a2 + a1 + a3 + a4 + cCL;
				iPruefsumme = a3 + a4 + cCL;

				if (sSekAddr != null) {
					// sSekAddr holds 8 hex digits sent lowest pair first: "12345678" goes out as
					// 78 56 34 12.
					int a5 = int.Parse(sSekAddr.Substring(6, 2), System.Globalization.NumberStyles.HexNumber);
					sSend = sSend + (char)a5;
					iPruefsumme = iPruefsumme + a5;
					a5 = int.Parse(sSekAddr.Substring(4, 2), System.Globalization.NumberStyles.HexNumber);
					sSend = sSend + (char)a5;
					iPruefsumme = iPruefsumme + a5;
					a5 = int.Parse(sSekAddr.Substring(2, 2), System.Globalization.NumberStyles.HexNumber);
					sSend = sSend + (char)a5;
					iPruefsumme = iPruefsumme + a5;
					a5 = int.Parse(sSekAddr.Substring(0, 2), System.Globalization.NumberStyles.HexNumber);
					sSend = sSend + (char)a5;
					iPruefsumme = iPruefsumme + a5;

					sSend = sSend + cHerstellercode1 + cHerstellercode2;
					iPruefsumme = iPruefsumme + cHerstellercode1 + cHerstellercode2;

					sSend = sSend + cVersion;
					iPruefsumme = iPruefsumme + cVersion;

					sSend = sSend + cMedium;
					iPruefsumme = iPruefsumme + cMedium;
				}

				if (iDIF != (char)0x00) {
					sSend = sSend + iDIF;
					sSend = sSend + iVIF;
					if (iVIFE != (char)0) {
						sSend = sSend + iVIFE;
						iPruefsumme += iVIFE;
					}
					iPruefsumme = iPruefsumme + iDIF + iVIF;

				}
				if (sData != null) {
					sSend = sSend + sData;
					for (int i = 0; i < sData.Length; i++) {
						iPruefsumme = iPruefsumme + sData[i];
					}
				}

				char a8 = (char)(iPruefsumme % 256);
				sSend = sSend + a8 + a7;
			} else {
				// The C byte is the first character of the view's data. For example C 0x5B to
				// address 1 gives checksum 0x5C.
				char a1 = (char)0x10;
				char a2 = actualClass.getDaten()[0];
				char a4 = (char)0x16;
				
				char a3 = (char)0x00;
				if (sPrimAddr != null) {
					a3 = (char)int.Parse(sPrimAddr);
				} else {
					a3 = (char)0xfd;
				}
				sSend = "" + a1 + a2 + a3 + (char)((a2 + a3) % 256) + a4;
			}
			return sSend;
		}

		/// <summary>
		/// Only writes a console line; the receive goes on, and checkTimeout ends it.
		/// </summary>
		private void abortTelegram(string sText) {
			Console.WriteLine("Telegram falsch");
		}

		/// <summary>
		/// Indexes 0 to 9 map to 300 through 115200 baud; any other index falls back to 300.
		/// </summary>
		private int getBaudrate(int iBaudrateNr) {
			switch (iBaudrateNr) {
			case 0:
				return 300;
			case 1:
				return 600;
			case 2:
				return 1200;
			case 3:
				return 2400;
			case 4:
				return 4800;
			case 5:
				return 9600;
			case 6:
				return 19200;
			case 7:
				return 38400;
			case 8:
				return 57600;
			case 9:
				return 115200;
			default:
				return 300;
			}
		}

		/// <summary>
		/// Each step has its own try, so a thread that was never created, and so is null, does not
		/// stop the later steps.
		/// </summary>
		public void close() {
			try {
				tSenden.Abort();
			} catch (Exception) {
			}
			try {
				tSearch.Abort();
			} catch (Exception) {
			}
			try {
				mcom.closeCom();
			} catch (Exception) {
			}
		}

		/// <summary>
		/// Reads fixed offsets of a reply: byte 5 as the decimal primary address, bytes 10 down to
		/// 7 as the hex secondary address, bytes 11 and 12 as a manufacturer code, 13 as the
		/// version and 14 as the medium. On error it shows a message and returns the array as
		/// filled so far.
		/// </summary>
		private string[] analyseTelegramReadOut(string sTelegram) {
			String [] sArray = new string[5];
			string s;
			int i;
			try {
				// A byte value of 7 gives "007".
				s = "" + (int)sTelegram[5];
				if (s.Length == 0) {
					sArray[0] = "000";
				} else if (s.Length == 1) {
					sArray[0] = "00" + s;
				} else if (s.Length == 2) {
					sArray[0] = "0" + s;
				} else {
					sArray[0] = s;
				}
				i = (int)sTelegram[10];
				s = i.ToString("X");
				if (s.Length == 1) {
					sArray[1] = "0" + s;
				} else {
					sArray[1] = s;
				}
				i = (int)sTelegram[9];
				s = i.ToString("X");
				if (s.Length == 1) {
					sArray[1] = sArray[1] + "0" + s;
				} else {
					sArray[1] = sArray[1] + s;
				}
				i = (int)sTelegram[8];
				s = i.ToString("X");
				if (s.Length == 1) {
					sArray[1] = sArray[1] + "0" + s;
				} else {
					sArray[1] = sArray[1] + s;
				}
				i = (int)sTelegram[7];
				s = i.ToString("X");
				if (s.Length == 1) {
					sArray[1] = sArray[1] + "0" + s;
				} else {
					sArray[1] = sArray[1] + s;
				}
				// Three 5-bit letters, each plus 64: 2148 = 2*1024 + 3*32 + 4 gives "BCD".
				i = sTelegram[11] + (sTelegram[12] * 256);
				sArray[2] = "" + (char)(i / 1024 + 64);
				sArray[2] = sArray[2] + (char)((i % 1024) / 32 + 64);
				sArray[2] = sArray[2] + (char)(((i % 1024) % 32) + 64);
				sArray[3] = "" + (int)sTelegram[13];
				sArray[4] = Language.getText(80 + sTelegram[14]);
				// A primary or secondary value that does not parse as an integer raises text 53
				// instead of adding to XMain.
				try {
					int.Parse(sArray[0]);
					int.Parse(sArray[1]);
					xmain.Invoke(xmain.m_DelegateAddPrimAddr, new object[] { sArray[0] });
					xmain.Invoke(xmain.m_DelegateAddSekAddr, new object[] { sArray[1] });
				} catch (Exception) {
					throw new Exception(Language.getText(53));
				}
			} catch (Exception ex) {
				MessageBox.Show("Fehler beim Analysieren: " + ex);
			}
			return sArray;
		}

		/// <summary>
		/// Waits 100 ms, then polls every 10 ms. Each received chunk resets the counter, so a
		/// timeout means iTimeout quiet ticks in a row (about 3.2 s), while bReadOutfinish ends the
		/// wait early.
		/// </summary>
		private bool checkTimeout() {
			int j = 0;
			Thread.Sleep(100);
			bReceivedChar = false;
			while (!bReadOutfinish && j < iTimeout) {
				Thread.Sleep(10);
				j++;
				if (bReceivedChar) {
					bReceivedChar = false;
					j = 0;
				}
			}
			if (j < iTimeout) {
				return false;
			} else {
				return true;
			}
		}

		/// <summary>
		/// Sends a selection frame whose L byte 0x0B counts C, A, CI and the 8 id bytes. It returns
		/// the reply byte when exactly one character arrived (for example 0xE5), 0x2C when the
		/// reply was longer, and 0x12C when nothing came; 0x12C is above any byte value.
		/// </summary>
		private int selectSekAddr(string sSekAddr, bool isSearch) {
			char a1 = (char)0x68;
			char a2 = (char)0x0b;
			char a3 = (char)0x0b;
			char a4 = (char)0x68;
			char a6 = (char)0x73;
			char a5 = (char)0xfd;
			char a7 = (char)0x52;	//Bereiche von Sekundäradressen verwenden
			char a8 = (char)0x16;
			int iaddr;
			string sSend;
			int iPruefsumme = 0;

			sSend = "" + a1 + a2 + a3 + a4 + a6 + a5 + a7;
			iPruefsumme = a6 + a5 + a7;

			iaddr = int.Parse(sSekAddr.Substring(6, 2), System.Globalization.NumberStyles.HexNumber);
			sSend = sSend + (char)iaddr;
			iPruefsumme = iPruefsumme + iaddr;
			iaddr = int.Parse(sSekAddr.Substring(4, 2), System.Globalization.NumberStyles.HexNumber);
			sSend = sSend + (char)iaddr;
			iPruefsumme = iPruefsumme + iaddr;
			iaddr = int.Parse(sSekAddr.Substring(2, 2), System.Globalization.NumberStyles.HexNumber);
			sSend = sSend + (char)iaddr;
			iPruefsumme = iPruefsumme + iaddr;
			iaddr = int.Parse(sSekAddr.Substring(0, 2), System.Globalization.NumberStyles.HexNumber);
			sSend = sSend + (char)iaddr;
			iPruefsumme = iPruefsumme + iaddr;

			sSend = sSend + cHerstellercode1 + cHerstellercode2;
			iPruefsumme = iPruefsumme + cHerstellercode1 + cHerstellercode2;

			sSend = sSend + cVersion;
			iPruefsumme = iPruefsumme + cVersion;

			sSend = sSend + cMedium;
			iPruefsumme = iPruefsumme + cMedium;

			// For "FFFFFFF0": 0x73 + 0xFD + 0x52 + 0xF0 + 7 × 0xFF = 2475, whose low byte is 0xAB.
			char a9 = (char)(iPruefsumme % 256);
			sSend = sSend + a9 + a8;
			bReceivedChar = false;
			iReceiveCase = 3;
			try {
				if (xsend != null && !isSearch) {
					xsend.Invoke(xsend.m_DelegateSetSendData, new object[] {Parse.convertToHexStringWithSpace(sSend)});
				}
				if (xsearch != null) {
					if (isSearch) {
						xsearch.Invoke(xsearch.m_DelegateSetSendData, new object[] { Parse.convertToHexStringWithSpace(sSend) });
					}
                }
			} catch (Exception) {
			}
			// clearCom runs before the send, so only answers to this selection reach the buffer.
			sReceived = "";
			mcom.clearCom();
			mcom.sendData(sSend);
			for (int i = 0; !bReceivedChar && i < iTimeoutSearch; i++) {
				Thread.Sleep(10);
			}
			// The extra 500 ms after the first character lets colliding answers arrive and
			// lengthen sReceived.
			Thread.Sleep(500);

			if (bReceivedChar) {
				if (sReceived.Length != 1) {
					return 0x2c;	//Fehler im Telegram
				} else {
					return sReceived[0];
				}
			} else {
				return 0x12c;
			}
		}

		/// <summary>
		/// Depth-first search over secondary addresses. Unknown digits stay as the wildcard F, and
		/// the known suffix in sLast grows from the right one digit at a time (0-9). A multi-byte
		/// reply means a collision, so the search goes one digit deeper. An 0xE5 answer is
		/// confirmed up to three times before the device is read out. The recursion is at most 8
		/// levels deep: once all eight digits are known, the search moves on to the next digit.
		/// </summary>
		private void searchSekAddr(String sLast) {
			int length;
			int resultat;
			string sNow = "";
			// With sLast "3" and i 5 the probe is "FFFFFF53"; at length 7 the digit completes the
			// address.
			for (int i = 0; i < 10; i++) {
				length = sLast.Length;
				switch (length) {
				case 0:
					sNow = "FFFFFFF" + i;
					break;
				case 1:
					sNow = "FFFFFF" + i + sLast;
					break;
				case 2:
					sNow = "FFFFF" + i + sLast;
					break;
				case 3:
					sNow = "FFFF" + i + sLast;
					break;
				case 4:
					sNow = "FFF" + i + sLast;
					break;
				case 5:
					sNow = "FF" + i + sLast;
					break;
				case 6:
					sNow = "F" + i + sLast;
					break;
				case 7:
					sNow = "" + i + sLast;
					break;
				}
				iTelegramLength = 0;
				xsearch.Invoke(xsearch.m_DelegateSetAddr, new object[] { sNow });
				resultat = selectSekAddr(sNow, true);
				// A timeout means no device matches this digit, so the loop moves on to the next
				// one.
				if (resultat != 0x12c) {	//Timeout
					xsearch.Invoke(xsearch.m_DelegateSetReceivedData, new object[] { Parse.convertToHexStringWithSpace(sReceived) });
					if (resultat == 0xe5) {
						//das Gerät ist 5s ohne Spannung und kommt im Sek Suchbereich
						//sicher noch einmal ansprechen
						resultat = selectSekAddr(sNow, true);
						if (resultat == 0xe5) {
							// Passing a one-character 0xE5 string lets foundUnit read the selected
							// device through address 0xFD.
							Thread.Sleep(1800);		//wegen Messintervall von 2sek
							foundUnit(false, 0, "" + (char)resultat);
						} else {
							Thread.Sleep(50);
							resultat = selectSekAddr(sNow, true);
							if (resultat == 0xe5) {
								Thread.Sleep(1800);
								foundUnit(false, 0, "" + (char)resultat);
							} else if (length < 7) {
								Thread.Sleep(50);
								searchSekAddr("" + i + sLast);
							}
						}
					} else if (length < 7) {
						// A collision or another single byte narrows the search with this digit
						// fixed, until all eight digits are known.
						searchSekAddr("" + i + sLast);
					}
				} else {

					//Antwort nach Timeout weiterfahren					
					xsearch.Invoke(xsearch.m_DelegateSetReceivedData, new object[] { Language.getText(70) });
				}
			}
			// Runs at the end of each recursion level, so the display is blanked when an inner
			// level finishes, too.
			xsearch.Invoke(xsearch.m_DelegateSetReceivedData, new object[] { "" });
			xsearch.Invoke(xsearch.m_DelegateSetAddr, new object[] { "" });
			xsearch.Invoke(xsearch.m_DelegateSetSendData, new object[] { "" });
		}
	}
}
