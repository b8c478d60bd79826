using System;

namespace MBUS_Param.Logik
{
    /// <summary>
    /// Long telegram that writes the number of interframe timeouts held in CTimeout.
    /// </summary>
    public class WriteTimeouts : ITelegram
    {
        /// <summary>
        /// Anzahl der Interframetimeout bei Inaktiven annehmen
        /// </summary>
        private char cTimeout;
        /// <summary>
        /// Anzahl der Interframetimeout bei Inaktiven annehmen
        /// </summary>
        public char CTimeout
        {
            set
            {
                cTimeout = value;
            }
            get
            {
                return cTimeout;
            }
        }
        /// <summary>
        /// setzt das VIF
        /// </summary>
        /// <returns>ASCIICodetable</returns>
        public char getVIF()
        {
            return (char)0x7F;
        }
        /// <summary>
        /// setzt das VIFE
        /// </summary>
        /// <returns>8-Ziffern String</returns>
        public char getVIFE()
        {
            return (char)(0x05);
        }
        /// <summary>
        /// setzt die Daten
        /// </summary>
        /// <returns>Anzahl der Interframetimeout beim Empfang</returns>
        public string getDaten()
        {
            // The count is appended as a raw char, not as digits. A count of 3 adds the character
            // 0x03, not '3'.
            return "p" + (char)(0xEF) + (char)0x03 + "W" + cTimeout;
        }
        /// <summary>
        /// setzt das CL
        /// </summary>
        /// <returns>GW</returns>
        public char getCL()
        {
            return 'Q';
        }
        /// <summary>
        /// setzt das DIF
        /// </summary>
        /// <returns>8 Ziffern BCD</returns>
        public char getDIF()
        {
            return (char)0xD;
        }
        /// <summary>
        /// gibt den aktuellen Empfangsbereich an
        /// </summary>
        /// <returns>3</returns>
        public int getReveicedCase()
        {
            // Uses receive case 3.
            return 3;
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
            string[][] temp = new string[1][];
            temp[0] = new string[4];

            // The reply must be at least 7 characters long. 0xB5 at index 6 selects text 131,
            // anything else text 132; only entry 0 of the four is filled.
            if (sData[6] == 0xB5)
            {
                temp[0][0] = Language.getText(131);
            }
            else
            {
                temp[0][0] = Language.getText(132);
            }
            return temp;
        }
        /// <summary>
        /// Nicht in Verwendung
        /// </summary>
        public void handleAck()
        {
        }
    }
}
