/*
 * Builds the readout request and turns the device's reply into a table for display. The request
 * fields are constants: a single data char of value 123, no VIF, VIFE, DIF or CL, a short
 * telegram, and reply case 4. setData parses the reply with MBusStringParser and lays out
 * label/value pairs, two pairs to a row. Five header rows with the device's address, identity and
 * status come first, but only when the reply has an entry labelled "S0".
 */
using System.Collections;
/* Logikebene
 * Diese Klasse wird gebraucht um ein ReadOut Telegramm aufzubauen
 * */
namespace MBUS_Param.Logik
{
	public class ReadOut : ITelegram
	{
		public char getVIF()
		{
		    return (char)0;
		}

		public char getVIFE()
		{
		    return (char)0;
		}

		public string getDaten()
		{
		    return "" + (char)123;
		}

		public char getCL()
		{
		    return (char)0;
		}

		public char getDIF()
		{
		    return (char)0;
		}

		public int getReveicedCase()
		{
		    return 4;
		}

		public bool isLongTelegram()
		{
		    return false;
		}

        /// <summary>
        /// Returns rows of four strings: label, value, label, value.
        /// </summary>
        public string[][] setData(string sData)
        {
            MBusStringParser parserC = new MBusStringParser();
            parserC.ParseString(sData);
            ArrayList data = parserC.Data;
            int length = data.Count;
            // Rounds the entry count up to even, halves it to get the number of data rows, and
            // adds five header rows. Example: 7 entries give 8, then 4 + 5 = 9 rows.
            if ((length & 1) == 1)
            {
                length++;
            }
            length = length / 2 + 5;
            string[][] info = new string[length][];
            info[0] = new string[4];
            info[0][0] = Language.getText(65);
            info[0][1] = Parse.convertToPrimString((char)parserC.PrimarAddr);
            info[0][2] = Language.getText(106);
            info[0][3] = Parse.convertToSekString(parserC.SekundarAddr);
            info[1] = new string[4];
            info[1][0] = Language.getText(67);
            info[1][1] = parserC.HerstellerKennung;
            info[1][2] = Language.getText(68);
            info[1][3] = string.Empty + parserC.FirmwareVersion;
            info[2] = new string[4];
            info[2][0] = Language.getText(69);
            // The medium text is looked up at offset 80 plus the parsed medium number.
            info[2][1] = Language.getText(80 + parserC.Medium);
            info[2][2] = Language.getText(107);
            info[2][3] = "" + parserC.ZugriffsZahler;
            info[3] = new string[4];
            info[3][0] = Language.getText(191);
            // The same status byte feeds both error texts; each method reads only its own nibble.
            info[3][1] = Parse.getErrorTextDatenuebertragung((char)parserC.MBusStatus);
            info[3][2] = Language.getText(195);
            info[3][3] = Parse.getErrorTextSchnittstellenModul((char)parserC.MBusStatus);
            info[4] = new string[4];
            info[4][0] = Language.getText(109);
            // The fifth header row sets only its first pair; slots 2 and 3 stay null.
            info[4][1] = parserC.Unterschrift.ToString("X");
            int j = 5;
            bool hasParameterSet = false;
            int i;
            for (i = 0; i < data.Count; i++)
            {
                if (((string[])data[i])[0] == "S0")
                {
                    hasParameterSet = true;
                    // Setting i to the count ends the search at the first "S0" entry.
                    i = data.Count;
                }
            }
            // Without "S0" the table shrinks to exactly the data rows, and filling restarts at row
            // 0, so every header row kept by the resize is overwritten.
            if (!hasParameterSet)
            {
                j = 0;
                length -= 5;
                System.Array.Resize(ref info, length);
            }
            for (i = 0; i < data.Count; i += 2)
            {
                info[j] = new string[4];
                info[j][0] = ((string[])data[i])[0];
                info[j][1] = ((string[])data[i])[1];
                // With an odd entry count the last row gets only one pair, and slots 2 and 3 stay
                // null.
                if (i + 1 < data.Count)
                {
                    info[j][2] = ((string[])data[i + 1])[0];
                    info[j][3] = ((string[])data[i + 1])[1];
                }
                j++;
            }
            return info;
        }
	   
    	public void handleAck()
    	{
    	}
	}
}
