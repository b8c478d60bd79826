/*
 * Builds the payload of a long telegram carrying a secondary address and a manufacturer code. The
 * address becomes four BCD-style bytes, least significant first, followed by the packed
 * three-letter code and two 0x01 bytes. The other ITelegram members return fixed values and ignore
 * any reply. Set both properties before calling getDaten.
 */
using System;

namespace MBUS_Param.Logik
{
    public class SetSAddr_HKennung:ITelegram
    {
        private int iSekAddr;
        /// <summary>
        /// getDaten pads this field with 'A' up to three characters, so the padding stays after the
        /// call. The constructor starts it empty, and it must not be null when getDaten runs.
        /// </summary>
        private String sHerstellerKennung;


        public SetSAddr_HKennung()
        {
            sHerstellerKennung = "";
        }

        public int ISekAddr
        {
            get { return iSekAddr; }
            set { iSekAddr = value; }
        }

        public string SHerstellerKennung
        {
            get { return sHerstellerKennung; }
            set { sHerstellerKennung = value; }
        }

        public char getVIF()
        {
            char retVal = 'y';
            return retVal;
        }

        public char getVIFE()
        {
            return (char)0;
        }

        public string getDaten()
        {
            // The decimal digits are read back as hex pairs from the right, so every two digits
            // become one BCD byte, lowest pair first: 12345678 gives 0x78, 0x56, 0x34, 0x12. A
            // negative value puts '-' in the string, which the hex parse rejects with a
            // FormatException.
            String sDaten = iSekAddr.ToString();
            char c0, c1, c2, c3;
            if (sDaten.Length == 0)
            {
                c0 = c1 = c2 = c3 = (char)0;
            }
            else if (sDaten.Length == 1)
            {
                c0 = (char)int.Parse(sDaten.Substring(0, 1), System.Globalization.NumberStyles.HexNumber);
                c1 = c2 = c3 = (char)0;
            }
            else if (sDaten.Length == 2)
            {
                c0 = (char)int.Parse(sDaten.Substring(0, 2), System.Globalization.NumberStyles.HexNumber);
                c1 = c2 = c3 = (char)0;
            }
            else if (sDaten.Length == 3)
            {
                // With an odd digit count, the leading digit is left alone and parsed into the
                // highest used byte: 123 gives 0x23, then 0x01.
                c0 = (char)int.Parse(sDaten.Substring(1, 2), System.Globalization.NumberStyles.HexNumber);
                c1 = (char)int.Parse(sDaten.Substring(0, 1), System.Globalization.NumberStyles.HexNumber);
                c2 = c3 = (char)0;
            }
            else if (sDaten.Length == 4)
            {
                c0 = (char)int.Parse(sDaten.Substring(2, 2), System.Globalization.NumberStyles.HexNumber);
                c1 = (char)int.Parse(sDaten.Substring(0, 2), System.Globalization.NumberStyles.HexNumber);
                c2 = c3 = (char)0;
            }
            else if (sDaten.Length == 5)
            {
                c0 = (char)int.Parse(sDaten.Substring(3, 2), System.Globalization.NumberStyles.HexNumber);
                c1 = (char)int.Parse(sDaten.Substring(1, 2), System.Globalization.NumberStyles.HexNumber);
                c2 = (char)int.Parse(sDaten.Substring(0, 1), System.Globalization.NumberStyles.HexNumber);
                c3 = (char)0;

            }
            else if (sDaten.Length == 6)
            {
                c0 = (char)int.Parse(sDaten.Substring(4, 2), System.Globalization.NumberStyles.HexNumber);
                c1 = (char)int.Parse(sDaten.Substring(2, 2), System.Globalization.NumberStyles.HexNumber);
                c2 = (char)int.Parse(sDaten.Substring(0, 2), System.Globalization.NumberStyles.HexNumber);
                c3 = (char)0;
            }
            else if (sDaten.Length == 7)
            {
                c0 = (char)int.Parse(sDaten.Substring(5, 2), System.Globalization.NumberStyles.HexNumber);
                c1 = (char)int.Parse(sDaten.Substring(3, 2), System.Globalization.NumberStyles.HexNumber);
                c2 = (char)int.Parse(sDaten.Substring(1, 2), System.Globalization.NumberStyles.HexNumber);
                c3 = (char)int.Parse(sDaten.Substring(0, 1), System.Globalization.NumberStyles.HexNumber);
            }
            else
            {
                // This branch is reached with eight or more digits and encodes only the first
                // eight characters.
                c0 = (char)int.Parse(sDaten.Substring(6, 2), System.Globalization.NumberStyles.HexNumber);
                c1 = (char)int.Parse(sDaten.Substring(4, 2), System.Globalization.NumberStyles.HexNumber);
                c2 = (char)int.Parse(sDaten.Substring(2, 2), System.Globalization.NumberStyles.HexNumber);
                c3 = (char)int.Parse(sDaten.Substring(0, 2), System.Globalization.NumberStyles.HexNumber);
            }

            // Every branch sets all four characters, with unused high bytes at 0, so the address
            // always takes exactly four characters.
            string sTelegramm = "" + c0 + c1 + c2 + c3;

            while (sHerstellerKennung.Length < 3)
                sHerstellerKennung += "A";

            // Each letter minus 64 ('A' = 1) fills a 5-bit slot, first letter highest. "ABC" gives
            // 1*1024 + 2*32 + 3 = 1091 = 0x0443, which is sent as 0x43 and then 0x04. Only the
            // first three characters count.
            int iKennungAsInt = (sHerstellerKennung[0] - 64) * 1024 + (sHerstellerKennung[1] - 64) * 32 + (sHerstellerKennung[2] - 64);
            // lower byte
            sTelegramm += (char)((iKennungAsInt) & 0xFF);
            // high byte
            sTelegramm += (char)((iKennungAsInt) >> 8);

            // Two trailing 0x01 bytes complete the eight-character payload.
            sTelegramm += (char)0x01;
            sTelegramm += (char)0x01;
            return sTelegramm;
        }

        public char getCL()
        {

            char retVal = 'Q';
            return retVal;
        }

        public char getDIF()
        {
            char retVal = (char)0x07;
            return retVal;
        }

        public int getReveicedCase()
        {
            return 0;
        }

        public bool isLongTelegram()
        {
            return true;
        }

        /// <summary>
        /// Replies are not parsed; this returns a one-row array whose only row is null.
        /// </summary>
        public string[][] setData(String sData)
        {
            return new string[1][];
        }

        /// <summary>
        /// Acknowledgements need no handling for this telegram.
        /// </summary>
        public void handleAck()
        {

        }
    }
}
