using System.Xml.Serialization;

namespace Quatalix.Galaxy
{
    /// <summary>
    /// The eVSICancel request of the USPS Web Tools API, which voids a Global Express Guaranteed
    /// label: &lt;eVSICancelRequest USERID="..."&gt;&lt;BarcodeNumber&gt;...&lt;/BarcodeNumber&gt;&lt;/eVSICancelRequest&gt;.
    /// </summary>
    [XmlRoot("eVSICancelRequest")]
    public class eVSICancelRequest
    {
        [XmlAttribute("USERID")]
        public string USERID = string.Empty;

        [XmlElement("BarcodeNumber")]
        public string BarcodeNumber = string.Empty;
    }
}
