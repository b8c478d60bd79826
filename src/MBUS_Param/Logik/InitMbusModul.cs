using System;

namespace MBUS_Param.Logik
{
    /// <summary>
    /// Initialises the slave with SND_NKE: a short telegram whose C field 0x40 is taken from
    /// getDaten()[0]. The slave acknowledges with E5.
    /// </summary>
    public class InitMbusModul : ITelegram
    {
        #region ITelegram Members

        public char getVIF()
        {
            return '\0';
        }

        public char getVIFE()
        {
            return '\0';
        }

        public string getDaten()
        {
            return "" + (char)0x40;
        }

        public char getCL()
        {
            return '\0';
        }

        public char getDIF()
        {
            return '\0';
        }

        public int getReveicedCase()
        {
            return 0;
        }

        public bool isLongTelegram()
        {
            return false;
        }

        /// <summary>
        /// Returns one row that is itself null, so callers must not index into it.
        /// </summary>
        public String[][] setData(String sData)
        {
            return new String[1][];
        }

        /// <summary>
        /// No action on acknowledgement.
        /// </summary>
        public void handleAck()
        {

        }
        #endregion
    }
}
