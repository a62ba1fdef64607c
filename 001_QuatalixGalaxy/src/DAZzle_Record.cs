/*
 * Holds one shipping-label package read from a package XML element and exposes its values through
 * plain get/set properties. The XmlNode constructor saves the node's inner XML, records the
 * test-print flag and then calls LoadDAZzleXML. That method reads child elements and the
 * attributes of two option elements by name, fills defaults for several yes/no flags, applies
 * fixed test-print values, parses the two dates, converts the mail class and looks up its code.
 * Loading also reads shared state on Form1: a fixed postage balance, the mail-class code
 * collection and the active profile's static description and rubber stamps, which override the
 * XML. Copy duplicates another record through its public properties, and ReplyPostage is the only
 * property whose getter computes its result instead of returning its field.
 */
using System;
using System.Xml;
using System.Windows.Forms;
using System.Security.Principal;
using System.Net.NetworkInformation;
using System.Xml.Serialization;
using System.Collections.Generic;
using Microsoft.Win32;
using Microsoft.VisualBasic;
using System.Security.Cryptography;
using Quatalix.Galaxy;
using TalleRel;
using TalleRel.AddressBook;

namespace Quatalix.Galaxy
{
    /// <summary>
    /// Most fields are strings holding trimmed element text as written, so yes/no options keep
    /// whatever spelling the XML used and any comparison made on them must allow for that. Only a
    /// handful are typed: account number, balances, value, fee, postage, the two dates, the node
    /// index and a few booleans. A record built with the parameterless constructor keeps the
    /// initializers below: empty strings, zero numbers, false flags, an empty ship-together list
    /// and DateTime.MinValue for both dates.
    /// </summary>
    public class DAZzle_Record
    {
        /// <summary>
        /// Declared long, but LoadDAZzleXML parses it with Convert.ToInt32, so an XML value above
        /// 2147483647 throws OverflowException, the bare catch swallows it and the field keeps its
        /// previous value, which is 0 on a new record.
        /// </summary>
        private long m_accountnumber; 
        /// <summary>
        /// Either the XML PostageBalance or, when Form1.FixedPostageBalance is above zero, that
        /// fixed amount, which then takes precedence over the XML.
        /// </summary>
        private decimal m_postagebalance;
        /// <summary>
        /// Store ID, store name and marketplace name are plain trimmed element text with no
        /// validation or lookup; a missing element leaves them empty.
        /// </summary>
        private string m_storeid = string.Empty;
        private string m_storename = string.Empty;
        private string m_marketplacename = string.Empty;
        /// <summary>
        /// Path and file name of the source XML; LoadDAZzleXML never sets them, so they stay empty
        /// until a caller assigns them through XmlFilePath and XmlFileName or through Copy.
        /// </summary>
        private string m_xmlfilepath = string.Empty;
        private string m_xmlfilename = string.Empty; 
        /// <summary>
        /// Must be set before LoadDAZzleXML runs, because the load overwrites PIC, final postage,
        /// transaction ID and insurance fee with fixed values when this is true; the constructor
        /// taking a node sets it first for that reason.
        /// </summary>
        private bool m_testprint;
        /// <summary>
        /// Never read from XML; it changes only through the Delete property or Copy.
        /// </summary>
        private bool m_delete;
        /// <summary>
        /// The four reference IDs are independent trimmed strings; an absent element leaves the
        /// matching one empty on a new record.
        /// </summary>
        private string m_referenceid = string.Empty;
        private string m_referenceid2 = string.Empty;
        private string m_referenceid3 = string.Empty;
        private string m_referenceid4 = string.Empty;
        /// <summary>
        /// Starts as an empty list so a new record can be enumerated without a null check;
        /// LoadDAZzleXML replaces it with the result of deserializing the ShipTogether element and
        /// leaves it untouched if that throws.
        /// </summary>
        private List <string> m_shiptogetherids = new List<string>();
        /// <summary>
        /// Order and box IDs are stored as text exactly as trimmed from their elements, with no
        /// numeric parsing.
        /// </summary>
        private string m_momorderid = string.Empty;
        private string m_momboxid = string.Empty;
        /// <summary>
        /// Holds the raw XML mail class only until the end of LoadDAZzleXML, which replaces it with
        /// the converted name that the MailClassCode lookup then matches against.
        /// </summary>
        private string m_mailclass = string.Empty;
        /// <summary>
        /// Description and retail indicator for consolidator labels, both kept as raw trimmed text.
        /// </summary>
        private string m_consolidatormailclassdescription = string.Empty;
        private string m_retailindicator = string.Empty;
        /// <summary>
        /// True only when the IsConsolidatorLabel element reads true in some letter case; any other
        /// text, including 1 or yes, gives false, and an absent element leaves the previous value.
        /// </summary>
        private bool m_isconsolidatorlabel;
        /// <summary>
        /// Found by matching the converted mail class against
        /// Form1.PostBackDataMailClassObjCollection, with each single quote doubled; it stays empty
        /// on a new record when nothing matches.
        /// </summary>
        private string m_mailclasscode = string.Empty;
        /// <summary>
        /// Date advance and package type stay as text; the package type is also handed to the mail
        /// class conversion at the end of loading.
        /// </summary>
        private string m_dateadvance = string.Empty;
        private string m_packagetype = string.Empty;
        /// <summary>
        /// Kept as text: LoadDAZzleXML stores the literal FALSE when the element is absent,
        /// otherwise the trimmed text as written, even when that text is empty. The ReplyPostage
        /// getter folds this field and the scan-based return label field into one TRUE/FALSE
        /// answer.
        /// </summary>
        private string m_replypostage = string.Empty;
        private string m_scanbasedreturnlabel = string.Empty;
        /// <summary>
        /// Weight and the three dimensions are unparsed text, so an empty string means the element
        /// was absent or blank and callers must parse the numbers themselves.
        /// </summary>
        private string m_weightoz = string.Empty;
        private string m_actualweight = string.Empty;
        private string m_width = string.Empty;
        private string m_length = string.Empty;
        private string m_depth = string.Empty;
        /// <summary>
        /// Balloon, non-machinable, oversize and stealth default to FALSE when their element is
        /// missing, unlike most strings here, which default to empty.
        /// </summary>
        private string m_balloonrate = string.Empty;
        private string m_nonmachinable = string.Empty;
        private string m_oversizerate = string.Empty;
        private string m_stealth = string.Empty;
        /// <summary>
        /// Most service options below, through m_adultsignaturerestricted, come from attributes of
        /// the Services or PriorityMailExpressDeliveryOptions elements rather than from child
        /// elements; the insurance fee, hold-for-pickup and open-and-distribute values are the
        /// exceptions and come from child elements.
        /// </summary>
        private string m_registeredmail = string.Empty;
        private string m_insuredmail = string.Empty;
        /// <summary>
        /// Parsed with Convert.ToDecimal; unparsable text is ignored, and a test print always
        /// replaces it with 1.23.
        /// </summary>
        private decimal m_insurancefee;
        private string m_certifiedmail = string.Empty;
        private string m_restricteddelivery = string.Empty;
        private string m_certificateofmailing = string.Empty;
        private string m_returnreceipt = string.Empty;
        private string m_holdforpickup = string.Empty;
        private string m_openanddistribute = string.Empty;
        /// <summary>
        /// Tracking text is compared with exactly ON during a test print to decide whether the PIC
        /// gets the fixed test value.
        /// </summary>
        private string m_uspstracking = string.Empty;
        private string m_signatureconfirmation = string.Empty;
        private string m_prioritymailexpress1030 = string.Empty;
        /// <summary>
        /// Signature-required and the three weekend and holiday delivery options can be given by
        /// both option elements; PriorityMailExpressDeliveryOptions is read second, so its values
        /// win when both carry the same attribute.
        /// </summary>
        private string m_signaturerequired = string.Empty;
        private string m_sundaydelivery = string.Empty;
        private string m_saturdaydelivery = string.Empty;
        private string m_holidaydelivery = string.Empty;
        private string m_adultsignaturerequired = string.Empty;
        private string m_adultsignaturerestricted = string.Empty;
        /// <summary>
        /// COD is read as a Services attribute and kept as text, not as an amount.
        /// </summary>
        private string m_cod = string.Empty;
        /// <summary>
        /// Filled from the CostCenter element, not from an element named GroupCode.
        /// </summary>
        private string m_groupcode = string.Empty;
        /// <summary>
        /// Declared value parsed as decimal; a blank or malformed Value element leaves it at its
        /// previous amount.
        /// </summary>
        private decimal m_value;
        /// <summary>
        /// Special contents and description are trimmed element text, but a non-empty static
        /// description on the active profile replaces the description at the end of loading.
        /// </summary>
        private string m_specialcontents = string.Empty;
        private string m_description = string.Empty;
        /// <summary>
        /// Filled from the DdpRate and DdpPayer elements and kept as text.
        /// </summary>
        private string m_taxdutyamount = string.Empty;
        private string m_taxdutypayer = string.Empty;
        private string m_customsformtype = string.Empty;
        /// <summary>
        /// Five fixed customs line slots, each with quantity, weight, description, value and
        /// country, all held as trimmed text; the loader has no slot for a sixth line.
        /// </summary>
        private string m_customsquantity1 = string.Empty;
        private string m_customsweight1 = string.Empty;
        private string m_customsdescription1 = string.Empty;
        private string m_customsvalue1 = string.Empty;
        private string m_customscountry1 = string.Empty;
        private string m_customsquantity2 = string.Empty;
        private string m_customsweight2 = string.Empty;
        private string m_customsdescription2 = string.Empty;
        private string m_customsvalue2 = string.Empty;
        private string m_customscountry2 = string.Empty;
        private string m_customsquantity3 = string.Empty;
        private string m_customsweight3 = string.Empty;
        private string m_customsdescription3 = string.Empty;
        private string m_customsvalue3 = string.Empty;
        private string m_customscountry3 = string.Empty;
        private string m_customsquantity4 = string.Empty;
        private string m_customsweight4 = string.Empty;
        private string m_customsdescription4 = string.Empty;
        private string m_customsvalue4 = string.Empty;
        private string m_customscountry4 = string.Empty;
        private string m_customsquantity5 = string.Empty;
        private string m_customsweight5 = string.Empty;
        private string m_customsdescription5 = string.Empty;
        private string m_customsvalue5 = string.Empty;
        private string m_customscountry5 = string.Empty;
        /// <summary>
        /// Contents type, signer and certify flag are customs-form values read from same-named
        /// elements as raw text.
        /// </summary>
        private string m_contentstype = string.Empty;
        private string m_customssigner = string.Empty;
        private string m_customscertify = string.Empty;
        /// <summary>
        /// Never read from XML; only the EndorsementLine property and Copy set it.
        /// </summary>
        private string m_endorsementline = string.Empty;
        /// <summary>
        /// Recipient name, title and company; the name is also compared with the first address line
        /// during load.
        /// </summary>
        private string m_toname = string.Empty;
        private string m_totitle = string.Empty;
        private string m_tocompany = string.Empty;
        /// <summary>
        /// Six address lines; after loading, a first line equal to ToName is dropped and the
        /// remaining lines move up one place.
        /// </summary>
        private string m_toaddress1 = string.Empty;
        private string m_toaddress2 = string.Empty;
        private string m_toaddress3 = string.Empty;
        private string m_toaddress4 = string.Empty;
        private string m_toaddress5 = string.Empty;
        private string m_toaddress6 = string.Empty;
        private string m_tocity = string.Empty;
        private string m_tostate = string.Empty;
        private string m_topostalcode = string.Empty;
        private string m_tozip4 = string.Empty;
        /// <summary>
        /// Country, delivery point, carrier route, return code, email and phone are copied as
        /// trimmed text with no format checks.
        /// </summary>
        private string m_tocountry = string.Empty;
        private string m_todeliverypoint = string.Empty;
        private string m_tocarrierroute = string.Empty;
        private string m_toreturncode = string.Empty;
        private string m_toemail = string.Empty;
        private string m_tophone = string.Empty;
        /// <summary>
        /// Ten stamp lines from XML; stamps 1 to 5 can be overridden by the active profile's static
        /// stamps, while stamps 6 to 10 cannot.
        /// </summary>
        private string m_rubberstamp1 = string.Empty;
        private string m_rubberstamp2 = string.Empty;
        private string m_rubberstamp3 = string.Empty;
        private string m_rubberstamp4 = string.Empty;
        private string m_rubberstamp5 = string.Empty;
        private string m_rubberstamp6 = string.Empty;
        private string m_rubberstamp7 = string.Empty;
        private string m_rubberstamp8 = string.Empty;
        private string m_rubberstamp9 = string.Empty;
        private string m_rubberstamp10 = string.Empty;
        /// <summary>
        /// Return address lines are not read by LoadDAZzleXML; they start empty and change only
        /// through their properties or Copy.
        /// </summary>
        private string m_returnaddress1 = string.Empty;
        private string m_returnaddress2 = string.Empty;
        private string m_returnaddress3 = string.Empty;
        private string m_returnaddress4 = string.Empty;
        private string m_returnaddress5 = string.Empty;
        private string m_returnaddress6 = string.Empty;
        /// <summary>
        /// Status is the raw Status element text; nothing in this class interprets it.
        /// </summary>
        private string m_status = string.Empty;
        /// <summary>
        /// PIC element text, falling back to the CustomsNumber element when the PIC is still empty
        /// after its element is read; a test print may overwrite it with a fixed value.
        /// </summary>
        private string m_pic = string.Empty;
        /// <summary>
        /// Not filled by LoadDAZzleXML even though a CustomsNumber element is read there; that
        /// element's text goes into m_pic instead.
        /// </summary>
        private string m_customsnumber = string.Empty;
        /// <summary>
        /// Zero means absent or unparsable; test prints with zero final postage get 999.99 here.
        /// </summary>
        private decimal m_finalpostage;
        private string m_transactionid = string.Empty;
        /// <summary>
        /// new DateTime() is DateTime.MinValue; LoadDAZzleXML always replaces both dates, using
        /// DateTime.Now when the text cannot be parsed.
        /// </summary>
        private DateTime m_transactiondatetime = new DateTime();
        private DateTime m_postmarkdate = new DateTime();
        /// <summary>
        /// Set only when the PostedBack element text is exactly True; true or TRUE give false.
        /// </summary>
        private bool m_postedback;
        /// <summary>
        /// Not set by LoadDAZzleXML; callers assign it through XmlNodeIndex.
        /// </summary>
        private int m_xmlnodeindex;
        /// <summary>
        /// InnerXml of the package element captured by the XmlNode constructor; LoadDAZzleXML does
        /// not update it, so reloading an existing record from another node keeps the first node's
        /// XML.
        /// </summary>
        private string m_xmlsource = string.Empty;

