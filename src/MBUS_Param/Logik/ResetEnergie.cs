using System;

namespace MBUS_Param.Logik
{
    /// <summary>
    /// Long write telegram that resets the energy registers. The mask from XResetEnergy goes out
    /// as the DIF: 0x01 active energy, 0x10 reactive energy, 0x11 both. VIF 0x7F marks the
    /// manufacturer specific command, and the one data byte 0 is the value the registers get.
    /// </summary>
    public class ResetEnergie : ITelegram
    {
        private char iResetEnergie;

        public char IResetEnergie
        {
            get { return iResetEnergie; }
            set { iResetEnergie = value; }
        }

        #region ITelegram Members

        public char getVIF()
        {
            return (char)0x7F;
        }

        public char getVIFE()
        {
            return '\0';
        }

        public string getDaten()
        {
            return "" + (char)0x00;
        }

        public char getCL()
        {
            return (char)0x51;
        }

        public char getDIF()
        {
            return iResetEnergie;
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
