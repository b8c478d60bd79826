/*
 * Supplies the fixed field values of one outgoing long telegram through ITelegram. Each getter
 * returns a constant, so every call builds the same telegram, and any reply goes nowhere.
 */
using System;

namespace MBUS_Param.Logik
{
    public class DelAllPrimCom : ITelegram
    {
        public Char getVIF()
        {
            return Convert.ToChar(127);
        }

        public Char getVIFE()
        {
            return Convert.ToChar(4);
        }

        public String getDaten()
        {
            // The data field is always four characters: two letters around two characters built
            // from code values.
            return "p" + Convert.ToChar(235) + Convert.ToChar(3) + "W";
        }

        public Char getCL()
        {
            return Convert.ToChar(81);
        }

        public Char getDIF()
        {
            return Convert.ToChar(13);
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
            // sData is not read; the result holds one row, and that row is null.
            return new String[1][];
        }

        public void handleAck()
        {
            
        }
    }
}