        /// <summary>
        /// Leaves every field at its initializer; callers then fill the record through properties,
        /// Copy or LoadDAZzleXML.
        /// </summary>
        public DAZzle_Record()
        {
        } // DAZzle_Record

        /// <summary>
        /// The order matters: m_testprint must be set before LoadDAZzleXML so its test-print block
        /// sees the flag. A null packagenode throws NullReferenceException on the InnerXml read
        /// before any field changes.
        /// </summary>
        public DAZzle_Record(XmlNode packagenode, bool testprint)
        {
            m_xmlsource = packagenode.InnerXml;
            m_testprint = testprint;
            LoadDAZzleXML(packagenode);
        } // DAZzle_Record

        /// <summary>
        /// Assigns fields from the source record's public properties, so values arrive as the
        /// getters present them rather than as stored. recordToCopy must not be null, because the
        /// first property read would throw. No reload happens, so test-print values and the
        /// converted mail class in the source carry over unchanged.
        /// </summary>
        public void Copy(DAZzle_Record recordToCopy)
        {
            m_accountnumber = recordToCopy.AccountNumber;
            m_postagebalance = recordToCopy.PostageBalance;
            m_marketplacename = recordToCopy.MarketplaceName;
            m_storeid = recordToCopy.StoreID;
            m_storename = recordToCopy.StoreName;
            m_xmlfilepath = recordToCopy.XmlFilePath;
            m_xmlfilename = recordToCopy.XmlFileName;
            // TestPrint is copied as a flag only; the fixed test values already in the source's
            // fields come across through their own properties.
            m_testprint = recordToCopy.TestPrint;
            m_delete = recordToCopy.Delete;
            m_referenceid = recordToCopy.ReferenceID;
            m_referenceid2 = recordToCopy.ReferenceID2;
            m_referenceid3 = recordToCopy.ReferenceID3;
            m_referenceid4 = recordToCopy.ReferenceID4;
            // Reference assignment: after Copy both records share one List<string>, so adding to
            // or removing from either is seen by the other.
            m_shiptogetherids = recordToCopy.ShipTogetherIdList;
            m_momorderid = recordToCopy.MomOrderId;
            m_momboxid = recordToCopy.MomBoxId;
            m_mailclass = recordToCopy.MailClass;
            // Read straight from the private field, which C# allows within the same class; the
            // ConsolidatorMailClassDescription property returns the same value.
            m_consolidatormailclassdescription = recordToCopy.m_consolidatormailclassdescription;
            m_retailindicator = recordToCopy.RetailIndicator;
            m_mailclasscode = recordToCopy.MailClassCode;
            m_dateadvance = recordToCopy.DateAdvance;
            m_packagetype = recordToCopy.PackageType;
            // The ReplyPostage getter returns TRUE when either reply postage or the scan-based
            // return label text is TRUE in any case, so this field becomes normalized text.
            // Example: source reply FALSE with scan-based true gives the copy TRUE, while the
            // scan-based field on the next line is copied raw.
            m_replypostage = recordToCopy.ReplyPostage;
            m_scanbasedreturnlabel = recordToCopy.PrintScanBasedReturnLabel;
            m_weightoz = recordToCopy.WeightOz;
            m_actualweight = recordToCopy.ActualWeight;
            m_width = recordToCopy.Width;
            m_length = recordToCopy.Length;
            m_depth = recordToCopy.Depth;
            m_nonmachinable = recordToCopy.NonMachinable;
            m_balloonrate = recordToCopy.BalloonRate;
            // The boolean consolidator flag copies directly, with no text interpretation.
            m_isconsolidatorlabel = recordToCopy.IsConsolidatorLabel;
            m_oversizerate = recordToCopy.OversizeRate;
            m_taxdutyamount = recordToCopy.TaxDutyAmount;
            m_taxdutypayer = recordToCopy.TaxDutyPayer;
            m_stealth = recordToCopy.Stealth;
            m_signaturerequired = recordToCopy.SignatureRequired;
            m_saturdaydelivery = recordToCopy.SaturdayDelivery;
            m_sundaydelivery = recordToCopy.SundayDelivery;
            m_holidaydelivery = recordToCopy.HolidayDelivery;
            m_registeredmail = recordToCopy.RegisteredMail;
            m_insuredmail = recordToCopy.InsuredMail;
            // Decimal insurance fee and, further down, the declared value and final postage copy
            // as numbers, so no parsing can fail here.
            m_insurancefee = recordToCopy.InsuranceFee;
            m_certifiedmail = recordToCopy.CertifiedMail;
            m_restricteddelivery = recordToCopy.RestrictedDelivery;
            m_certificateofmailing = recordToCopy.CertificateOfMailing;
            m_returnreceipt = recordToCopy.ReturnReceipt;
            m_holdforpickup = recordToCopy.HoldForPickup;
            m_openanddistribute = recordToCopy.OpenAndDistribute;
            m_uspstracking = recordToCopy.USPSTracking;
            m_signatureconfirmation = recordToCopy.SignatureConfirmation;
            m_adultsignaturerequired = recordToCopy.AdultSignatureRequired;
            m_adultsignaturerestricted = recordToCopy.AdultSignatureRestricted;
            m_signaturerequired = recordToCopy.SignatureRequired;
            m_saturdaydelivery = recordToCopy.SaturdayDelivery;
            m_sundaydelivery = recordToCopy.SundayDelivery;
            m_holidaydelivery = recordToCopy.HolidayDelivery;
            m_prioritymailexpress1030 = recordToCopy.PriorityMailExpress1030;
            m_cod = recordToCopy.COD;
            m_groupcode = recordToCopy.GroupCode;
            m_value = recordToCopy.Value;
            m_description = recordToCopy.Description;
            m_specialcontents = recordToCopy.SpecialContents;
            m_customsformtype = recordToCopy.CustomsFormType;
            m_customsquantity1 = recordToCopy.CustomsQuantity1;
            m_customsweight1 = recordToCopy.CustomsWeight1;
            m_customsdescription1 = recordToCopy.CustomsDescription1;
            m_customsvalue1 = recordToCopy.CustomsValue1;
            m_customscountry1 = recordToCopy.CustomsCountry1;
            m_customsquantity2 = recordToCopy.CustomsQuantity2;
            m_customsweight2 = recordToCopy.CustomsWeight2;
            m_customsdescription2 = recordToCopy.CustomsDescription2;
            m_customsvalue2 = recordToCopy.CustomsValue2;
            m_customscountry2 = recordToCopy.CustomsCountry2;
            m_customsquantity3 = recordToCopy.CustomsQuantity3;
            m_customsweight3 = recordToCopy.CustomsWeight3;
            m_customsdescription3 = recordToCopy.CustomsDescription3;
            m_customsvalue3 = recordToCopy.CustomsValue3;
            m_customscountry3 = recordToCopy.CustomsCountry3;
            m_customsquantity4 = recordToCopy.CustomsQuantity4;
            m_customsweight4 = recordToCopy.CustomsWeight4;
            m_customsdescription4 = recordToCopy.CustomsDescription4;
            m_customsvalue4 = recordToCopy.CustomsValue4;
            m_customscountry4 = recordToCopy.CustomsCountry4;
            m_customsquantity5 = recordToCopy.CustomsQuantity5;
            m_customsweight5 = recordToCopy.CustomsWeight5;
            m_customsdescription5 = recordToCopy.CustomsDescription5;
            m_customsvalue5 = recordToCopy.CustomsValue5;
            m_customscountry5 = recordToCopy.CustomsCountry5;
            m_contentstype = recordToCopy.ContentsType;
            m_customssigner = recordToCopy.CustomsSigner;
            m_customscertify = recordToCopy.CustomsCertify;
            m_endorsementline = recordToCopy.EndorsementLine;
            m_toname = recordToCopy.ToName;
            m_totitle = recordToCopy.ToTitle;
            m_tocompany = recordToCopy.ToCompany;
            m_toaddress1 = recordToCopy.ToAddress1;
            m_toaddress2 = recordToCopy.ToAddress2;
            m_toaddress3 = recordToCopy.ToAddress3;
            m_toaddress4 = recordToCopy.ToAddress4;
            m_toaddress5 = recordToCopy.ToAddress5;
            m_toaddress6 = recordToCopy.ToAddress6;
            m_tocity = recordToCopy.ToCity;
            m_tostate = recordToCopy.ToState;
            m_topostalcode = recordToCopy.ToPostalCode;
            m_tozip4 = recordToCopy.ToZIP4;
            m_tocountry = recordToCopy.ToCountry;
            m_todeliverypoint = recordToCopy.ToDeliveryPoint;
            m_tocarrierroute = recordToCopy.ToCarrierRoute;
            m_toreturncode = recordToCopy.ToReturnCode;
            m_toemail = recordToCopy.ToEmail;
            m_tophone = recordToCopy.ToPhone;
            m_rubberstamp1 = recordToCopy.RubberStamp1;
            m_rubberstamp2 = recordToCopy.RubberStamp2;
            m_rubberstamp3 = recordToCopy.RubberStamp3;
            m_rubberstamp4 = recordToCopy.RubberStamp4;
            m_rubberstamp5 = recordToCopy.RubberStamp5;
            m_rubberstamp6 = recordToCopy.RubberStamp6;
            m_rubberstamp7 = recordToCopy.RubberStamp7;
            m_rubberstamp8 = recordToCopy.RubberStamp8;
            m_rubberstamp9 = recordToCopy.RubberStamp9;
            m_rubberstamp10 = recordToCopy.RubberStamp10;
            m_returnaddress1 = recordToCopy.ReturnAddress1;
            m_returnaddress2 = recordToCopy.ReturnAddress2;
            m_returnaddress3 = recordToCopy.ReturnAddress3;
            m_returnaddress4 = recordToCopy.ReturnAddress4;
            m_returnaddress5 = recordToCopy.ReturnAddress5;
            m_returnaddress6 = recordToCopy.ReturnAddress6;
            // Status, PIC and customs number copy as stored; the copy's PIC may therefore be the
            // CustomsNumber fallback or a test value.
            m_status = recordToCopy.Status;
            m_pic = recordToCopy.PIC;
            m_customsnumber = recordToCopy.CustomsNumber;
            m_finalpostage = recordToCopy.FinalPostage;
            m_transactionid = recordToCopy.TransactionID;
            // Both dates copy as stored, including a DateTime.Now fallback chosen when the source
            // was loaded.
            m_transactiondatetime = recordToCopy.TransactionDateTime;
            m_postmarkdate = recordToCopy.PostmarkDate;
            m_postedback = recordToCopy.PostedBack;
            // Node index and XmlSource copy as-is, so the copy reports the source node's position
            // and inner XML.
            m_xmlnodeindex = recordToCopy.XmlNodeIndex;
            m_xmlsource = recordToCopy.XmlSource;
        } // Copy

