/*
 * Static conversion helpers for telegram data, where a string holds one byte value per char. Chars
 * are turned into hex text with or without separating spaces, hex text is turned back into chars,
 * and addresses become zero-padded decimal or hex text. Two packed date formats are converted to
 * and from readable text. VIF codes get unit labels, and the two nibbles of a status byte get
 * error texts through Language.getText.
 */
using System;
/*
* Diese Klasse wird gebraucht um verschiedene Datentypen in andere umzuwandeln,
* dies wird benötigt um den COM Port Nachrichten vom Geräteprogramm und Gateway korrekt zuzubereiten
* */
namespace MBUS_Param.Logik
{
	public static class Parse
	{
		/// <summary>
		/// Every char becomes a space followed by at least two hex digits, so the result starts
		/// with a space: "AB" gives " 41 42". Chars above 0xFF give more than two digits.
		/// </summary>
		public static String convertToHexStringWithSpace(String s)
	    {
	        String output = "";
	        for (int i = 0; (i < s.Length); i++)
	        {
	            int c = s[i];
	            String tmp = c.ToString("X");
	            if ((tmp.Length == 0))
	            {
	                tmp = "00";
	            }
	            // Pads single digits, so a char of value 10 gives "0A".
	            if ((tmp.Length == 1))
	            {
	                tmp = "0" + tmp;
	            }
	            output = output + " " + tmp;
	        }
	        return output;
	    }

	    //x60 x60"\" x09"/" x00x00x00 x06 x00 x00 x00 x00 x00 x00 x00 x00x00x00x04 XFF 
	    public static String convertHexToString(String s)
	    {
	        String output = "",test;
	        String[] list;
	        test = s;
	        list = test.Split(' ');
	        for (int i = 0; i < list.Length; i++)
	        {
	            output = output + ((char)Convert.ToInt16(list[i], 16));
	        }
	        return output;
	    }

	    /// <summary>
	    /// Same digit rule as convertToHexStringWithSpace but with no separator: "AB" gives "4142".
	    /// </summary>
	    public static String convertToHexString(String s)
	    {
	        String output = "";
	        for (int i = 0; (i < s.Length); i++)
	        {
	            int c = s[i];
	            String tmp = c.ToString("X");
	            if ((tmp.Length == 0))
	            {
	                tmp = "00";
	            }
	            if ((tmp.Length == 1))
	            {
	                tmp = "0" + tmp;
	            }
	            output = output + tmp;
	        }
	        return output;
	    }

	    /// <summary>
	    /// Writes the char's code as decimal, padded to three digits: 5 gives "005", 42 gives
	    /// "042", and 250 gives "250". Codes of 1000 or more give four digits.
	    /// </summary>
	    public static String convertToPrimString(char c)
	    {
	        int nr = (int)c;
	        String prim;
	        if (nr < 10)
	        {
	            prim = "00" + nr;
	        }
	        else if (nr < 100)
	        {
	            prim = "0" + nr;
	        }
	        else
	        {
	            prim = "" + nr;
	        }
	        return prim;
	    }

		/// <summary>
		/// Validates and pads a secondary address typed as text. More than eight characters throws
		/// FormatException with Language text 242.
		/// </summary>
		public static string checkSekString(string sekAddr)
		{
			string error = Language.getText(242);
			if(sekAddr.Length>8)
				throw new System.FormatException(error);
			for(int i=0;i<sekAddr.Length;i++)
			{
				// Only codes 48 to 70 inclusive pass; this covers '0'-'9' and 'A'-'F'. Lowercase
				// hex letters throw.
				if(sekAddr[i] <= 47 || sekAddr[i] >= 71)
				   	throw new System.FormatException(error);
			}
			// Left-pads with zeros to eight characters, so "1A2B" becomes "00001A2B".
			while(sekAddr.Length < 8)
			{
				sekAddr = "0" + sekAddr;
			}
			return sekAddr;
		}
	    /// <summary>
	    /// Writes the address as uppercase hex padded to eight digits: 0x1234 gives "00001234". A
	    /// negative value gives its 32-bit two's-complement form, so -1 gives "FFFFFFFF".
	    /// </summary>
	    public static string convertToSekString(int sekAddr)
		{
			string buff = sekAddr.ToString("X");
			while(buff.Length<8)
			{
				buff = "0"+buff;
			}
			return buff;
		}
		
		 
	    
