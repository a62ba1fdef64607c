using System.Xml.Serialization;

namespace Quatalix.Galaxy
{
    /// <summary>
    /// The answer to an eVSICancel request: Status is "Cancelled" or "Not Cancelled", and Reason
    /// says why.
    /// </summary>
    [XmlRoot("eVSICancelResponse")]
    public class eVSICancelResponse
    {
        [XmlElement("BarcodeNumber")]
        public string BarcodeNumber = string.Empty;

        [XmlElement("Status")]
        public string Status = string.Empty;

        [XmlElement("Reason")]
        public string Reason = string.Empty;
    }
}