        /// <summary>
        /// Fills fields from the child elements of PackageNode, then applies test-print values,
        /// parses the two dates, converts the mail class and looks up its code, and finally lets
        /// the active profile override the description and the first five stamps. Each lookup uses
        /// the XmlNode string indexer, which returns the first child element with that exact,
        /// case-sensitive name or null. Absent elements leave fields as they were, so reloading a
        /// record keeps stale values except where a default or fallback is written. Element text is
        /// trimmed; option attribute text is not.
        /// </summary>
        public void LoadDAZzleXML(XmlNode PackageNode)
        {
            // Raw date strings held until after the test-print step; they stay empty when the
            // element is absent, which makes the later Substring calls throw and fall back to
            // DateTime.Now.
            string postmarktime = string.Empty;
            string transactiondatetimetime = string.Empty;

            // A missing or unparsable AccountNumber leaves the previous value; the bare catch
            // swallows FormatException and OverflowException alike.
            if (PackageNode["AccountNumber"] != null)
            {
                try
                {
                    m_accountnumber = Convert.ToInt32(PackageNode["AccountNumber"].InnerText.Trim());
                }
                catch
                {
                }
            }

            // A fixed balance on Form1 above zero wins over the XML, and the PostageBalance
            // element is then not read at all; zero or a negative amount lets the XML value
            // through.
            if (Form1.FixedPostageBalance > 0)
            {
                m_postagebalance = Form1.FixedPostageBalance;
            }
            else if (PackageNode["PostageBalance"] != null)
            {
                try
                {
                    // Convert.ToDecimal parses with the current culture's number format, so text
                    // written with a different decimal separator may throw or read differently; a
                    // throw is swallowed and the old balance stays.
                    m_postagebalance = Convert.ToDecimal(PackageNode["PostageBalance"].InnerText.Trim());
                }
                catch
                {
                }
            }

            // Plain text elements from here follow one pattern: copy trimmed text when present,
            // otherwise keep the current value.
            if (PackageNode["MarketplaceName"] != null)
            {
                m_marketplacename = PackageNode["MarketplaceName"].InnerText.Trim();
            }

            if (PackageNode["StoreId"] != null)
            {
                m_storeid = PackageNode["StoreId"].InnerText.Trim();
            }

            if (PackageNode["StoreName"] != null)
            {
                m_storename = PackageNode["StoreName"].InnerText.Trim();
            }

            if (PackageNode["ReferenceID"] != null)
            {
                m_referenceid = PackageNode["ReferenceID"].InnerText.Trim();
            }

            if (PackageNode["ReferenceID2"] != null)
            {
                m_referenceid2 = PackageNode["ReferenceID2"].InnerText.Trim();
            }

            if (PackageNode["ReferenceID3"] != null)
            {
                m_referenceid3 = PackageNode["ReferenceID3"].InnerText.Trim();
            }

            if (PackageNode["ReferenceID4"] != null)
            {
                m_referenceid4 = PackageNode["ReferenceID4"].InnerText.Trim();
            }

            if (PackageNode["MomOrderID"] != null)
            {
                m_momorderid = PackageNode["MomOrderID"].InnerText.Trim();
            }

            if (PackageNode["MomBoxID"] != null)
            {
                m_momboxid = PackageNode["MomBoxID"].InnerText.Trim();
            }

            // ShipTogether's inner XML is passed to XmlHelper.GetObjectFromXml and cast to
            // List<string>; any exception, including a failed cast, is swallowed and the existing
            // list stays.
            if (PackageNode["ShipTogether"] != null)
            {
                try
                {
                    m_shiptogetherids = (List<string>)XmlHelper.GetObjectFromXml(PackageNode["ShipTogether"].InnerXml, typeof(List<string>));
                }
                catch
                {
                }
            }

            if (PackageNode["PIC"] != null)
            {
                m_pic = PackageNode["PIC"].InnerText.Trim();
            }
            // The fallback runs only when m_pic is still empty at this point, which on a reloaded
            // record also depends on what an earlier load stored. Example: PIC element blank and
            // CustomsNumber element " ABC " gives m_pic "ABC".
            if (m_pic.Length == 0)
            {
                if (PackageNode["CustomsNumber"] != null)
                {
                    m_pic = PackageNode["CustomsNumber"].InnerText.Trim();
                }
            } // if
            
            // Raw mail class text; it is upper-cased for the test-print prefix checks and
            // converted only near the end of this method.
            if (PackageNode["MailClass"] != null)
            {
                m_mailclass = PackageNode["MailClass"].InnerText.Trim();
            }

            if (PackageNode["ConsolidatorMailClassDescription"] != null)
            {
                m_consolidatormailclassdescription = PackageNode["ConsolidatorMailClassDescription"].InnerText.Trim();
            }

            if (PackageNode["RetailIndicator"] != null)
            {
                m_retailindicator = PackageNode["RetailIndicator"].InnerText.Trim();
            }

            if (PackageNode["IsConsolidatorLabel"] != null)
            {
                // CurrentCultureIgnoreCase compare against true, so True and TRUE both set the
                // flag while 1 or yes clear it.
                m_isconsolidatorlabel = String.Equals("true", PackageNode["IsConsolidatorLabel"].InnerText.Trim(), StringComparison.CurrentCultureIgnoreCase);
            }

            if (PackageNode["DateAdvance"] != null)
            {
                m_dateadvance = PackageNode["DateAdvance"].InnerText.Trim();
            }

            if (PackageNode["PackageType"] != null)
            {
                m_packagetype = PackageNode["PackageType"].InnerText.Trim();
            }

            // This default pattern repeats for the next five flags: an absent element means the
            // literal FALSE, a present element means its trimmed text, even when that text is
            // empty.
            if (PackageNode["ReplyPostage"] != null)
            {
                m_replypostage = PackageNode["ReplyPostage"].InnerText.Trim();
            }
            else
            {
                m_replypostage = "FALSE";
            }
            // The scan-based return label flag feeds the ReplyPostage getter, so a TRUE here makes
            // ReplyPostage report TRUE even when reply postage itself is FALSE.
            if (PackageNode["PrintScanBasedReturnLabel"] != null)
            {
                m_scanbasedreturnlabel = PackageNode["PrintScanBasedReturnLabel"].InnerText.Trim();
            }
            else
            {
                m_scanbasedreturnlabel = "FALSE";
            }

            // The non-machinable text is later passed to the mail class conversion together with
            // the package type.
            if (PackageNode["NonMachinable"] != null)
            {
                m_nonmachinable = PackageNode["NonMachinable"].InnerText.Trim();
            }
            else
            {
                m_nonmachinable = "FALSE";
            }

            if (PackageNode["BalloonRate"] != null)
            {
                m_balloonrate = PackageNode["BalloonRate"].InnerText.Trim();
            }
            else
            {
                m_balloonrate = "FALSE";
            }

            if (PackageNode["OversizeRate"] != null)
            {
                m_oversizerate = PackageNode["OversizeRate"].InnerText.Trim();
            }
            else
            {
                m_oversizerate = "FALSE";
            }

            if (PackageNode["Stealth"] != null)
            {
                m_stealth = PackageNode["Stealth"].InnerText.Trim();
            }
            else
            {
                m_stealth = "FALSE";
            }

            if (PackageNode["FinalPostage"] != null)
            {
                try
                {
                    // FinalPostage keeps its old value if unparsable; a test print later turns a
                    // zero here into 999.99.
                    m_finalpostage = Convert.ToDecimal(PackageNode["FinalPostage"].InnerText.Trim());
                }
                catch
                {
                }
            }

            // The XML description can still be replaced by the profile's static description at the
            // end of this method.
            if (PackageNode["Description"] != null)
            {
                m_description = PackageNode["Description"].InnerText.Trim();
            }

            // CostCenter feeds GroupCode; there is no GroupCode element lookup.
            if (PackageNode["CostCenter"] != null)
            {
                m_groupcode = PackageNode["CostCenter"].InnerText.Trim();
            }

            // Weights and dimensions are stored without parsing, so bad numbers pass through
            // unnoticed here.
            if (PackageNode["WeightOz"] != null)
            {
                m_weightoz = PackageNode["WeightOz"].InnerText.Trim();
            }

            if (PackageNode["ActualWeight"] != null)
            {
                m_actualweight = PackageNode["ActualWeight"].InnerText.Trim();
            }

            if (PackageNode["Width"] != null)
            {
                m_width = PackageNode["Width"].InnerText.Trim();
            }

            if (PackageNode["Length"] != null)
            {
                m_length = PackageNode["Length"].InnerText.Trim();
            }

            if (PackageNode["Depth"] != null)
            {
                m_depth = PackageNode["Depth"].InnerText.Trim();
            }

            // Dates are only captured here as text; parsing waits until after the test-print block
            // near the end.
            if (PackageNode["PostmarkDate"] != null)
            {
                postmarktime = PackageNode["PostmarkDate"].InnerText.Trim();
            }

            if (PackageNode["TransactionDateTime"] != null)
            {
                transactiondatetimetime = PackageNode["TransactionDateTime"].InnerText.Trim();
            }

            // TransactionID is read now but a test print overwrites it with 1234.
            if (PackageNode["TransactionID"] != null)
            {
                m_transactionid = PackageNode["TransactionID"].InnerText.Trim();
            }

            // Value and InsuranceFee use the same swallow-on-failure parsing as the balance, so
            // malformed text silently keeps the old amount.
            if (PackageNode["Value"] != null)
            {
                try
                {
                    m_value = Convert.ToDecimal(PackageNode["Value"].InnerText.Trim());
                }
                catch
                {
                }
            }

            if (PackageNode["InsuranceFee"] != null)
            {
                try
                {
                    m_insurancefee = Convert.ToDecimal(PackageNode["InsuranceFee"].InnerText.Trim());
                }
                catch
                {
                }
            }

            // Recipient fields are read before the address shift below, which needs ToName already
            // loaded.
            if (PackageNode["ToName"] != null)
            {
                m_toname = PackageNode["ToName"].InnerText.Trim();
            }

            if (PackageNode["ToTitle"] != null)
            {
                m_totitle = PackageNode["ToTitle"].InnerText.Trim();
            }

            if (PackageNode["ToCompany"] != null)
            {
                m_tocompany = PackageNode["ToCompany"].InnerText.Trim();
            }

            if (PackageNode["ToAddress1"] != null)
            {
                m_toaddress1 = PackageNode["ToAddress1"].InnerText.Trim();
            }

            if (PackageNode["ToAddress2"] != null)
            {
                m_toaddress2 = PackageNode["ToAddress2"].InnerText.Trim();
            }

            if (PackageNode["ToAddress3"] != null)
            {
                m_toaddress3 = PackageNode["ToAddress3"].InnerText.Trim();
            }

            if (PackageNode["ToAddress4"] != null)
            {
                m_toaddress4 = PackageNode["ToAddress4"].InnerText.Trim();
            }

            if (PackageNode["ToAddress5"] != null)
            {
                m_toaddress5 = PackageNode["ToAddress5"].InnerText.Trim();
            }

            if (PackageNode["ToAddress6"] != null)
            {
                m_toaddress6 = PackageNode["ToAddress6"].InnerText.Trim();
            }

            if ((m_toname.Length > 0) && (m_toaddress1 == m_toname))
            {
                m_toaddress1 = m_toaddress2;
                m_toaddress2 = m_toaddress3;
                m_toaddress3 = m_toaddress4;
                m_toaddress4 = m_toaddress5;
                m_toaddress5 = m_toaddress6;
                m_toaddress6 = string.Empty;
            }

            // City and the fields after it are read after the shift, so the shift never touches
            // them.
            if (PackageNode["ToCity"] != null)
            {
                m_tocity = PackageNode["ToCity"].InnerText.Trim();
            }

            if (PackageNode["ToState"] != null)
            {
                m_tostate = PackageNode["ToState"].InnerText.Trim();
            }

            if (PackageNode["ToPostalCode"] != null)
            {
                m_topostalcode = PackageNode["ToPostalCode"].InnerText.Trim();
            }

            // ZIP+4 is kept separately from the postal code; nothing here joins or checks them.
            if (PackageNode["ToZIP4"] != null)
            {
                m_tozip4 = PackageNode["ToZIP4"].InnerText.Trim();
            }

            if (PackageNode["ToCountry"] != null)
            {
                m_tocountry = PackageNode["ToCountry"].InnerText.Trim();
            }

            if (PackageNode["ToDeliveryPoint"] != null)
            {
                m_todeliverypoint = PackageNode["ToDeliveryPoint"].InnerText.Trim();
            }

            if (PackageNode["ToCarrierRoute"] != null)
            {
                m_tocarrierroute = PackageNode["ToCarrierRoute"].InnerText.Trim();
            }

            if (PackageNode["ToReturnCode"] != null)
            {
                m_toreturncode = PackageNode["ToReturnCode"].InnerText.Trim();
            }

            // The element is spelled ToEMail with a capital M; a ToEmail element would not match
            // because XML names are case-sensitive.
            if (PackageNode["ToEMail"] != null)
            {
                m_toemail = PackageNode["ToEMail"].InnerText.Trim();
            }

            if (PackageNode["ToPhone"] != null)
            {
                m_tophone = PackageNode["ToPhone"].InnerText.Trim();
            }

            // Stamps are read now, and stamps 1 to 5 are overridden later if the active profile
            // has non-empty static stamps.
            if (PackageNode["RubberStamp1"] != null)
            {
                m_rubberstamp1 = PackageNode["RubberStamp1"].InnerText.Trim();
            }

            if (PackageNode["RubberStamp2"] != null)
            {
                m_rubberstamp2 = PackageNode["RubberStamp2"].InnerText.Trim();
            }

            if (PackageNode["RubberStamp3"] != null)
            {
                m_rubberstamp3 = PackageNode["RubberStamp3"].InnerText.Trim();
            }

            if (PackageNode["RubberStamp4"] != null)
            {
                m_rubberstamp4 = PackageNode["RubberStamp4"].InnerText.Trim();
            }

            if (PackageNode["RubberStamp5"] != null)
            {
                m_rubberstamp5 = PackageNode["RubberStamp5"].InnerText.Trim();
            }

            if (PackageNode["RubberStamp6"] != null)
            {
                m_rubberstamp6 = PackageNode["RubberStamp6"].InnerText.Trim();
            }

            if (PackageNode["RubberStamp7"] != null)
            {
                m_rubberstamp7 = PackageNode["RubberStamp7"].InnerText.Trim();
            }

            if (PackageNode["RubberStamp8"] != null)
            {
                m_rubberstamp8 = PackageNode["RubberStamp8"].InnerText.Trim();
            }

            if (PackageNode["RubberStamp9"] != null)
            {
                m_rubberstamp9 = PackageNode["RubberStamp9"].InnerText.Trim();
            }

            if (PackageNode["RubberStamp10"] != null)
            {
                m_rubberstamp10 = PackageNode["RubberStamp10"].InnerText.Trim();
            }

            // Status text is stored without interpretation.
            if (PackageNode["Status"] != null)
            {
                m_status = PackageNode["Status"].InnerText.Trim();
            }

            // DdpRate and DdpPayer fill the tax/duty amount and payer fields, kept as text.
            if (PackageNode["DdpRate"] != null)
            {
                m_taxdutyamount = PackageNode["DdpRate"].InnerText.Trim();
            }

            if (PackageNode["DdpPayer"] != null)
            {
                m_taxdutypayer = PackageNode["DdpPayer"].InnerText.Trim();
            }

            // Customs-form header values are read before the five customs line slots.
            if (PackageNode["CustomsFormType"] != null)
            {
                m_customsformtype = PackageNode["CustomsFormType"].InnerText.Trim();
            }

            if (PackageNode["ContentsType"] != null)
            {
                m_contentstype = PackageNode["ContentsType"].InnerText.Trim();
            }

            if (PackageNode["CustomsSigner"] != null)
            {
                m_customssigner = PackageNode["CustomsSigner"].InnerText.Trim();
            }

            if (PackageNode["CustomsCertify"] != null)
            {
                m_customscertify = PackageNode["CustomsCertify"].InnerText.Trim();
            }

            // Customs lines are read slot by slot; each part of a slot is independent, so a slot
            // can end up partly filled.
            if (PackageNode["CustomsQuantity1"] != null)
            {
                m_customsquantity1 = PackageNode["CustomsQuantity1"].InnerText.Trim();
            }

            if (PackageNode["CustomsWeight1"] != null)
            {
                m_customsweight1 = PackageNode["CustomsWeight1"].InnerText.Trim();
            }

            if (PackageNode["CustomsValue1"] != null)
            {
                m_customsvalue1 = PackageNode["CustomsValue1"].InnerText.Trim();
            }

            if (PackageNode["CustomsDescription1"] != null)
            {
                m_customsdescription1 = PackageNode["CustomsDescription1"].InnerText.Trim();
            }

            if (PackageNode["CustomsCountry1"] != null)
            {
                m_customscountry1 = PackageNode["CustomsCountry1"].InnerText.Trim();
            }

            if (PackageNode["CustomsQuantity2"] != null)
            {
                m_customsquantity2 = PackageNode["CustomsQuantity2"].InnerText.Trim();
            }

            if (PackageNode["CustomsWeight2"] != null)
            {
                m_customsweight2 = PackageNode["CustomsWeight2"].InnerText.Trim();
            }

            if (PackageNode["CustomsValue2"] != null)
            {
                m_customsvalue2 = PackageNode["CustomsValue2"].InnerText.Trim();
            }

            if (PackageNode["CustomsDescription2"] != null)
            {
                m_customsdescription2 = PackageNode["CustomsDescription2"].InnerText.Trim();
            }

            if (PackageNode["CustomsCountry2"] != null)
            {
                m_customscountry2 = PackageNode["CustomsCountry2"].InnerText.Trim();
            }

            if (PackageNode["CustomsQuantity3"] != null)
            {
                m_customsquantity3 = PackageNode["CustomsQuantity3"].InnerText.Trim();
            }

            if (PackageNode["CustomsWeight3"] != null)
            {
                m_customsweight3 = PackageNode["CustomsWeight3"].InnerText.Trim();
            }

            if (PackageNode["CustomsValue3"] != null)
            {
                m_customsvalue3 = PackageNode["CustomsValue3"].InnerText.Trim();
            }

            if (PackageNode["CustomsDescription3"] != null)
            {
                m_customsdescription3 = PackageNode["CustomsDescription3"].InnerText.Trim();
            }

            if (PackageNode["CustomsCountry3"] != null)
            {
                m_customscountry3 = PackageNode["CustomsCountry3"].InnerText.Trim();
            }

            if (PackageNode["CustomsQuantity4"] != null)
            {
                m_customsquantity4 = PackageNode["CustomsQuantity4"].InnerText.Trim();
            }

            if (PackageNode["CustomsWeight4"] != null)
            {
                m_customsweight4 = PackageNode["CustomsWeight4"].InnerText.Trim();
            }

            if (PackageNode["CustomsValue4"] != null)
            {
                m_customsvalue4 = PackageNode["CustomsValue4"].InnerText.Trim();
            }

            if (PackageNode["CustomsDescription4"] != null)
            {
                m_customsdescription4 = PackageNode["CustomsDescription4"].InnerText.Trim();
            }

            if (PackageNode["CustomsCountry4"] != null)
            {
                m_customscountry4 = PackageNode["CustomsCountry4"].InnerText.Trim();
            }

            if (PackageNode["CustomsQuantity5"] != null)
            {
                m_customsquantity5 = PackageNode["CustomsQuantity5"].InnerText.Trim();
            }

            if (PackageNode["CustomsWeight5"] != null)
            {
                m_customsweight5 = PackageNode["CustomsWeight5"].InnerText.Trim();
            }

            if (PackageNode["CustomsValue5"] != null)
            {
                m_customsvalue5 = PackageNode["CustomsValue5"].InnerText.Trim();
            }

            if (PackageNode["CustomsDescription5"] != null)
            {
                m_customsdescription5 = PackageNode["CustomsDescription5"].InnerText.Trim();
            }

            if (PackageNode["CustomsCountry5"] != null)
            {
                m_customscountry5 = PackageNode["CustomsCountry5"].InnerText.Trim();
            }

            // Exact, case-sensitive compare: only True sets the flag, and the field is left alone
            // when the element is absent.
            if (PackageNode["PostedBack"] != null)
            {
                m_postedback = (PackageNode["PostedBack"].InnerText.Trim() == "True");
            }

            // Hold-for-pickup and open-and-distribute are child elements, unlike the options read
            // from Services attributes below.
            if (PackageNode["HoldForPickup"] != null)
            {
                m_holdforpickup = PackageNode["HoldForPickup"].InnerText.Trim();
            }

            if (PackageNode["OpenAndDistribute"] != null)
            {
                m_openanddistribute = PackageNode["OpenAndDistribute"].InnerText.Trim();
            }

            // Services carries its options as attributes. The indexer check and
            // SelectSingleNode("Services") both resolve to the first Services child, so the node
            // is never null inside this block.
            if (PackageNode["Services"] != null)
            {
                XmlNode theservicesnode = PackageNode.SelectSingleNode("Services");
                // Attribute values are stored without Trim, unlike element text; each missing
                // attribute leaves its field unchanged.
                if (theservicesnode.Attributes["AdultSignatureRequired"] != null)
                {
                    m_adultsignaturerequired = theservicesnode.Attributes["AdultSignatureRequired"].InnerText;
                }

                if (theservicesnode.Attributes["AdultSignatureRestricted"] != null)
                {
                    m_adultsignaturerestricted = theservicesnode.Attributes["AdultSignatureRestricted"].InnerText;
                }

                if (theservicesnode.Attributes["SignatureRequired"] != null)
                {
                    m_signaturerequired = theservicesnode.Attributes["SignatureRequired"].InnerText;
                }

                if (theservicesnode.Attributes["SaturdayDelivery"] != null)
                {
                    m_saturdaydelivery = theservicesnode.Attributes["SaturdayDelivery"].InnerText;
                }

                if (theservicesnode.Attributes["SundayDelivery"] != null)
                {
                    m_sundaydelivery = theservicesnode.Attributes["SundayDelivery"].InnerText;
                }

                if (theservicesnode.Attributes["HolidayDelivery"] != null)
                {
                    m_holidaydelivery = theservicesnode.Attributes["HolidayDelivery"].InnerText;
                }

                if (theservicesnode.Attributes["InsuredMail"] != null)
                {
                    m_insuredmail = theservicesnode.Attributes["InsuredMail"].InnerText;
                }

                if (theservicesnode.Attributes["USPSTracking"] != null)
                {
                    m_uspstracking = theservicesnode.Attributes["USPSTracking"].InnerText;
                }

                if (theservicesnode.Attributes["SignatureConfirmation"] != null)
                {
                    m_signatureconfirmation = theservicesnode.Attributes["SignatureConfirmation"].InnerText;
                }

                if (theservicesnode.Attributes["RegisteredMail"] != null)
                {
                    m_registeredmail = theservicesnode.Attributes["RegisteredMail"].InnerText;
                }

                if (theservicesnode.Attributes["CertifiedMail"] != null)
                {
                    m_certifiedmail = theservicesnode.Attributes["CertifiedMail"].InnerText;
                }

                if (theservicesnode.Attributes["RestrictedDelivery"] != null)
                {
                    m_restricteddelivery = theservicesnode.Attributes["RestrictedDelivery"].InnerText;
                }

                if (theservicesnode.Attributes["CertificateOfMailing"] != null)
                {
                    m_certificateofmailing = theservicesnode.Attributes["CertificateOfMailing"].InnerText;
                }

                if (theservicesnode.Attributes["ReturnReceipt"] != null)
                {
                    m_returnreceipt = theservicesnode.Attributes["ReturnReceipt"].InnerText;
                }

                if (theservicesnode.Attributes["COD"] != null)
                {
                    m_cod = theservicesnode.Attributes["COD"].InnerText;
                }
            } // if (PackageNode["Services"] != null)

            // Read after Services, so any of the four shared options present here overwrite what
            // Services set; PriorityMailExpress1030 is read only here.
            if (PackageNode["PriorityMailExpressDeliveryOptions"] != null)
            {
                XmlNode thepriorityservicesnode = PackageNode.SelectSingleNode("PriorityMailExpressDeliveryOptions");

                if (thepriorityservicesnode.Attributes["SignatureRequired"] != null)
                {
                    m_signaturerequired = thepriorityservicesnode.Attributes["SignatureRequired"].InnerText;
                }

                if (thepriorityservicesnode.Attributes["SaturdayDelivery"] != null)
                {
                    m_saturdaydelivery = thepriorityservicesnode.Attributes["SaturdayDelivery"].InnerText;
                }

                if (thepriorityservicesnode.Attributes["SundayDelivery"] != null)
                {
                    m_sundaydelivery = thepriorityservicesnode.Attributes["SundayDelivery"].InnerText;
                }

                if (thepriorityservicesnode.Attributes["HolidayDelivery"] != null)
                {
                    m_holidaydelivery = thepriorityservicesnode.Attributes["HolidayDelivery"].InnerText;
                }

                if (thepriorityservicesnode.Attributes["PriorityMailExpress1030"] != null)
                {
                    m_prioritymailexpress1030 = thepriorityservicesnode.Attributes["PriorityMailExpress1030"].InnerText;
                }
            } // if

            // Special contents is read after the option elements, but its order has no effect on
            // other fields.
            if (PackageNode["SpecialContents"] != null)
            {
                m_specialcontents = PackageNode["SpecialContents"].InnerText.Trim();
            }

            // Runs before the mail class conversion, so the prefix checks see the raw XML mail
            // class, and before date parsing, which does not depend on it.
            if (m_testprint)
            {
                // PIC is replaced when tracking is exactly ON, case-sensitive, or the raw mail
                // class upper-cased starts with PRIORITYEXPRESS or INTL; otherwise the loaded PIC
                // stays. Example: mail class IntlFirstClass upper-cases to INTLFIRSTCLASS and
                // matches.
                if ((m_uspstracking == "ON") || (m_mailclass.ToUpper().StartsWith("PRIORITYEXPRESS")) || m_mailclass.ToUpper().StartsWith("INTL"))
                {
                    m_pic = "LC123456789012345678US";
                }

                // Only a zero postage is replaced; a parsed non-zero FinalPostage survives a test
                // print.
                if (m_finalpostage == 0)
                {
                    m_finalpostage = (decimal)999.99;
                }

                // Transaction ID and insurance fee are overwritten on every test print regardless
                // of the XML.
                m_transactionid = "1234";
                m_insurancefee = (decimal)1.23;
            } // if (TestPrint)

            // Expects at least eight digits: characters 0 to 3 are the year, 4 and 5 the month, 6
            // and 7 the day; anything after is ignored. Short or empty text makes Substring throw,
            // and an invalid month or day makes the DateTime constructor throw; both give the
            // current local time, including its time of day.
            try
            {
                m_postmarkdate = new DateTime(Convert.ToInt32(postmarktime.Substring(0, 4)), Convert.ToInt32(postmarktime.Substring(4, 2)), Convert.ToInt32(postmarktime.Substring(6, 2)));
            }
            catch
            {
                m_postmarkdate = DateTime.Now;
            }

            // Same scheme with fourteen characters: a four-digit year, then month, day, hour,
            // minute and second in two-digit steps; text shorter than fourteen characters or any
            // invalid part gives DateTime.Now.
            try
            {
                m_transactiondatetime = new DateTime(Convert.ToInt32(transactiondatetimetime.Substring(0, 4)), Convert.ToInt32(transactiondatetimetime.Substring(4, 2)), Convert.ToInt32(transactiondatetimetime.Substring(6, 2)), Convert.ToInt32(transactiondatetimetime.Substring(8, 2)), Convert.ToInt32(transactiondatetimetime.Substring(10, 2)), Convert.ToInt32(transactiondatetimetime.Substring(12, 2)));
            }
            catch
            {
                m_transactiondatetime = DateTime.Now;
            }

            // Replaces the XML mail class with the converted name from Postback, using the package
            // type and non-machinable text; the lookup below and every later reader see only the
            // converted value.
            m_mailclass = Postback.ConvertDAZzleXmlMailClassToGalaxyMailMailClass(m_mailclass, m_packagetype, m_nonmachinable);

            // Linear search of the shared collection for the first entry whose translated
            // MailClass equals m_mailclass exactly. Each entry visited is rewritten in place with
            // Utilities.TranslateOldMailclassStrings, so the shared objects change for later
            // records too; entries after the match stay untranslated until a later search reaches
            // them. With no match m_mailclasscode keeps its previous value.
            foreach (TalleRel.Common.MailClassAutomationObject codeEntry in Form1.PostBackDataMailClassObjCollection)
            {
                codeEntry.MailClass = Utilities.TranslateOldMailclassStrings(codeEntry.MailClass);
                if (m_mailclass == codeEntry.MailClass)
                {
                    // Each single quote is doubled, so a code O'A is stored as O''A, the form
                    // single-quoted SQL literals use for a quote.
                    m_mailclasscode = codeEntry.Code.Replace("'", "''");
                    break;
                }
            }

            // Profile values are applied last so they override whatever the XML supplied; an empty
            // profile value leaves the XML value in place.
            if (Form1.ActiveProfile.StaticDescription.Length > 0)
            {
                m_description = Form1.ActiveProfile.StaticDescription;
            }

            // Only stamps 1 to 5 have profile overrides; stamps 6 to 10 keep their XML text.
            if (Form1.ActiveProfile.StaticRubberStamp1.Length > 0)
            {
                m_rubberstamp1 = Form1.ActiveProfile.StaticRubberStamp1;
            }

            if (Form1.ActiveProfile.StaticRubberStamp2.Length > 0)
            {
                m_rubberstamp2 = Form1.ActiveProfile.StaticRubberStamp2;
            }

            if (Form1.ActiveProfile.StaticRubberStamp3.Length > 0)
            {
                m_rubberstamp3 = Form1.ActiveProfile.StaticRubberStamp3;
            }

            if (Form1.ActiveProfile.StaticRubberStamp4.Length > 0)
            {
                m_rubberstamp4 = Form1.ActiveProfile.StaticRubberStamp4;
            }

            if (Form1.ActiveProfile.StaticRubberStamp5.Length > 0)
            {
                m_rubberstamp5 = Form1.ActiveProfile.StaticRubberStamp5;
            }
        } // LoadDAZzleXML