	    /// <summary>
	    /// Unpacks a four-char date: char 0 is the minute, char 1 the hour, the low five bits of
	    /// char 2 the day, and the low four bits of char 3 the month. The year is split into two
	    /// bit fields, three bits in char 2 and four in char 3. Input of any other length gives an
	    /// empty string.
	    /// </summary>
	    public static String convertToDate(String sDateTime)
	    {
	        String output = "";
	        if ((sDateTime.Length == 4))
	        {
	            String day = (sDateTime[2] & 31).ToString();
	            String minute = ((int)sDateTime[0]).ToString();
	            String year;
	            String hour = ((int)sDateTime[1]).ToString();
	            String month;
	            month = (sDateTime[3] & 15).ToString();
	            // The three high bits of char 2 form the low part of the year offset, and the four
	            // high bits of char 3 add multiples of 8. Example: char 2 = 0x2F gives day 15 and
	            // low part 1, char 3 = 0x13 gives month 3 and high part 1, so the offset is 1 + 8
	            // = 9 and the year is 2000 + 9.
	            char buff = (char)(sDateTime[2] >> 5);
	            buff = (char)(buff + ((sDateTime[3] >> 4) * 8));
	            year = (2000 + buff).ToString();
	            if ((day.Length == 1))
	            {
	                day = "0" + day;
	            }
	            if ((month.Length == 1))
	            {
	                month = "0" + month;
	            }
	            if ((hour.Length == 1))
	            {
	                hour = "0" + hour;
	            }
	            if ((minute.Length == 1))
	            {
	                minute = "0" + minute;
	            }
	            // Hour and minute are separated by a dot, not a colon, and both are taken from
	            // whole chars with no bit mask.
	            output = day + "." + month + "." + year + " " + hour + "." + minute;
	        }
	        return output;
	    }

	    /// <summary>
	    /// Reads a seven-char time: chars 0 and 1 are the year, low byte first, followed by month,
	    /// day, hour, minute and second, one char each. Example: char 0 = 208 and char 1 = 7 give 7
	    /// * 256 + 208 = 2000.
	    /// </summary>
	    public static String convertCometTimeToString(String s)
	    {
	        String year = ((s[1] * 256 + s[0])).ToString();
	        String month = ((int)s[2]).ToString();
	        String day = ((int)s[3]).ToString();
	        String hour = ((int)s[4]).ToString();
	        String minute = ((int)s[5]).ToString();
	        String second = ((int)s[6]).ToString();
	        // Single-digit parts get a leading zero.
	        if ((month.Length != 2))
	        {
	            month = "0" + month;
	        }
	        if ((day.Length != 2))
	        {
	            day = "0" + day;
	        }
	        if ((hour.Length != 2))
	        {
	            hour = "0" + hour;
	        }
	        if ((minute.Length != 2))
	        {
	            minute = "0" + minute;
	        }
	        if ((second.Length != 2))
	        {
	            second = "0" + second;
	        }
	        // The output uses dots around the date and the time parts, and
	        // convertStringToCometTime splits on these, so the two methods round-trip.
	        return day + "." + month + "." + year + " " + hour + "." + minute + "." + second;
	    }

	    /// <summary>
	    /// Inverse of convertCometTimeToString. The text is split at spaces, commas, dots and
	    /// colons, and the fields are read in the order day, month, year, hour, minute, second.
	    /// Fewer than six fields gives an index error, and a non-numeric field makes int.Parse
	    /// throw.
	    /// </summary>
	    public static String convertStringToCometTime(String s)
	    {
	        char[] split = new char[] { ' ', ',', '.', ':' };
	        String[] str = s.Split(split);
	        char day = (char)int.Parse(str[0]);
	        char month = (char)int.Parse(str[1]);
	        int year = int.Parse(str[2]);
	        // Splits the year into two byte values, e.g. 2000 gives high 7 and low 208.
	        char year1 = (char)(year / 256);
	        char year2 = (char)(year % 256);
	        char hour = (char)int.Parse(str[3]);
	        char minute = (char)int.Parse(str[4]);
	        char second = (char)int.Parse(str[5]);
	        // Rebuilt in the order convertCometTimeToString reads it: year low byte first, then
	        // year high byte, month, day, hour, minute, second.
	        return "" + year2 + year1 + month + day + hour + minute + second;
	    }
	    /// <summary>
	    /// Builds the label table for VIF codes 0 to 91, the index of each entry being its code.
	    /// The switch in getVifUnit has a case for every one of these codes, so no entry is empty.
	    /// </summary>
	    public static String[] getAllVifUnits()
	    {
	        String[] output = new String[92];
	        for (int i = 0; (i < 92); i++)
	        {
	            output[i] = getVifUnit((char)i);
	        }
	        return output;
	    }

