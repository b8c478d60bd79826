/*
 * Builds a long telegram that writes a date and time. Its fixed fields are VIF 0x7F, VIFE 0x0B,
 * DIF 0x0D, CL 'Q' and reply case 3. The data is four fixed chars followed by SDateTime, which
 * must be set before getDaten is called. setData turns the reply into a single text row.
 */
using System;
using System.Windows.Forms;
/* Logikebene
 * Diese Klasse wird gebraucht um ein WriteDateTime Telegramm aufzubauen
 * */
namespace MBUS_Param.Logik
{
	public class WriteDateTime : ITelegram
	{
		private String sDateTime;

	    public String SDateTime
	    {
	        get { return sDateTime; }
	        set { sDateTime = value; }
	    }
	    public char getVIF()
	    {
	        return '\x7F';		
	    }

	    public char getVIFE()
	    {
	        return '\x0B';		
	    }

	    public string getDaten()
	    {
	        // The four fixed chars 'p', '\n', 0 and 'W' always come before the packed date and
	        // time text.
	        return "" + 'p' + '\n' + '\x00' + 'W' + sDateTime;		
	    }

	    public char getCL()
	    {
	        return 'Q';		
	    }

	    public char getDIF()
	    {
	        return '\r';		
	    }

	    public int getReveicedCase()
	    {
	        return 3;		
	    }

	    public bool isLongTelegram()
	    {
        	return true;
    	}
    
    	public string[][] setData(String sData)
    	{
    	    string[][] sInfo = new string[1][];
    	    sInfo[0] = new string[4];
			// Only char 6 of the reply is checked: 0xB5 gives text 131, anything else text 132. A
			// reply shorter than seven chars throws IndexOutOfRangeException.
			if(sData[6] == 0xB5)
			{
				sInfo[0][0] = Language.getText(131);
			}
			else
			{
				sInfo[0][0] = Language.getText(132);
			}
    		
    		return sInfo;
    	}
    
   		 public void handleAck()
   		{
   		}
	}
}