        /// <summary>
        /// Properties pass values straight through with no validation; only ReplyPostage computes
        /// its getter result.
        /// </summary>
        public long AccountNumber
        {
            get { return m_accountnumber; }
            set { m_accountnumber = value; }
        } // AccountNumber
        
        /// <summary>
        /// May hold Form1's fixed balance instead of the XML balance, depending on that setting at
        /// load time.
        /// </summary>
        public decimal PostageBalance
        {
            get { return m_postagebalance; }
            set { m_postagebalance = value; }
        } // PostageBalance
        
        public string MarketplaceName
        {
            get { return m_marketplacename; }
            set { m_marketplacename = value; }
        } // MarketplaceName
        
        public string StoreID
        {
            get { return m_storeid; }
            set { m_storeid = value; }
        } // StoreID
        
        public string StoreName
        {
            get { return m_storename; }
            set { m_storename = value; }
        } // StoreName
        
        public string ReferenceID
        {
            get { return m_referenceid; }
            set { m_referenceid = value; }
        } // ReferenceID

        public string ReferenceID2
        {
            get { return m_referenceid2; }
            set { m_referenceid2 = value; }
        } // ReferenceID2

        public string ReferenceID3
        {
            get { return m_referenceid3; }
            set { m_referenceid3 = value; }
        } // ReferenceID3
        
