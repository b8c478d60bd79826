/*
 * Plain data record for one meter entry; XmlSerializer writes the four string fields as the
 * attributes named here, and the two flags as child elements.
 */
using System.Xml.Serialization;
using System.Windows.Forms;

namespace Syrevo.Logik.AutomaticReadout
{
    [XmlRoot("counters")]
    public class Module
    {
        [XmlAttribute("Counter_ID")]
        public string name;
        [XmlAttribute("primary_adr")]
        public string primAddr;
        [XmlAttribute("secondary_adr")]
        public string sekAddr;
        [XmlAttribute("braudrate")]
        public string baudrate;

        public bool isPrimAddr;
        public bool hasBaudrate;
    }
}
