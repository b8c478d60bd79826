/*
 * Supplies constant field values for another long telegram through ITelegram, with VIF, VIFE and
 * DIF all zero and one data character.
 */
using System;

namespace MBUS_Param.Logik
{
    public class SetDefaultReadOut : ITelegram
    {
        public Char getVIF()
        {
            return Convert.ToChar(0);
        }

        public Char getVIFE()
        {
            return Convert.ToChar(0);
        }

        public String getDaten()
        {
            return "" + Convert.ToChar(127);
        }

        public Char getCL()
        {
            return Convert.ToChar(81);
        }

        public Char getDIF()
        {
            return Convert.ToChar(0);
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
            // sData is not read; all six rows of the returned array are null, so a caller learns
            // only the row count.
            return new String[6][];
        }

        public void handleAck()
        {
            
        }
    }
}