        public string ReferenceID4
        {
            get { return m_referenceid4; }
            set { m_referenceid4 = value; }
        } // ReferenceID4
        
        /// <summary>
        /// Returns the live list, not a copy; callers adding to it change the record, and the
        /// setter stores whatever reference it is given, null included.
        /// </summary>
        public List<string> ShipTogetherIdList
        {
            get { return m_shiptogetherids; }
            set { m_shiptogetherids = value; }
        } // ShipTogetherIdList

        public string XmlFileName
        {
            get { return m_xmlfilename; }
            set { m_xmlfilename = value; }
        } // XmlFilename
        
        public string MomOrderId
        {
            get { return m_momorderid; }
            set { m_momorderid = value; }
        } // MomOrderId

        public string MomBoxId
        {
            get { return m_momboxid; }
            set { m_momboxid = value; }
        } // MomBoxId

        /// <summary>
        /// Changing TestPrint after loading does not undo or apply test values already written; it
        /// matters only to a later LoadDAZzleXML call.
        /// </summary>
        public bool TestPrint
        {
            get { return m_testprint; }
            set { m_testprint = value; }
        } // TestPrint

        /// <summary>
        /// After load this holds the original second line whenever the first line repeated ToName.
        /// </summary>
        public string ToAddress1
        {
            get { return m_toaddress1; }
            set { m_toaddress1 = value; }
        } // ToAddress1
        
