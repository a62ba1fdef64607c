// PluginShipmentData.cs
using TalleRel.Common;

namespace TalleRel.Plugins.Interfaces
{
    /// <summary>
    /// shipment record exchanged between the host program and a plugin
    /// </summary>
    public class PluginShipmentData
    {
        /// <summary>
        /// Left at the int default of 0 until a host or plugin sets it; nothing here limits its
        /// range.
        /// </summary>
        public int Status;
        /// <summary>
        /// Every string field starts as an empty string, so a new record never holds null text
        /// unless a caller assigns null later.
        /// </summary>
        public string ErrorMessage = string.Empty;
        public string MarketplaceName = string.Empty;
        public string StoreID = string.Empty;
        public string StoreName = string.Empty;
        /// <summary>
        /// The order time is kept as plain text, and no date format is enforced on it.
        /// </summary>
        public string OrderDateTime = string.Empty;
        public string ReferenceId = string.Empty;
        public string ReferenceId2 = string.Empty;
        public string ReferenceId3 = string.Empty;
        public string ReferenceId4 = string.Empty;
        public string ToName = string.Empty;
        public string ToAddress1 = string.Empty;
        public string ToAddress2 = string.Empty;
        public string ToAddress3 = string.Empty;
        public string ToAddress4 = string.Empty;
        public string ToCity = string.Empty;
        public string ToState = string.Empty;
        public string ToPostalCode = string.Empty;
        public string ToCountry = string.Empty;
        public string ToPhone = string.Empty;
        public string ToEmail = string.Empty;
        public string MailClass = string.Empty;
        public string ShippingService = string.Empty;
        /// <summary>
        /// Weight, declared value and the box dimensions are all stored as strings, so any parsing
        /// or choice of units is left to the code that reads them.
        /// </summary>
        public string Weight = string.Empty;
        public string TrackingType = string.Empty;
        public string GroupCode = string.Empty;
        public string Description = string.Empty;
        public string DeclaredValue = string.Empty;
        public string Length = string.Empty;
        public string Width = string.Empty;
        public string Height = string.Empty;
        public string BoxSizeName = string.Empty;
        public string FromAddress1 = string.Empty;
        public string FromAddress2 = string.Empty;
        public string FromAddress3 = string.Empty;
        public string FromAddress4 = string.Empty;
        public string FromAddress5 = string.Empty;
        public string FromAddress6 = string.Empty;
        public string FromCity = string.Empty;
        public string FromState = string.Empty;
        public string FromZipCode = string.Empty;
        public string FromPhone = string.Empty;
        public string FromEmail = string.Empty;
        public string PartnerId = string.Empty;
        /// <summary>
        /// There are exactly ten fixed rubber stamp slots; adding more means adding fields, since
        /// there is no collection for them.
        /// </summary>
        public string RubberStamp1 = string.Empty;
        public string RubberStamp2 = string.Empty;
        public string RubberStamp3 = string.Empty;
        public string RubberStamp4 = string.Empty;
        public string RubberStamp5 = string.Empty;
        public string RubberStamp6 = string.Empty;
        public string RubberStamp7 = string.Empty;
        public string RubberStamp8 = string.Empty;
        public string RubberStamp9 = string.Empty;
        public string RubberStamp10 = string.Empty;
        public string Postage = string.Empty;
        public string TrackingNumber = string.Empty;
        /// <summary>
        /// Each record builds its own new collections in these initializers, so two records never
        /// share one collection unless a caller assigns the same instance to both.
        /// </summary>
        public MailClassAutomationObjectCollection SourceDataMailClassAutomationCollection = new MailClassAutomationObjectCollection();
        public ServiceOption_ObjectCollection SourceDataTrackingAutomationCollection = new ServiceOption_ObjectCollection("Tracking");

        /// <summary>
        /// The body is empty because the field initializers above already run for each new instance
        /// before it.
        /// </summary>
        public PluginShipmentData()
        {
        }
    }
}