	    /// <summary>
	    /// Maps a VIF byte to a unit label, each char literal in the switch standing for its byte
	    /// value. Within each group of eight codes the low bits select a power of ten, written as a
	    /// prefixed unit times a factor. Codes above 0x5B match no case and give an empty string.
	    /// </summary>
	    public static String getVifUnit(char c)
	    {
	        string output = "";
	        /* E000 0nnn Energy 10(nnn-3) Wh */
	        switch (c)
	        {
	            // Energy, 10^(n-3) Wh: code 0 is 10^-3 Wh, and code 6 is 10^3 Wh, written "kWh".
	            case '\x00':
	                output = "Wh * 0.001";
	                break;
	            case '\x01':
	                output = "Wh * 0.01";
	                break;
	            case '\x02':
	                output = "Wh * 0.1";
	                break;
	            case '\x03':
	                output = "Wh";
	                break;
	            case '\x04':
	                output = "kWh * 0.01";
	                break;
	            case '\x05':
	                output = "kWh * 0.1";
	                break;
	            case '\x06':
	                output = "kWh";
	                break;
	            case '\x07':
	                output = "MWh * 0.01";
	                break;
	            /* E000 1nnn Energy 10(nnn) J */
	            case '\x08':
	                // Energy, 10^n J, from 0x08 (n = 0, J) to 0x0F (n = 7, GJ * 0.01).
	                output = "J";
	                break;
	            case '\t':
	                output = "kJ * 0.01";
	                break;
	            case '\n':
	                output = "kJ * 0.1";
	                break;
	            case '\x0B':
	                output = "kJ";
	                break;
	            case '\x0C':
	                output = "MJ * 0.01";
	                break;
	            case '\r':
	                output = "MJ * 0.1";
	                break;
	            case '\x0E':
	                output = "MJ";
	                break;
	            case '\x0F':
	                output = "GJ * 0.01";
	                break;
	            /* E001 0nnn Volume 10(nnn-6) m3 */
	            case '\x10':
	                // Volume, 10^(n-6) m^3, from 0x10 (one millilitre, "l * 0.001") to 0x17 ("m^3
	                // * 10").
	                output = "l * 0.001";
	                break;
	            case '\x11':
	                output = "l * 0.01";
	                break;
	            case '\x12':
	                output = "l * 0.1";
	                break;
	            case '\x13':
	                output = "l";
	                break;
	            case '\x14':
	                output = "m^3 * 0.01";
	                break;
	            case '\x15':
	                output = "m^3 * 0.1";
	                break;
	            case '\x16':
	                output = "m^3";
	                break;
	            case '\x17':
	                output = "m^3 * 10";
	                break;
	            /* E001 1nnn Mass 10(nnn-3) kg */
	            case '\x18':
	                // Mass, 10^(n-3) kg, from 0x18 to 0x1F.
	                output = "kg * 0.001";
	                break;
	            case '\x19':
	                output = "kg * 0.01";
	                break;
	            case '\x1A':
	                output = "kg * 0.1";
	                break;
	            case '\x1B':
	                output = "kg";
	                break;
	            case '\x1C':
	                output = "kg * 10";
	                break;
	            case '\x1D':
	                output = "kg * 100";
	                break;
	            case '\x1E':
	                output = "kg * 1000";
	                break;
	            case '\x1F':
	                output = "kg * 10000";
	                break;
	            /* E010 00nn On Time nn = 00 seconds
									   nn = 01 minutes
									   nn = 10 hours
									   nn = 11 days */
	            case ' ':
	                // Codes 0x20-0x23 and 0x24-0x27 carry a time unit in their low two bits:
	                // seconds, minutes, hours or days.
	                output = "Zeit Sekunde";
	                break;
	            case '!':
	                output = "Zeit Minute";
	                break;
	            case '"':
	                output = "Zeit Stunde";
	                break;
	            case '#':
	                output = "Zeit Tage";
	                break;
	            /* E010 01nn Operating Time coded like OnTime */
	            case '$':
	                output = "Arbeitszeit Sekunde";
	                break;
	            case '%':
	                output = "Arbeitszeit Minute";
	                break;
	            case '&':
	                output = "Arbeitszeit Stunde";
	                break;
	            case '\'':
	                output = "Arbeitszeit Tage";
	                break;
	            /* E010 1nnn Power 10(nnn-3) W */
	            case '(':
	                // Power, 10^(n-3) W, from 0x28 to 0x2F.
	                output = "W * 0.001";
	                break;
	            case ')':
	                output = "W * 0.01";
	                break;
	            case '*':
	                output = "W * 0.1";
	                break;
	            case '+':
	                output = "W";
	                break;
	            case ',':
	                output = "kW * 0.01";
	                break;
	            case '-':
	                output = "kW * 0.1";
	                break;
	            case '.':
	                output = "kW";
	                break;
	            case '/':
	                output = "MW * 0.01";
	                break;
	            /* E011 0nnn Power 10(nnn) J/h */
	            case '0':
	                // Power, 10^n J/h, from 0x30 to 0x37.
	                output = "J/h";
	                break;
	            case '1':
	                output = "KJ/h * 0.01";
	                break;
	            case '2':
	                output = "KJ/h * 0.1";
	                break;
	            case '3':
	                output = "KJ/h";
	                break;
	            case '4':
	                output = "MJ/h * 0.01";
	                break;
	            case '5':
	                output = "MJ/h * 0.1";
	                break;
	            case '6':
	                output = "MJ/h";
	                break;
	            case '7':
	                output = "GJ/h * 0.01";
	                break;
	            /* E011 1nnn Volume Flow 10(nnn-6) m3/h */
	            case '8':
	                // Volume flow, 10^(n-6) m^3/h, from 0x38 to 0x3F.
	                output = "l/h * 0.001";
	                break;
	            case '9':
	                output = "l/h * 0.01";
	                break;
	            case ':':
	                output = "l/h * 0.1";
	                break;
	            case ';':
	                output = "l/h";
	                break;
	            case '<':
	                output = "m^3/h * 0.01";
	                break;
	            case '=':
	                output = "m^3/h * 0.1";
	                break;
	            case '>':
	                output = "m^3/h";
	                break;
	            case '?':
	                output = "m^3/h * 10";
	                break;
	            /* E100 0nnn Volume Flow ext. 10(nnn-7) m3/min */
	            case '@':
	                // Volume flow, 10^(n-7) m^3/min, from 0x40 to 0x47; 0x40 is 0.1 ml/min.
	                output = "ml/min * 0.1";
	                break;
	            case 'A':
	                output = "ml/min";
	                break;
	            case 'B':
	                output = "l/min * 0.01";
	                break;
	            case 'C':
	                output = "l/min * 0.1";
	                break;
	            case 'D':
	                output = "l/min";
	                break;
	            case 'E':
	                output = "m^3/min * 0.01";
	                break;
	            case 'F':
	                output = "m^3/min * 0.1";
	                break;
	            case 'G':
	                output = "m^3/min";
	                break;
	            /* E100 1nnn Volume Flow ext. 10(nnn-9) m3/s */
	            case 'H':
	                // Volume flow, 10^(n-9) m^3/s, from 0x48 to 0x4F.
	                output = "ml/s * 0.001";
	                break;
	            case 'I':
	                output = "ml/s * 0.01";
	                break;
	            case 'J':
	                output = "ml/s * 0.1";
	                break;
	            case 'K':
	                output = "ml/s";
	                break;
	            case 'L':
	                output = "l/s * 0.01";
	                break;
	            case 'M':
	                output = "l/s * 0.1";
	                break;
	            case 'N':
	                output = "l/s";
	                break;
	            case 'O':
	                output = "m^3/s * 0.01";
	                break;
	            /* E101 0nnn Mass Flow 10(nnn-3) kg/h */
	            case 'P':
	                // Mass flow, 10^(n-3) kg/h, from 0x50 to 0x57.
	                output = "kg/h * 0.001";
	                break;
	            case 'Q':
	                output = "kg/h * 0.01";
	                break;
	            case 'R':
	                output = "kg/h * 0.1";
	                break;
	            case 'S':
	                output = "kg/h";
	                break;
	            case 'T':
	                output = "kg/h * 10";
	                break;
	            case 'U':
	                output = "kg/h * 100";
	                break;
	            case 'V':
	                output = "kg/h * 1000";
	                break;
	            case 'W':
	                output = "kg/h * 10000";
	                break;
	            /* E101 10nn Flow Temperature 10(nn-3) °C */
	            case 'X':
	                // Flow temperature, 10^(n-3) °C, where n is only two bits, so only 0x58 to
	                // 0x5B.
	                output = "°C * 0.001";
	                break;
	            case 'Y':
	                output = "°C * 0.01";
	                break;
	            case 'Z':
	                output = "°C * 0.1";
	                break;
	            case '[':
	                output = "°C";
	                break;
	        }
	        return output;
	    }
	    
