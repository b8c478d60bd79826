/*
 * Fixed M-Bus telegram definitions and a small sequencer that sends them in order. Each ITelegram
 * class supplies constant header bytes, a data string and a receive case, and its setData parses a
 * reply string into rows of four strings. The first two columns of those rows carry a label and a
 * value. Automatic holds a list of telegrams and sends one per next call through the Telegram it
 * was given, and wait returns a countdown row. registerTelegram must run before go, since next
 * calls into that object.
 */
using System;
using System.Windows.Forms;
using System.Collections;

using System.IO.Ports;

using MBUS_Param.GUI;

namespace MBUS_Param.Logik
{
    /// <summary>
    /// Reads a bitmap from the device and lists the position of each set bit as a primary address
    /// string.
    /// </summary>
    public class ReadAllSetPrim : ITelegram
    {
        public char getVIF()
        {
            return (char)0x7F;
        }

        public char getVIFE()
        {
            return (char)0x04;
        }

        public string getDaten()
        {
            return "p" + (char)0xe9 + (char)0x03 + "R";
        }

        public char getCL()
        {
            return (char)0x51;
        }

        public char getDIF()
        {
            return (char)0x0D;
        }

        public int getReveicedCase()
        {
            return 4;
        }

        public bool isLongTelegram()
        {
            return true;
        }

        /// <summary>
        /// Bit i%8 of byte 10 + i/8 of the reply marks value i, for i from 0 to 250; for example, i
        /// = 13 tests mask 0x20 in sData[11]. The reply must therefore hold at least 42 characters,
        /// or indexing throws.
        /// </summary>
        public string[][] setData(string sData)
        {
            ArrayList alAdress = new ArrayList();

            char c = (char)0x01;
            char c2 = (char)0x02;
            char c4 = (char)0x04;
            char c8 = (char)0x08;
            char c16 = (char)0x10;
            char c32 = (char)0x20;
            char c64 = (char)0x40;
            char c128 = (char)0x80;

            for (int i = 0; i < 251; i++)
            {
                switch (i % 8)
                {
                    case 0:
                        if ((sData[10 + (i / 8)] & c) != 0)
                            alAdress.Add((char)i);
                        break;
                    case 1:
                        if ((sData[10 + (i / 8)] & c2) != 0)
                            alAdress.Add((char)i);
                        break;
                    case 2:
                        if ((sData[10 + (i / 8)] & c4) != 0)
                            alAdress.Add((char)i);
                        break;
                    case 3:
                        if ((sData[10 + (i / 8)] & c8) != 0)
                            alAdress.Add((char)i);
                        break;
                    case 4:
                        if ((sData[10 + (i / 8)] & c16) != 0)
                            alAdress.Add((char)i);
                        break;
                    case 5:
                        if ((sData[10 + (i / 8)] & c32) != 0)
                            alAdress.Add((char)i);
                        break;
                    case 6:
                        if ((sData[10 + (i / 8)] & c64) != 0)
                            alAdress.Add((char)i);
                        break;
                    case 7:
                        if ((sData[10 + (i / 8)] & c128) != 0)
                            alAdress.Add((char)i);
                        break;
                }
            }

            if (alAdress.Count != 0)
            {
                // There is one row per set bit. Only the first row gets the label text in column
                // 0, every row gets its address in column 1, and columns 2 and 3 stay null.
                string[][] returnString = new string[alAdress.Count][];
                returnString[0] = new string[4];
                returnString[0][0] = Language.getText(114);

                int t = 0;
                for (int i = 0; i < alAdress.Count; i++)
                {
                    returnString[t][1] = Parse.convertToPrimString((char)alAdress[i]);
                    // The next row is allocated only when another address follows, so every row is
                    // filled and none is left over.
                    if (i + 1 < alAdress.Count)
                    {
                        t++;
                        returnString[t] = new string[4];
                    }
                }

                return returnString;
            }

            // With no bit set, a single row of four nulls comes back rather than an empty array.
            string[][] returnString2 = new string[1][];
            returnString2[0] = new string[4];
            return returnString2;
        }

        public void handleAck()
        {

        }
    }

    /// <summary>
    /// Command with fixed data and receive case 0; its setData ignores the reply and returns one
    /// row that is itself null.
    /// </summary>
    public class DelPrimCom : ITelegram
    {
        public char getVIF()
        {
            return (char)0x7F;
        }

        public char getVIFE()
        {
            return (char)0x04;
        }

        public string getDaten()
        {
            return "p" + (char)0xea + (char)0x03 + "W";
        }

        public char getCL()
        {
            return (char)0x51;
        }