        /// <summary>
        /// May hold the CustomsNumber element's text or, on a test print, the fixed test value.
        /// </summary>
        public string PIC
        {
            get { return m_pic; }
            set { m_pic = value; }
        } // PIC

        /// <summary>
        /// After LoadDAZzleXML this is the converted mail class, not the XML text; setting it does
        /// not recompute MailClassCode.
        /// </summary>
        public string MailClass
        {
            get { return m_mailclass; }
            set { m_mailclass = value; }
        } // MailClass

        public string ConsolidatorMailClassDescription
        {
            get { return m_consolidatormailclassdescription; }
            set { m_consolidatormailclassdescription = value; }
        } // ConsolidatorMailClassDescription

        public string RetailIndicator
        {
            get { return m_retailindicator; }
            set { m_retailindicator = value; }
        } // RetailIndicator

        public bool IsConsolidatorLabel
        {
            get { return m_isconsolidatorlabel; }
            set { m_isconsolidatorlabel = value; }
        } // IsConsolidatorLabel
        
        /// <summary>
        /// Not kept in step with MailClass; it is derived only during LoadDAZzleXML.
        /// </summary>
        public string MailClassCode
        {
            get { return m_mailclasscode; }
            set { m_mailclasscode = value; }
        } // MailClassCode
        
