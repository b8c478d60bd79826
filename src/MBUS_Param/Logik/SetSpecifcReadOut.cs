using System;

namespace MBUS_Param.Logik
{
    /// <summary>
    /// Long telegram that sends SData unchanged as its payload. SData must be set before sending;
    /// otherwise getDaten returns null.
    /// </summary>
    public class SetSpecifcReadOut : ITelegram
    {
        /// <summary>
        /// Daten die geschrieben werden
        /// </summary>
        private string sData;
        /// <summary>
        /// Daten die geschrieben werden
        /// </summary>
        public string SData
        {
            set
            {
                sData = value;
            }
            get
            {
                return sData;
            }
        }
        /// <summary>
        /// setzt das VIF
        /// </summary>
        /// <returns>Auslesen maximaler Interframetimeout</returns>
        public char getVIF()
        {
            return (char)0xFD;
        }
        /// <summary>
        /// setzt das VIFE
        /// </summary>
        /// <returns>Auslesen maximaler Interframetimeout</returns>
        public char getVIFE()
        {
            return (char)0x0B;
        }
        /// <summary>
        /// setzt die Daten
        /// </summary>
        /// <returns>Daten die geschrieben werden</returns>
        public string getDaten()
        {
            return sData;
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
        /// <returns>6 Byte Integer</returns>
        public char getDIF()
        {
            return (char)0x6;
        }
        /// <summary>
        /// gibt den aktuellen Empfangsbereich an
        /// </summary>
        /// <returns>0</returns>
        public int getReveicedCase()
        {
            // Uses receive case 0, the same as SetBaudrate.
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
            // The reply is not evaluated. The view gets six rows that are all null.
            return new string[6][];
        }
        /// <summary>
        /// Nicht in Verwendung
        /// </summary>
        public void handleAck()
        {
        }
    }
}