        public char getDIF()
        {
            return (char)0x0D;
        }

        public int getReveicedCase()
        {
            return 0;
        }

        public bool isLongTelegram()
        {
            return true;
        }

        public string[][] setData(string sData)
        {

            return new string[1][];
        }

        public void handleAck()
        {

        }
    }

    /// <summary>
    /// Telegram with control byte 0x54, no data and DIF 0; byte 6 of the reply picks which of two
    /// texts is reported.
    /// </summary>
    public class SynchronizeMBUS : ITelegram
    {
        public char getVIF()
        {
            return (char)0x09;
        }

        public char getVIFE()
        {
            return (char)0x00;
        }

        public string getDaten()
        {
            return "";
        }

        public char getCL()
        {
            return (char)0x54;
        }

        public char getDIF()
        {
            return (char)0x00;
        }

        public int getReveicedCase()
        {
            return 3;
        }

        public bool isLongTelegram()
        {
            return true;
        }

        public string[][] setData(string sData)
        {
            string[][] returnString = new string[1][];
            returnString[0] = new string[4];
            // Only the exact value 0xB5 at index 6 yields text 131, and any other value yields
            // 132. A reply shorter than 7 characters throws.
            if (sData[6] == 0xB5)
            {
                returnString[0][0] = Language.getText(131);
            }
            else
            {
                returnString[0][0] = Language.getText(132);
            }

            return returnString;
        }

        public void handleAck()
        {

        }
    }


    public class ReadDateTime : ITelegram
    {
        public char getVIF()
        {
            return (char)0x7F;
        }

        public char getVIFE()
        {
            return (char)0x04;
        }

        public string getDaten()
        {
            return "p" + (char)0x0A + (char)0x00 + "R";
        }


        public char getCL()
        {
            return (char)0x51;
        }

        public char getDIF()
        {
            return (char)0x0D;
        }

        public int getReveicedCase()
        {
            return 4;
        }

        public bool isLongTelegram()
        {
            return true;
        }

        public string[][] setData(string sData)
        {
            string[][] returnString = new string[1][];
            returnString[0] = new string[4];
            returnString[0][0] = Language.getText(112);
            // Takes the seven characters starting at index 10 of the reply, so the reply must be
            // at least 17 characters long.
            returnString[0][1] = Parse.convertCometTimeToString(sData.Substring(10, 7));
            return returnString;
        }

        public void handleAck()
        {

        }
    }

    /// <summary>
    /// Steps through its telegram list, sending each telegram to the primary address passed to go.
    /// </summary>
    public class Automatic
    {
        private Telegram telegram;
        private string sPrim;
        /// <summary>
        /// Holds SynchronizeMBUS and then ReadOut, which are sent in that order.
        /// </summary>
        private ArrayList alTelegram;
        /// <summary>
        /// Position of the next telegram to send; it equals the list count once all have gone out.
        /// </summary>
        private int iIndex;
        /// <summary>
        /// Countdown shown by wait; go resets it to 15.
        /// </summary>
        private int iWaiter = 15;

        public Automatic()
        {
            alTelegram = new ArrayList();
            alTelegram.Add(new SynchronizeMBUS());
            alTelegram.Add(new ReadOut());
        }

        public void registerTelegram(Telegram telegram)
        {
            this.telegram = telegram;
        }

        /// <summary>
        /// Does nothing once the list is exhausted. Otherwise it registers the current telegram,
        /// sends with the address stored by go and advances the index, so successive calls send the
        /// list entries in order.
        /// </summary>
        public void next()
        {
            if (iIndex < alTelegram.Count)
            {
                telegram.register((ITelegram)alTelegram[iIndex]);
                telegram.senden(sPrim, null);
                iIndex++;
            }
        }

        public bool hasNext()
        {
            if (iIndex < alTelegram.Count)
                return true;
            else
                return false;
        }

        /// <summary>
        /// Each call returns a row with text 70 and the current countdown, then lowers the
        /// countdown by one: 15, 14, 13 and so on until go resets it.
        /// </summary>
        public string[][] wait()
        {
            string[][] returnValue = new string[1][];
            returnValue[0] = new string[4];
            returnValue[0][0] = Language.getText(70);
            returnValue[0][1] = "" + iWaiter;
            iWaiter--;

            return returnValue;
        }

        /// <summary>
        /// Resets the index and the countdown before storing the address, then sends the first
        /// telegram at once; afterwards hasNext stays true while telegrams remain.
        /// </summary>
        public void go(string sPrim)
        {
            iIndex = 0;
            iWaiter = 15;
            this.sPrim = sPrim;
            next();
        }
    }
}