        /// <summary>
        /// Both dates fall back to DateTime.Now when the XML text cannot be parsed, so a reader
        /// cannot tell a parsed date from a fallback.
        /// </summary>
        public DateTime PostmarkDate
        {
            get { return m_postmarkdate; }
            set { m_postmarkdate = value; }
        } // PostmarkDate
        
        public DateTime TransactionDateTime
        {
            get { return m_transactiondatetime; }
            set { m_transactiondatetime = value; }
        } // TransactionDateTime
        
        /// <summary>
        /// Holds 1234 on any test-printed record.
        /// </summary>
        public string TransactionID
        {
            get { return m_transactionid; }
            set { m_transactionid = value; }
        } // TransactionID
        
        /// <summary>
        /// Loaded from the CostCenter element.
        /// </summary>
        public string GroupCode
        {
            get { return m_groupcode; }
            set { m_groupcode = value; }
        } // GroupCode
        
        public decimal Value
        {
            get { return m_value; }
            set { m_value = value; }
        } // Value
        
        /// <summary>
        /// Kept as text; callers parse weight and dimensions themselves.
        /// </summary>
        public string WeightOz
        {
            get { return m_weightoz; }
            set { m_weightoz = value; }
        } // WeightOz
        
        public string ActualWeight
        {
            get { return m_actualweight; }
            set { m_actualweight = value; }
        } // ActualWeight
        
        /// <summary>
        /// Zero means absent or unparsable, except on test prints, where a zero became 999.99.
        /// </summary>
        public decimal FinalPostage
        {
            get { return m_finalpostage; }
            set { m_finalpostage = value; }
        } // FinalPostage
        
        public string SpecialContents
        {
            get { return m_specialcontents; }
            set { m_specialcontents = value; }
        } // SpecialContents
        
        /// <summary>
        /// A non-empty profile StaticDescription replaced the XML description during load.
        /// </summary>
        public string Description
        {
            get { return m_description; }
            set { m_description = value; }
        } // Description
        
        public string InsuredMail
        {
            get { return m_insuredmail; }
            set { m_insuredmail = value; }
        } // InsuredMail
        
        /// <summary>
        /// Holds 1.23 on any test-printed record.
        /// </summary>
        public decimal InsuranceFee
        {
            get { return m_insurancefee; }
            set { m_insurancefee = value; }
        } // InsuranceFee
        
        /// <summary>
        /// Stamps 1 to 5 may come from the active profile rather than the XML.
        /// </summary>
        public string RubberStamp1
        {
            get { return m_rubberstamp1; }
            set { m_rubberstamp1 = value; }
        } // RubberStamp1
        
        public string RubberStamp2
        {
            get { return m_rubberstamp2; }
            set { m_rubberstamp2 = value; }
        } // RubberStamp2
        
        public string RubberStamp3
        {
            get { return m_rubberstamp3; }
            set { m_rubberstamp3 = value; }
        } // RubberStamp3
        
        public string RubberStamp4
        {
            get { return m_rubberstamp4; }
            set { m_rubberstamp4 = value; }
        } // RubberStamp4
        
        public string RubberStamp5
        {
            get { return m_rubberstamp5; }
            set { m_rubberstamp5 = value; }
        } // RubberStamp5
        
        public string RubberStamp6
        {
            get { return m_rubberstamp6; }
            set { m_rubberstamp6 = value; }
        } // RubberStamp6
        
        public string RubberStamp7
        {
            get { return m_rubberstamp7; }
            set { m_rubberstamp7 = value; }
        } // RubberStamp7
        
        public string RubberStamp8
        {
            get { return m_rubberstamp8; }
            set { m_rubberstamp8 = value; }
        } // RubberStamp8
        
        public string RubberStamp9
        {
            get { return m_rubberstamp9; }
            set { m_rubberstamp9 = value; }
        } // RubberStamp9
        
        public string RubberStamp10
        {
            get { return m_rubberstamp10; }
            set { m_rubberstamp10 = value; }
        } // RubberStamp10

        /// <summary>
        /// Compared with ToAddress1 during load to drop a repeated first line.
        /// </summary>
        public string ToName
        {
            get { return m_toname; }
            set { m_toname = value; }
        } // ToName
        
        public string ToTitle
        {
            get { return m_totitle; }
            set { m_totitle = value; }
        } // ToTitle
        
        public string ToCompany
        {
            get { return m_tocompany; }
            set { m_tocompany = value; }
        } // ToCompany

        public string ToAddress2
        {
            get { return m_toaddress2; }
            set { m_toaddress2 = value; }
        } // ToAddress2
        
        public string ToAddress3
        {
            get { return m_toaddress3; }
            set { m_toaddress3 = value; }
        } // ToAddress3

        public string ToAddress4
        {
            get { return m_toaddress4; }
            set { m_toaddress4 = value; }
        } // ToAddress4

        public string ToAddress5
        {
            get { return m_toaddress5; }
            set { m_toaddress5 = value; }
        } // ToAddress5

        public string ToAddress6
        {
            get { return m_toaddress6; }
            set { m_toaddress6 = value; }
        } // ToAddress6
        
        public string ToCity
        {
            get { return m_tocity; }
            set { m_tocity = value; }
        } // ToCity
        
        public string ToState
        {
            get { return m_tostate; }
            set { m_tostate = value; }
        } // ToState
        
        public string ToPostalCode
        {
            get { return m_topostalcode; }
            set { m_topostalcode = value; }
        } // ToPostalCode
        
        /// <summary>
        /// Separate from ToPostalCode; nothing here combines them.
        /// </summary>
        public string ToZIP4
        {
            get { return m_tozip4; }
            set { m_tozip4 = value; }
        } // ToZip4
        
        public string ToCountry
        {
            get { return m_tocountry; }
            set { m_tocountry = value; }
        } // ToCountry

        /// <summary>
        /// Not read from XML.
        /// </summary>
        public bool Delete
        {
            get { return m_delete; }
            set { m_delete = value; }
        } // Delete
        
        public string DateAdvance
        {
            get { return m_dateadvance; }
            set { m_dateadvance = value; }
        } // DateAdvance
        
        public string PackageType
        {
            get { return m_packagetype; }
            set { m_packagetype = value; }
        } // PackageType
        
        /// <summary>
        /// The getter returns TRUE when either the reply-postage text or the scan-based return
        /// label text equals TRUE ignoring case, else FALSE; it never returns the stored text. The
        /// setter stores raw text, so setting yes reads back as FALSE unless the scan-based flag is
        /// true. Example: reply false with scan True returns TRUE.
        /// </summary>
        public string ReplyPostage
        {
            get 
            { 
                if ((m_replypostage.ToUpper() == "TRUE") || (m_scanbasedreturnlabel.ToUpper() == "TRUE"))
                {
                    return "TRUE";
                }
                return "FALSE"; 
            }
            set { m_replypostage = value; }
        } // ReplyPostage

        /// <summary>
        /// Raw text, FALSE when the element was absent; it also drives the ReplyPostage getter.
        /// </summary>
        public string PrintScanBasedReturnLabel
        {
            get { return m_scanbasedreturnlabel; }
            set { m_scanbasedreturnlabel = value; }
        } // PrintScanBasedReturnLabel
        
        public string Width
        {
            get { return m_width; }
            set { m_width = value; }
        } // Width
        
        public string Length
        {
            get { return m_length; }
            set { m_length = value; }
        } // Length
        
        public string Depth
        {
            get { return m_depth; }
            set { m_depth = value; }
        } // Depth
        
        /// <summary>
        /// These three flags are text defaulting to FALSE; NonMachinable is also passed into the
        /// mail class conversion.
        /// </summary>
        public string BalloonRate
        {
            get { return m_balloonrate; }
            set { m_balloonrate = value; }
        } // BalloonRate
        
        public string NonMachinable
        {
            get { return m_nonmachinable; }
            set { m_nonmachinable = value; }
        } // NonMachinable
        
        public string OversizeRate
        {
            get { return m_oversizerate; }
            set { m_oversizerate = value; }
        } // OversizeRate
        
        public string Stealth
        {
            get { return m_stealth; }
            set { m_stealth = value; }
        } // Stealth

        /// <summary>
        /// May come from Services or PriorityMailExpressDeliveryOptions; the latter wins when both
        /// set it.
        /// </summary>
        public string SignatureRequired
        {
            get { return m_signaturerequired; }
            set { m_signaturerequired = value; }
        } // SignatureRequired
        
        public string SaturdayDelivery
        {
            get { return m_saturdaydelivery; }
            set { m_saturdaydelivery = value; }
        } // SaturdayDelivery
        
        public string SundayDelivery
        {
            get { return m_sundaydelivery; }
            set { m_sundaydelivery = value; }
        } // SundayDelivery
        
        public string HolidayDelivery
        {
            get { return m_holidaydelivery; }
            set { m_holidaydelivery = value; }
        } // HolidayDelivery
        
        public string RegisteredMail
        {
            get { return m_registeredmail; }
            set { m_registeredmail = value; }
        } // RegisteredMail
        
        public string CertifiedMail
        {
            get { return m_certifiedmail; }
            set { m_certifiedmail = value; }
        } // CertifiedMail
        
        public string RestrictedDelivery
        {
            get { return m_restricteddelivery; }
            set { m_restricteddelivery = value; }
        } // RestrictedDelivery
        
