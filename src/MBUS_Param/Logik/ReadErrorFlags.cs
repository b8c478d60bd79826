namespace MBUS_Param.Logik
{
    /// <summary>
    /// Short telegram that requests the error flags. Only the data byte is set; VIF, VIFE, CL and
    /// DIF stay zero.
    /// </summary>
    public class ReadErrorFlags : ITelegram
    {
        /// <summary>
        /// setzt das VIF
        /// </summary>
        /// <returns>keines</returns>
        public char getVIF()
        {
            return '\x0';
        }
        /// <summary>
        /// setzt das VIFE
        /// </summary>
        /// <returns>keines</returns>
        public char getVIFE()
        {
            return '\x0';
        }
        /// <summary>
        /// setzt die Daten
        /// </summary>
        /// <returns>z</returns>
        public string getDaten()
        {
            return "" + (char)0x7A;
        }
        /// <summary>
        /// setzt das CL
        /// </summary>
        /// <returns>keines</returns>
        public char getCL()
        {
            return '\x0';
        }
        /// <summary>
        /// setzt das DIF
        /// </summary>
        /// <returns>keines</returns>
        public char getDIF()
        {
            return '\x0';
        }
        /// <summary>
        /// gibt den aktuellen Empfangsbereich an
        /// </summary>
        /// <returns>5</returns>
        public int getReveicedCase()
        {
            return 5;
        }
        /// <summary>
        /// Setzt Flag
        /// </summary>
        /// <returns>falsch</returns>
        public bool isLongTelegram()
        {
            return false;
        }
        /// <summary>
        /// bereitet die empfangene Antwort auf, damit diese von der View angezeigt werden kann
        /// </summary>
        /// <param name="sData">Antwort auf Anfrage</param>
        /// <returns>Liste für View</returns>
        public string[][] setData(string sData)
        {
            // Two rows of label and value: row 0 uses text 191, row 1 uses text 195.
            string[][] temp = new string[2][];

            temp[0] = new string[2];
            temp[1] = new string[2];

            temp[0][0] = Language.getText(191);
            temp[1][0] = Language.getText(195);

            // A reply of exactly one 0xE5 byte is the M-Bus single-character acknowledgement. It
            // carries no flags, so both rows show text 192.
            if (sData.Length == 1 && sData[0] == 0xE5)
            {
                temp[0][1] = Language.getText(192);
                temp[1][1] = Language.getText(192);
            }
            else
            {
                // Any other reply must be at least 8 characters long. The single byte at index 7
                // feeds both the transmission error text and the interface module error text.
                char cError = sData[7];

                temp[0][1] = Parse.getErrorTextDatenuebertragung(cError);
                temp[1][1] = Parse.getErrorTextSchnittstellenModul(cError);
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