	    /// <summary>
	    /// Reads only the high nibble of the status byte. Nibbles 0x00, 0x10 and 0x30 select texts
	    /// 192, 193 and 194; any other high nibble gives an empty string.
	    /// </summary>
	    public static String getErrorTextDatenuebertragung(char fehlerflag)
	    {
	    	String error = String.Empty;
	    	if((fehlerflag & 0xF0) == 0x00)
			{
				error = Language.getText(192);
			}
			if((fehlerflag & 0xF0) == 0x10)
			{
				error = Language.getText(193);
			}
			if((fehlerflag & 0xF0) == 0x30)
			{
				error = Language.getText(194);
			}
	    	return error;
	    }
	    
	    /// <summary>
	    /// Reads only the low nibble of the status byte, so the same byte can be passed here and to
	    /// getErrorTextDatenuebertragung. Values 0 to 14 each select their own text (0 shares text
	    /// 192 with the high-nibble check), and 0x0F falls through to text 210.
	    /// </summary>
	    public static String getErrorTextSchnittstellenModul(char fehlerflag)
	    {
	    	String error = String.Empty;
	    	if((fehlerflag & 0x0F) == 0x00)
			{
				error = Language.getText(192);
			}
			else if((fehlerflag & 0x0F) == 0x01)
			{
				error = Language.getText(196);
			}
			else if((fehlerflag & 0x0F) == 0x02)
			{
				error = Language.getText(197);
			}
			else if((fehlerflag & 0x0F) == 0x04)
			{
				error = Language.getText(198);
			}
			else if((fehlerflag & 0x0F) == 0x08)
			{
				error = Language.getText(199);
			}
			else if((fehlerflag & 0x0F) == 0x03)
			{
				error = Language.getText(200);
			}
			else if((fehlerflag & 0x0F) == 0x05)
			{
				error = Language.getText(201);
			}
			else if((fehlerflag & 0x0F) == 0x06)
			{
				error = Language.getText(202);
			}
			else if((fehlerflag & 0x0F) == 0x07)
			{
				error = Language.getText(203);
			}
			else if((fehlerflag & 0x0F) == 0x09)
			{
				error = Language.getText(204);
			}
			else if((fehlerflag & 0x0F) == 0x0A)
			{
				error = Language.getText(205);
			}
			else if((fehlerflag & 0x0F) == 0x0B)
			{
				error = Language.getText(206);
			}
			else if((fehlerflag & 0x0F) == 0x0C)
			{
				error = Language.getText(207);
			}
			else if((fehlerflag & 0x0F) == 0x0D)
			{
				error = Language.getText(208);
			}
			else if((fehlerflag & 0x0F) == 0x0E)
			{
				error = Language.getText(209);
			}
			else
			{
				error = Language.getText(210);
			}
	    	return error;
	    }
	    
	    


	    
	}
}
