/*
 * Describes a fixed telegram for the ITelegram interface: VIF 's', class 'P', long format, a NUL
 * character for DIF and VIFE, and no payload. It ignores any answer, returns from setData an array
 * holding one null row, and does nothing on acknowledgement.
 */
using System;

namespace MBUS_Param.Logik
{
    public class ResetHitCounter : ITelegram
    {
        #region ITelegram Members

        public char getVIF()
        {
            return 's';
        }

        public char getVIFE()
        {
            return '\0';
        }

        public string getDaten()
        {
            return "";
        }

        public char getCL()
        {
            return 'P';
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
            return true;
        }

        public String[][] setData(String sData)
        {
            return new String[1][];
        }

        public void handleAck()
        {

        }
        #endregion
    }
}