        public string CertificateOfMailing
        {
            get { return m_certificateofmailing; }
            set { m_certificateofmailing = value; }
        } // CertificateOfMailing
        
        public string ReturnReceipt
        {
            get { return m_returnreceipt; }
            set { m_returnreceipt = value; }
        } // ReturnReceipt
        
        public string HoldForPickup
        {
            get { return m_holdforpickup; }
            set { m_holdforpickup = value; }
        } // HoldForPickup
        
        public string OpenAndDistribute
        {
            get { return m_openanddistribute; }
            set { m_openanddistribute = value; }
        } // OpenAndDistribute

        public string AdultSignatureRequired
        {
            get { return m_adultsignaturerequired; }
            set { m_adultsignaturerequired = value; }
        } // AdultSignatureRequired
        
        public string AdultSignatureRestricted
        {
            get { return m_adultsignaturerestricted; }
            set { m_adultsignaturerestricted = value; }
        } // AdultSignatureRestricted
        
        /// <summary>
        /// Test prints compare this with exactly ON when deciding whether to overwrite the PIC.
        /// </summary>
        public string USPSTracking
        {
            get { return m_uspstracking; }
            set { m_uspstracking = value; }
        } // USPSTracking
        
        public string SignatureConfirmation
        {
            get { return m_signatureconfirmation; }
            set { m_signatureconfirmation = value; }
        } // SignatureConfirmation
        
        /// <summary>
        /// Set during load only from PriorityMailExpressDeliveryOptions.
        /// </summary>
        public string PriorityMailExpress1030
        {
            get { return m_prioritymailexpress1030; }
            set { m_prioritymailexpress1030 = value; }
        } // PriorityMailExpress1030

        public string COD
        {
            get { return m_cod; }
            set { m_cod = value; }
        } // Cod
        
        /// <summary>
        /// Filled from the DdpRate element.
        /// </summary>
        public string TaxDutyAmount
        {
            get { return m_taxdutyamount; }
            set { m_taxdutyamount = value; }
        } // TaxDutyAmount
        
        /// <summary>
        /// Filled from the DdpPayer element.
        /// </summary>
        public string TaxDutyPayer
        {
            get { return m_taxdutypayer; }
            set { m_taxdutypayer = value; }
        } // TaxDutyPayer
        
        public string CustomsFormType
        {
            get { return m_customsformtype; }
            set { m_customsformtype = value; }
        } // CustomsFormType
        
        /// <summary>
        /// First of five customs slots; their parts load independently, so any part may be empty.
        /// </summary>
        public string CustomsQuantity1
        {
            get { return m_customsquantity1; }
            set { m_customsquantity1 = value; }
        } // CustomsQuantity1
        
        public string CustomsWeight1
        {
            get { return m_customsweight1; }
            set { m_customsweight1 = value; }
        } // CustomsWeight1
        
        public string CustomsDescription1
        {
            get { return m_customsdescription1; }
            set { m_customsdescription1 = value; }
        } // CustomsDescription1
        
        public string CustomsValue1
        {
            get { return m_customsvalue1; }
            set { m_customsvalue1 = value; }
        } // CustomsValue1
        
        public string CustomsCountry1
        {
            get { return m_customscountry1; }
            set { m_customscountry1 = value; }
        } // CustomsCountry1
        
        public string CustomsQuantity2
        {
            get { return m_customsquantity2; }
            set { m_customsquantity2 = value; }
        } // CustomsQuantity2
        
        public string CustomsWeight2
        {
            get { return m_customsweight2; }
            set { m_customsweight2 = value; }
        } // CustomsWeight2
        
        public string CustomsDescription2
        {
            get { return m_customsdescription2; }
            set { m_customsdescription2 = value; }
        } // CustomsDescription2
        
        public string CustomsValue2
        {
            get { return m_customsvalue2; }
            set { m_customsvalue2 = value; }
        } // CustomsValue2
        
        public string CustomsCountry2
        {
            get { return m_customscountry2; }
            set { m_customscountry2 = value; }
        } // CustomsCountry2
        
        public string CustomsQuantity3
        {
            get { return m_customsquantity3; }
            set { m_customsquantity3 = value; }
        } // CustomsQuantity3
        
        public string CustomsWeight3
        {
            get { return m_customsweight3; }
            set { m_customsweight3 = value; }
        } // CustomsWeight3
        
        public string CustomsDescription3
        {
            get { return m_customsdescription3; }
            set { m_customsdescription3 = value; }
        } // CustomsDescription3
        
        public string CustomsValue3
        {
            get { return m_customsvalue3; }
            set { m_customsvalue3 = value; }
        } // CustomsValue3
        
        public string CustomsCountry3
        {
            get { return m_customscountry3; }
            set { m_customscountry3 = value; }
        } // CustomsCountry3
        
        public string CustomsQuantity4
        {
            get { return m_customsquantity4; }
            set { m_customsquantity4 = value; }
        } // CustomsQuantity4
        
        public string CustomsWeight4
        {
            get { return m_customsweight4; }
            set { m_customsweight4 = value; }
        } // CustomsWeight4
        
        public string CustomsDescription4
        {
            get { return m_customsdescription4; }
            set { m_customsdescription4 = value; }
        } // CustomsDescription4
        
        public string CustomsValue4
        {
            get { return m_customsvalue4; }
            set { m_customsvalue4 = value; }
        } // CustomsValue4
        
        public string CustomsCountry4
        {
            get { return m_customscountry4; }
            set { m_customscountry4 = value; }
        } // CustomsCountry4
        
        public string CustomsQuantity5
        {
            get { return m_customsquantity5; }
            set { m_customsquantity5 = value; }
        } // CustomsQuantity5
        
        public string CustomsWeight5
        {
            get { return m_customsweight5; }
            set { m_customsweight5 = value; }
        } // CustomsWeight5
        
        public string CustomsDescription5
        {
            get { return m_customsdescription5; }
            set { m_customsdescription5 = value; }
        } // CustomsDescription5
        
        public string CustomsValue5
        {
            get { return m_customsvalue5; }
            set { m_customsvalue5 = value; }
        } // CustomsValue5
        
        public string CustomsCountry5
        {
            get { return m_customscountry5; }
            set { m_customscountry5 = value; }
        } // CustomsCountry5
        
        public string ContentsType
        {
            get { return m_contentstype; }
            set { m_contentstype = value; }
        } // ContentsType
        
        public string CustomsSigner
        {
            get { return m_customssigner; }
            set { m_customssigner = value; }
        } // CustomsSigner
        
        public string CustomsCertify
        {
            get { return m_customscertify; }
            set { m_customscertify = value; }
        } // CustomsCertify
        
        /// <summary>
        /// Not loaded from XML.
        /// </summary>
        public string EndorsementLine
        {
            get { return m_endorsementline; }
            set { m_endorsementline = value; }
        } // EndorsementLine
        
        public string ToDeliveryPoint
        {
            get { return m_todeliverypoint; }
            set { m_todeliverypoint = value; }
        } // ToDeliveryPoint

        public string ToCarrierRoute
        {
            get { return m_tocarrierroute; }
            set { m_tocarrierroute = value; }
        } // ToCarrierRoute

        public string ToReturnCode
        {
            get { return m_toreturncode; }
            set { m_toreturncode = value; }
        } // ToReturnCode

        /// <summary>
        /// Loaded from the ToEMail element.
        /// </summary>
        public string ToEmail
        {
            get { return m_toemail; }
            set { m_toemail = value; }
        } // ToEmail
        
        public string ToPhone
        {
            get { return m_tophone; }
            set { m_tophone = value; }
        } // ToPhone
        
        /// <summary>
        /// Return address lines are set only through these setters or Copy.
        /// </summary>
        public string ReturnAddress1
        {
            get { return m_returnaddress1; }
            set { m_returnaddress1 = value; }
        } // ReturnAddress1
        
        public string ReturnAddress2
        {
            get { return m_returnaddress2; }
            set { m_returnaddress2 = value; }
        } // ReturnAddress2
        
        public string ReturnAddress3
        {
            get { return m_returnaddress3; }
            set { m_returnaddress3 = value; }
        } // ReturnAddress3
        
        public string ReturnAddress4
        {
            get { return m_returnaddress4; }
            set { m_returnaddress4 = value; }
        } // ReturnAddress4
        
        public string ReturnAddress5
        {
            get { return m_returnaddress5; }
            set { m_returnaddress5 = value; }
        } // ReturnAddress5
        
        public string ReturnAddress6
        {
            get { return m_returnaddress6; }
            set { m_returnaddress6 = value; }
        } // ReturnAddress6                
        
        public string Status
        {
            get { return m_status; }
            set { m_status = value; }
        } // Status
        
        /// <summary>
        /// Not filled from XML; the CustomsNumber element serves only as a PIC fallback.
        /// </summary>
        public string CustomsNumber
        {
            get { return m_customsnumber; }
            set { m_customsnumber = value; }
        } // CustomsNumber

        /// <summary>
        /// Captured once in the XmlNode constructor and holds the package element's inner XML,
        /// without the element's own tag.
        /// </summary>
        public string XmlSource
        {
            get { return m_xmlsource; }
            set { m_xmlsource = value; }
        } // XmlSource

        /// <summary>
        /// True only when the XML said exactly True or a caller set it.
        /// </summary>
        public bool PostedBack
        {
            get { return m_postedback; }
            set { m_postedback = value; }
        } // PostedBack

        /// <summary>
        /// Set by callers; the loader never touches it.
        /// </summary>
        public string XmlFilePath
        {
            get { return m_xmlfilepath; }
            set { m_xmlfilepath = value; }
        } // XmlFilePath

        /// <summary>
        /// Set by callers; not derived from the XML.
        /// </summary>
        public int XmlNodeIndex
        {
            get { return m_xmlnodeindex; }
            set { m_xmlnodeindex = value; }
        } // XmlNodeIndex
    } // DAZzle_Record
} // Quatalix.Galaxy
