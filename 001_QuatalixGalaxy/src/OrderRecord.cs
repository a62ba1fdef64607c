/*
 * Holds one order record: its reference ids, marketplace and store, recipient address, package,
 * mail class, extra services, customs lines and status flags. Setters form a chain.
 * Address-related setters store the value, clear the validation return code, adjust the address
 * status and call SetStatus. ZIP-related setters also recompute the APO/FPO flag, the 10:30 am
 * delivery availability and postage. Bindable setters end by raising an ItemChanged event for the
 * record's position in m_containingList. The parameterless constructor defaults the country to US,
 * builds its own mail class list from Form1.DomesticMailClasses and loads customs options.
 */
using System;
using System.Collections.Generic;
using System.Xml;
using System.Xml.Serialization;
using System.Collections;
using System.Linq;
using System.Windows.Forms;
using System.Web;
using System.ComponentModel;
using TalleRel.Common;
using TalleRel;

namespace Quatalix.Galaxy
{
    /// <summary>
    /// This class defines the attributes of an order in the Quatalix Professional order record.
    /// </summary>
    public partial class OrderRecord
    {
        #region private class field declarations

        /// <summary>
        /// Starts as Order until a caller assigns RecordType; the RecordType setter raises no list
        /// notification, unlike most other setters here.
        /// </summary>
        protected OrderRecordType m_orderrecordtype = OrderRecordType.Order;

        private bool bCalculatingPostage = false;

        /// <summary>
        /// Grid selection state; its setter notifies the containing list like the other
        /// display-bound properties.
        /// </summary>
        protected bool m_selectedingrid = false;
        // Bypass Export flag
        protected bool m_testprint = false;

        /// <summary>
        /// Derived flag. The State and PostalCode setters overwrite it from the state code and ZIP
        /// prefix, and the ApoFpo setter can set it directly.
        /// </summary>
        protected bool m_apofpo = false;
        /// <summary>
        /// Reset to zero by each of the Name, Company, Address1–Address6, City, State, PostalCode
        /// and PostalCodePlus4 setters, so a stored code lasts only until one of those fields is
        /// edited again.
        /// </summary>
        protected int m_dazreturncode;

        protected string m_referenceid = string.Empty;
        /// <summary>
        /// Starts as an empty list rather than null, so callers can add ids at once. Under
        /// XmlSerializer the XmlElement attribute writes each id as its own ShipTogether element
        /// with no wrapper element. The setter replaces the whole list reference.
        /// </summary>
        protected List<string> m_shiptogetheridlist = new List<string>();

        protected string m_marketplace = string.Empty;
        protected string m_storeid = string.Empty;
        protected string m_storename = string.Empty;

        protected string m_referenceid2 = string.Empty;
        protected string m_referenceid3 = string.Empty;
        protected string m_referenceid4 = string.Empty;

        protected string m_momboxid = string.Empty;
        protected string m_momorderid = string.Empty;

        /// <summary>
        /// Kept as plain text rather than a DateTime, so whatever the source supplies is stored
        /// unchanged; its setter raises no list notification.
        /// </summary>
        protected string m_orderdatetime = string.Empty;

        protected string m_name = string.Empty;
        /// <summary>
        /// OriginalName and OriginalCompany pair with Name and Company. Their setters only store
        /// the value: no status change, no return-code reset and no list notification.
        /// </summary>
        protected string m_originalname = string.Empty;
        protected string m_company = string.Empty;
        protected string m_originalcompany = string.Empty;
        protected string m_addr1 = string.Empty;
        protected string m_addr2 = string.Empty;
        protected string m_addr3 = string.Empty;
        protected string m_addr4 = string.Empty;
        protected string m_addr5 = string.Empty;
        protected string m_addr6 = string.Empty;
        protected string m_city = string.Empty;
        protected string m_state = string.Empty;
        protected string m_postalcode = string.Empty;
        protected string m_postalcodeplus4 = string.Empty;
        protected string m_deliverypoint = string.Empty;
        protected string m_rdi = string.Empty;
        protected string m_carrierroute = string.Empty;
        /// <summary>
        /// Read by the APO/FPO test in the State and PostalCode setters, where an empty code counts
        /// as US.
        /// </summary>
        protected string m_countrycode = string.Empty;

        /// <summary>
        /// The PostalCode setter's hyphen handling tests m_country.CountryCode rather than
        /// m_countrycode; in both places an empty code is treated like "US".
        /// </summary>
        protected Country m_country;

        protected string m_phone = string.Empty;
        protected string m_email = string.Empty;
        protected string m_fromemail = string.Empty;

        protected string m_returnaddress1 = string.Empty;
        protected string m_returnaddress2 = string.Empty;
        protected string m_returnaddress3 = string.Empty;
        protected string m_returnaddress4 = string.Empty;
        protected string m_returnaddress5 = string.Empty;
        protected string m_returnaddress6 = string.Empty;
        protected string m_returnaddressfull = string.Empty;

        protected int m_zone;

        protected string m_mailclasscode = string.Empty;

        protected string m_trackingcode = string.Empty;
        protected string m_groupcode = string.Empty;

        protected bool m_addrexists = false;

        protected decimal m_value = 0;
        protected string m_description = string.Empty;
        protected int m_discountlevel = 1;

        protected string m_rubberstamp1 = string.Empty;
        protected string m_rubberstamp2 = string.Empty;
        protected string m_rubberstamp3 = string.Empty;
        protected string m_rubberstamp4 = string.Empty;
        protected string m_rubberstamp5 = string.Empty;
        protected string m_rubberstamp6 = string.Empty;
        protected string m_rubberstamp7 = string.Empty;
        protected string m_rubberstamp8 = string.Empty;
        protected string m_rubberstamp9 = string.Empty;
        protected string m_rubberstamp10 = string.Empty;
        protected string m_rubberstamp90 = string.Empty;

        /// <summary>
        /// Package dimensions start at 12 x 9 x 3. The large-package and cubic flags below start
        /// false on their own and are not derived from these numbers here.
        /// </summary>
        protected decimal m_packagelength = 12.00M;
        protected decimal m_packagewidth = 9.00M;
        protected decimal m_packageheight = 3.00M;
        protected bool m_largepackage = false;
        protected bool m_cubic = false;
        protected bool m_cubicsoftpack = false;

        protected int m_weighttenthsoz;

        /// <summary>
        /// Starts as a zero weight labelled "n/a" rather than null, so code reading the weight gets
        /// an object before a real weight is assigned.
        /// </summary>
        protected WeightClass m_weight = new WeightClass(0, "n/a");
        protected string m_sourceshippingservicestring = string.Empty;
        protected ArrayList m_weights = new ArrayList();

        /// <summary>
        /// May be null. The PostalCode setter checks for null before reading MailService, both for
        /// the status rule and for the 10:30 am check.
        /// </summary>
        protected MailClass m_mailclass;

        /// <summary>
        /// Null at declaration. The parameterless constructor replaces it through the MailClasses
        /// property; the other constructor leaves it as declared.
        /// </summary>
        protected MailClasses_ObjectCollection m_mailclasses = null;

        protected ServiceOptionClass m_tracking;
        /// <summary>
        /// An empty collection rather than null. The ApoFpo setter calls GetTrackingOptions each
        /// time the flag is assigned through it.
        /// </summary>
        protected ServiceOption_ObjectCollection m_trackingoptions = new ServiceOption_ObjectCollection(string.Empty);
        protected string m_trackingnumber = string.Empty;

        protected bool m_insurance = false;
        protected decimal m_insurancefee = 0;
        protected bool m_insuranceenabled = true;
        /// <summary>
        /// Insurance caps for USPS coverage and for the Quatalix carrier, in dollars.
        /// </summary>
        private decimal UspsInsuranceLimit = 5000.00M;
        private decimal QuatalixInsuranceLimit = 10000.00M;

        protected bool m_printed = false;

        /// <summary>
        /// Captures the time the record is built; the previous-request time fields for the 10:30 am
        /// check are initialized the same way.
        /// </summary>
        protected DateTime m_postmarkdate = DateTime.Now;

        /// <summary>
        /// Overall ready status. SetStatus runs after the address status changes, so this reflects
        /// the other statuses only after that call.
        /// </summary>
        protected ReadyStatusClass m_status = new ReadyStatusClass();
        protected ReadyStatusClass m_status_daz = new ReadyStatusClass();
        /// <summary>
        /// Customs status starts explicitly as Undefined, while the two statuses above use the
        /// default constructor.
        /// </summary>
        protected ReadyStatusClass m_status_customs = new ReadyStatusClass(ReadyStatus.Undefined);
        protected bool m_ready = false;
        private bool yahooApiError = false;

        protected string m_cleanseaddresshash = string.Empty;

        protected bool m_nonmachinable = false;
        protected bool m_balloonrate = false;
        protected bool m_oversize = false;
        protected bool m_irregularparcel = false;

        protected bool m_cod = false;
        protected bool m_codenabled = true;
        protected decimal m_codamount = 0.00M;
        protected CODClass m_codoptions = new CODClass();

        protected bool m_signaturewaiver = false;
        protected bool m_signaturerequired = false;

        protected bool m_deliverby1030am = false;
        protected bool m_deliverby1030am_available = false;
        /// <summary>
        /// These four start as an empty origin ZIP, an empty destination ZIP and the construction
        /// time twice; they hold values tied to an earlier 10:30 am delivery check.
        /// </summary>
        protected string m_deliverby1030am_previous_originzip = string.Empty;
        protected string m_deliverby1030am_previous_destinationzip = string.Empty;
        protected DateTime m_deliverby1030am_previous_postmarkdate = DateTime.Now;
        protected DateTime m_deliverby1030am_previous_requesttime = DateTime.Now;
        
        protected bool m_saturdaydelivery = false;
        protected bool m_sundaydelivery = false;
        protected bool m_holidaydelivery = false;
        protected bool m_restricteddelivery = false;
        protected bool m_adultsignaturerequired = false;
        protected bool m_adultsignaturerestricteddelivery = false;
        protected bool m_replypostage = false;
        protected bool m_registeredmail = false;
        protected bool m_certifiedmail = false;
        protected bool m_certifiedmailenabled = true;
        protected bool m_returnreceipt = false;
        protected bool m_returnreceiptenabled = true;
        protected bool m_expresssundayholidaydelivery = false;
        protected bool m_emsrlabel = false;
        protected bool m_evslabel = false;

        protected bool m_holdforpickup = false;
        protected bool m_holdforpickupenabled = true;
        protected bool m_holdforpickuperror = false;
        protected bool m_openanddistribute = false;
        protected decimal m_finalpostage = 0.00M;
        protected decimal m_alternatepostage = 0.00M;

        /// <summary>
        /// Each open-and-distribute wrapper starts at its None value, so no container, enclosed
        /// mail class or enclosed mailpiece is set until chosen.
        /// </summary>
        protected OpenAndDistributeContainerClass m_openanddistributecontainer = new OpenAndDistributeContainerClass(TalleRel.Common.OpenAndDistributeContainer.None);
        protected OpenAndDistributeMailClassEnclosedClass m_mailclassenclosed = new OpenAndDistributeMailClassEnclosedClass(OpenAndDistributeMailClassEnclosed.None);
        protected OpenAndDistributeMailpieceEnclosedClass m_mailpieceenclosed = new OpenAndDistributeMailpieceEnclosedClass(OpenAndDistributeMailpieceEnclosed.None);

        protected string m_dazzlelayoutpath = string.Empty;

        protected PostOffice m_postoffice = new PostOffice();
        protected ArrayList m_postofficeoptions = new ArrayList();
        
        protected SpecialContentType m_specialcontentstype = SpecialContentType.None; 
        protected string m_hazmatdescription = string.Empty;
        protected string m_hazmatphone = string.Empty;

        // Customs
        protected CustomsFormTypeClass m_customsformtype = new CustomsFormTypeClass(CustomsFormTypeOption.CN22);
        /// <summary>
        /// Both constructors call GetCustomsFormTypeOptions; the current form type declared above
        /// starts as CN22.
        /// </summary>
        protected ArrayList m_customsformtypes = new ArrayList();
        /// <summary>
        /// Only the second constructor calls GetCustomsContentTypeOptions; the parameterless one
        /// calls PrepareCustomsData instead.
        /// </summary>
        protected List<CustomsContentTypeClass> m_customscontenttypes = new List<CustomsContentTypeClass>();
        protected string m_customsaesitnexemption = string.Empty;
        protected string m_customscontentexplanation = string.Empty;
        protected string m_customstaxid = string.Empty;
        protected string m_customsddppayer = string.Empty;
        protected string m_customsddpnonpayment = string.Empty;        
        protected string m_customslicensenumber = string.Empty;
        protected string m_customscertificatenumber = string.Empty;
        protected string m_customsinvoicenumber = string.Empty;
        protected string m_customssenderscustomsreference = string.Empty;
        protected string m_customsimporterscustomsreference = string.Empty;
        protected string m_customscomments = string.Empty;        
        protected string m_customssignername = string.Empty;
        protected bool m_customsprintsenderscopy = false;
        protected CustomsContentTypeClass m_customscontenttype;
        protected CustomsDataSet m_customsdataset = new CustomsDataSet();

        /// <summary>
        /// Five fixed customs line slots follow, each with quantity, weight, value, description and
        /// origin country; all start at zero or empty.
        /// </summary>
        protected int m_customsqty1 = 0;
        protected int m_customsweight1 = 0;
        protected decimal m_customsvalue1 = 0.00M;
        protected string m_customsdescription1 = string.Empty;
        protected string m_customscountry1 = string.Empty;

        protected int m_customsqty2 = 0;
        protected int m_customsweight2 = 0;
        protected decimal m_customsvalue2 = 0.00M;
        protected string m_customsdescription2 = string.Empty;
        protected string m_customscountry2 = string.Empty;

        protected int m_customsqty3 = 0;
        protected int m_customsweight3 = 0;
        protected decimal m_customsvalue3 = 0.00M;
        protected string m_customsdescription3 = string.Empty;
        protected string m_customscountry3 = string.Empty;

        protected int m_customsqty4 = 0;
        protected int m_customsweight4 = 0;
        protected decimal m_customsvalue4 = 0.00M;
        protected string m_customsdescription4 = string.Empty;
        protected string m_customscountry4 = string.Empty;

        protected int m_customsqty5 = 0;
        protected int m_customsweight5 = 0;
        protected decimal m_customsvalue5 = 0.00M;
        protected string m_customsdescription5 = string.Empty;
        protected string m_customscountry5 = string.Empty;

        protected string m_partnerid = string.Empty;

        /// <summary>
        /// Assigned from elsewhere in the assembly. While it is null, every notifying setter skips
        /// InvokeListChanged, so a record outside any list changes without events. The index comes
        /// from IndexOf(this) at the time of each change, so it tracks the record's current row
        /// even after the list is reordered.
        /// </summary>
        internal IList m_containingList = null;
            
        #endregion

        #region constructors

        /// <summary>
        /// OrderRecord constructor from data that is known from order databases.
        /// </summary>
        public OrderRecord()
        {
            // Every new record starts as United States with code "US", which the PostalCode setter
            // treats as domestic when trimming hyphenated ZIPs.
            m_country = new Country("United States", "US");
                      
            // Assigned through the MailClasses property rather than the field, so any logic in
            // that property's setter runs here too.
            MailClasses = new MailClasses_ObjectCollection(string.Empty);

            // The null and count checks let a record be built before the shared domestic classes
            // exist; in that case MailClasses stays an empty collection.
            if ((Form1.DomesticMailClasses != null) &&
                (Form1.DomesticMailClasses.Count > 0))
                foreach (MailClass mailclass in Form1.DomesticMailClasses)
                {
                    // A new MailClass is built from each shared entry's MailService, so the record
                    // holds its own objects rather than references to the entries in
                    // Form1.DomesticMailClasses.
                    MailClasses.Add(new MailClass(mailclass.MailService));
                }

            // Customs setup runs after the mail class list is built: first the form type options,
            // then PrepareCustomsData.
            GetCustomsFormTypeOptions();

            PrepareCustomsData();
        }

        /// <summary>
        /// OrderRecord constructor from data that is known from order databases.
        /// </summary>
        public OrderRecord(string referenceId, string recordId,
            string name, string lastname, string addr1, string addr2, string addr3, string addr4,
            string city, string state, string postalcode, string country, 
            string phone, string email, string PartnerId)
        {
            // Sets the same United States default as the parameterless constructor. It builds no
            // mail class list, so MailClasses keeps its declared value.
            m_country = new Country("United States", "US");

            // Loads customs form types and then content types; PrepareCustomsData is not called on
            // this path.
            GetCustomsFormTypeOptions();

            GetCustomsContentTypeOptions();
        }

        #endregion

        #region public property methods

        /// <summary>Record type of this container, either Order, Request, or Refund. This may not be specified in the Databases file.</summary> 
        public OrderRecordType RecordType
        {
            get { return m_orderrecordtype; }
            set { m_orderrecordtype = value; }
        }

        /// <summary>Bypass Export flag</summary> 
        public bool TestPrint
        {
            get
            {
                return m_testprint;
            }
            set
            {
                m_testprint = value;
                // The pattern shared by most setters: only when the record belongs to a list does
                // it raise ListChangedType.ItemChanged with its index, so a bound grid can refresh
                // that one row.
                if (m_containingList != null)
                {
                    InvokeListChanged(new ListChangedEventArgs(ListChangedType.ItemChanged, m_containingList.IndexOf(this)));
                }
            }
        }

        public bool SelectedInGrid
        {
            get
            {
                return m_selectedingrid;
            }
            set
            {
                m_selectedingrid = value;
                if (m_containingList != null)
                {
                    InvokeListChanged(new ListChangedEventArgs(ListChangedType.ItemChanged, m_containingList.IndexOf(this)));
                }
            }
        }

        /// <summary>Name of which marketplace the order originated from .</summary>
        public string MarketplaceName
        {
            get
            {
                return m_marketplace;
            }
            set
            {
                // MarketplaceName, StoreId, StoreName and the reference-id and MOM id properties
                // only store the value and notify; they never touch address status or postage.
                m_marketplace = value;
                if (m_containingList != null)
                {
                    InvokeListChanged(new ListChangedEventArgs(ListChangedType.ItemChanged, m_containingList.IndexOf(this)));
                }
            }
        }

        /// <summary>Store Id.</summary>
        public string StoreId
        {
            get
            {
                return m_storeid;
            }
            set
            {
                m_storeid = value;
                if (m_containingList != null)
                {
                    InvokeListChanged(new ListChangedEventArgs(ListChangedType.ItemChanged, m_containingList.IndexOf(this)));
                }
            }
        }

        /// <summary>Store Name.</summary>
        public string StoreName
        {
            get
            {
                return m_storename;
            }
            set
            {
                m_storename = value;
                if (m_containingList != null)
                {
                    InvokeListChanged(new ListChangedEventArgs(ListChangedType.ItemChanged, m_containingList.IndexOf(this)));
                }
            }
        }

        /// <summary>Reference ID. This reference Id can have any length; it is typically the customer Order ID.</summary> 
        public string ReferenceId
        {
            get
            {
                return m_referenceid;
            }
            set
            {
                m_referenceid = value;
                if (m_containingList != null)
                {
                    InvokeListChanged(new ListChangedEventArgs(ListChangedType.ItemChanged, m_containingList.IndexOf(this)));
                }
            }
        }

        /// <summary>
        /// ReferenceId2.
        /// </summary> 
        public string ReferenceId2
        {
            get { return m_referenceid2; }
            set
            {
                m_referenceid2 = value;

                if (m_containingList != null)
                {
                    InvokeListChanged(new ListChangedEventArgs(ListChangedType.ItemChanged, m_containingList.IndexOf(this)));
                }
            }
        }

        /// <summary>
        /// ReferenceId3.
        /// </summary> 
        public string ReferenceId3
        {
            get { return m_referenceid3; }
            set
            {
                m_referenceid3 = value;

                if (m_containingList != null)
                {
                    InvokeListChanged(new ListChangedEventArgs(ListChangedType.ItemChanged, m_containingList.IndexOf(this)));
                }
            }
        }

        /// <summary>
        /// ReferenceId4.
        /// </summary> 
        public string ReferenceId4
        {
            get { return m_referenceid4; }
            set
            {
                m_referenceid4 = value;

                if (m_containingList != null)
                {
                    InvokeListChanged(new ListChangedEventArgs(ListChangedType.ItemChanged, m_containingList.IndexOf(this)));
                }
            }
        }

        /// <summary>ShipTogether Ids</summary> 
        [XmlElement(ElementName = "ShipTogether")]
        public List<string> ShipTogetherIdList
        {
            get
            {
                return m_shiptogetheridlist;
            }
            set
            {
                // Replacing the list raises one notification. Adding to or removing from the
                // existing list through the getter raises none.
                m_shiptogetheridlist = value;
                if (m_containingList != null)
                {
                    InvokeListChanged(new ListChangedEventArgs(ListChangedType.ItemChanged, m_containingList.IndexOf(this)));
                }
            }
        }

        /// <summary>MOM DB BoxId associated to each record.</summary>
        public string MomBoxId
        {
            get
            {
                return m_momboxid;
            }
            set
            {
                m_momboxid = value;
                if (m_containingList != null)
                {
                    InvokeListChanged(new ListChangedEventArgs(ListChangedType.ItemChanged, m_containingList.IndexOf(this)));
                }
            }
        }

        /// <summary>MOM DB OrderId associated to each record.</summary>
        public string MomOrderId
        {
            get
            {
                return m_momorderid;
            }
            set
            {
                m_momorderid = value;
                if (m_containingList != null)
                {
                    InvokeListChanged(new ListChangedEventArgs(ListChangedType.ItemChanged, m_containingList.IndexOf(this)));
                }
            }
        }

        /// <summary>Received Order Date</summary> 
        public string OrderDateTime
        {
            get { return m_orderdatetime; }
            set { m_orderdatetime = value; }
        }

        /// <summary>Destination recipient's name. This is required for all orders.</summary> 
        public string Name
        {
            get { return m_name; }
            set
            {
                m_name = value;
                // Clearing the code on every name edit means a validation return code never
                // describes a name that has changed since validation.
                m_dazreturncode = 0;
                if ((m_status_daz != new ReadyStatusClass(ReadyStatus.Verified)) &&
                    (m_status_daz != new ReadyStatusClass(ReadyStatus.Corrected)))
                    m_status_daz = new ReadyStatusClass(ReadyStatus.FixMe);

                // SetStatus runs after the address status is settled and before the notification,
                // so the refreshed grid row shows the recomputed overall status.
                SetStatus();

                if (m_containingList != null)
                {
                    InvokeListChanged(new ListChangedEventArgs(ListChangedType.ItemChanged, m_containingList.IndexOf(this)));
                }
            }
        }

        public string OriginalName
        {
            get { return m_originalname; }
            set { m_originalname = value; }
        }

        /// <summary>Destination company name. This is optional depending on the shipping address specified. Either Name or CompanyName should be specified.</summary> 
        public string Company
        {
            get { return m_company; }
            set
            {
                m_company = value;
                m_dazreturncode = 0;
                if ((m_status_daz != new ReadyStatusClass(ReadyStatus.Verified)) &&
                    (m_status_daz != new ReadyStatusClass(ReadyStatus.Corrected)))
                    m_status_daz = new ReadyStatusClass(ReadyStatus.FixMe);

                SetStatus();

                if (m_containingList != null)
                {
                    InvokeListChanged(new ListChangedEventArgs(ListChangedType.ItemChanged, m_containingList.IndexOf(this)));
                }
            }
        }

        public string OriginalCompany
        {
            get { return m_originalcompany; }
            set { m_originalcompany = value; }
        }

        /// <summary>Destination address  Line 1.</summary> 
        public string Address1
        {
            get { return m_addr1; }
            set
            {
                // Company, Address1–Address6 and City follow the same steps as Name: store, clear
                // the return code, demote unless Verified or Corrected, recompute status, then
                // notify. None of them recalculates postage.
                m_addr1 = value;
                m_dazreturncode = 0;
                if ((m_status_daz != new ReadyStatusClass(ReadyStatus.Verified)) &&
                    (m_status_daz != new ReadyStatusClass(ReadyStatus.Corrected)))
                    m_status_daz = new ReadyStatusClass(ReadyStatus.FixMe);

                SetStatus();

                if (m_containingList != null)
                {
                    InvokeListChanged(new ListChangedEventArgs(ListChangedType.ItemChanged, m_containingList.IndexOf(this)));
                }
            }
        }

        /// <summary>Destination address  Line 2.</summary> 
        public string Address2
        {
            get { return m_addr2; }
            set
            {
                m_addr2 = value;
                m_dazreturncode = 0;
                if ((m_status_daz != new ReadyStatusClass(ReadyStatus.Verified)) &&
                    (m_status_daz != new ReadyStatusClass(ReadyStatus.Corrected)))
                    m_status_daz = new ReadyStatusClass(ReadyStatus.FixMe);

                SetStatus();

                if (m_containingList != null)
                {
                    InvokeListChanged(new ListChangedEventArgs(ListChangedType.ItemChanged, m_containingList.IndexOf(this)));
                }
            }
        }

        /// <summary>Destination address  Line 3.</summary> 
        public string Address3
        {
            get { return m_addr3; }
            set
            {
                m_addr3 = value;
                m_dazreturncode = 0;
                if ((m_status_daz != new ReadyStatusClass(ReadyStatus.Verified)) &&
                    (m_status_daz != new ReadyStatusClass(ReadyStatus.Corrected)))
                    m_status_daz = new ReadyStatusClass(ReadyStatus.FixMe);

                SetStatus();

                if (m_containingList != null)
                {
                    InvokeListChanged(new ListChangedEventArgs(ListChangedType.ItemChanged, m_containingList.IndexOf(this)));
                }
            }
        }

        /// <summary>Destination address  Line 4.</summary> 
        public string Address4
        {
            get { return m_addr4; }
            set
            {
                m_addr4 = value;
                m_dazreturncode = 0;
                if ((m_status_daz != new ReadyStatusClass(ReadyStatus.Verified)) &&
                    (m_status_daz != new ReadyStatusClass(ReadyStatus.Corrected)))
                    m_status_daz = new ReadyStatusClass(ReadyStatus.FixMe);

                SetStatus();

                if (m_containingList != null)
                {
                    InvokeListChanged(new ListChangedEventArgs(ListChangedType.ItemChanged, m_containingList.IndexOf(this)));
                }
            }
        }

        /// <summary>Destination address  Line 5.</summary> 
        public string Address5
        {
            get { return m_addr5; }
            set
            {
                m_addr5 = value;
                m_dazreturncode = 0;
                if ((m_status_daz != new ReadyStatusClass(ReadyStatus.Verified)) &&
                    (m_status_daz != new ReadyStatusClass(ReadyStatus.Corrected)))
                    m_status_daz = new ReadyStatusClass(ReadyStatus.FixMe);

                SetStatus();

                if (m_containingList != null)
                {
                    InvokeListChanged(new ListChangedEventArgs(ListChangedType.ItemChanged, m_containingList.IndexOf(this)));
                }
            }
        }

        /// <summary>Destination address  Line 6.</summary> 
        public string Address6
        {
            get { return m_addr6; }
            set
            {
                m_addr6 = value;
                m_dazreturncode = 0;
                if ((m_status_daz != new ReadyStatusClass(ReadyStatus.Verified)) &&
                    (m_status_daz != new ReadyStatusClass(ReadyStatus.Corrected)))
                    m_status_daz = new ReadyStatusClass(ReadyStatus.FixMe);

                SetStatus();

                if (m_containingList != null)
                {
                    InvokeListChanged(new ListChangedEventArgs(ListChangedType.ItemChanged, m_containingList.IndexOf(this)));
                }
            }
        }

        /// <summary>Destination address  City.</summary> 
        public string City
        {
            get { return m_city; }
            set
            {
                m_city = value;
                m_dazreturncode = 0;
                if ((m_status_daz != new ReadyStatusClass(ReadyStatus.Verified)) &&
                    (m_status_daz != new ReadyStatusClass(ReadyStatus.Corrected)))
                    m_status_daz = new ReadyStatusClass(ReadyStatus.FixMe);

                SetStatus();

                if (m_containingList != null)
                {
                    InvokeListChanged(new ListChangedEventArgs(ListChangedType.ItemChanged, m_containingList.IndexOf(this)));
                }
            }
        }

        /// <summary>Destination address  State.</summary> 
        public string State
        {
            get { return m_state; }
            set
            {
                m_state = value;
                m_dazreturncode = 0;
                if ((m_status_daz != new ReadyStatusClass(ReadyStatus.Verified)) &&
                    (m_status_daz != new ReadyStatusClass(ReadyStatus.Corrected)))
                    m_status_daz = new ReadyStatusClass(ReadyStatus.FixMe);

                

                // The APO/FPO flag can only become true when the country code is empty or "US".
                if ((m_countrycode.Length == 0) || (m_countrycode == "US"))
                {
                    // The state codes AA, AE, AP and AS set the flag directly. For example, State
                    // = "AE" gives true whatever the ZIP is.
                    m_apofpo = ((m_state == "AA") || (m_state == "AE") || (m_state == "AP") || (m_state == "AS"));
                    // Falls back to the ZIP prefix only when the state did not match and at least
                    // three characters are present. With state "CA", postal "96950" matches "969"
                    // and sets the flag; "96701" matches neither "96799" nor "969" and leaves it
                    // false.
                    if ((!m_apofpo) && (m_postalcode.Length >= 3))
                    {
                        m_apofpo = (m_postalcode.StartsWith("96799") ||
                         m_postalcode.StartsWith("969"));
                    }
                }
                else
                {
                    // Any other country code clears the flag, even if an earlier US state or ZIP
                    // had set it.
                    m_apofpo = false;
                }

                // Unlike PostalCode, the State setter neither recalculates postage nor calls
                // GetTrackingOptions after changing the flag.
                SetStatus();
                if (m_containingList != null)
                {
                    InvokeListChanged(new ListChangedEventArgs(ListChangedType.ItemChanged, m_containingList.IndexOf(this)));
                }
            }
        }

        /// <summary>Flag that indicates this is an APO/FPO order. This is determined from the destination state or postal code.</summary> 
        public bool ApoFpo
        {
            get
            {
                return m_apofpo;
            }
            set
            {
                // A value set here lasts only until the next State or PostalCode assignment
                // recomputes the flag. This setter raises no list notification.
                m_apofpo = value;
                // Tracking options are refreshed whenever the flag is assigned through this
                // property.
                GetTrackingOptions();
            }
        }

        /// <summary>Destination address  Zip code 5. This can be the 5 digit US Postal Zip code or a non-US country postal code.</summary> 
        public string PostalCode
        {
            get { return m_postalcode; }
            set
            {
                
                // The raw input is stored first, so the plus-4 step below can still see the
                // hyphenated form before it is trimmed.
                m_postalcode = value;

                // The plus-4 is taken from the typed ZIP only when Form1.BypassAddressValidation
                // is set; otherwise PostalCodePlus4 keeps its previous value.
                if ((Form1.BypassAddressValidation))
                {
                    if ((m_country.CountryCode == string.Empty) || (m_country.CountryCode == "US"))
                    {
                        // Needs a hyphen after the first character and at least four characters
                        // after it. For "12345-6789", IndexOf gives 5 and Substring(5) is "-6789"
                        // of length 5, so it passes. For "12345-67", "-67" has length 3 and is
                        // skipped.
                        if ((m_postalcode.IndexOf("-") > 0) && (m_postalcode.Substring(m_postalcode.IndexOf("-")).Length >= 5))
                        {
                            // Takes exactly four characters after the hyphen, so "12345-67890"
                            // yields "6789".
                            m_postalcodeplus4 = m_postalcode.Substring(m_postalcode.IndexOf("-") + 1, 4);
                        }
                    }
                }

                // For US or an empty code, everything from the hyphen on is dropped, whether or
                // not validation is bypassed: "12345-6789" is stored as "12345". A hyphen at index
                // 0 is not trimmed because the test is > 0.
                if ((m_country.CountryCode == string.Empty) || (m_country.CountryCode == "US"))
                {
                    if (m_postalcode.IndexOf("-") > 0)
                    {
                        m_postalcode = m_postalcode.Substring(0, m_postalcode.IndexOf("-"));
                    }
                }
                
                // The return code is cleared after trimming, so it never refers to the ZIP as it
                // was before this edit.
                m_dazreturncode = 0;

                // First-Class domestic and international follow their own status rule: a short ZIP
                // is flagged only when PostalCodeRequired reports that the mail class country
                // needs one.
                if ((m_mailclass != null) &&
                    ((m_mailclass.MailService == MailService.FirstClass) || (m_mailclass.MailService == MailService.FirstClassInternational)))
                {
                    if ((m_postalcode.Length < 3) && (PostalCodeRequired(m_mailclass.Country)))
                    {
                        m_status_daz = new ReadyStatusClass(ReadyStatus.FixMeHighlighted);
                    }
                    else if ((m_status_daz.Status == ReadyStatus.FixMeHighlighted) || (m_status_daz.Status == ReadyStatus.FixMe))
                    {
                        m_status_daz = new ReadyStatusClass(ReadyStatus.Corrected);
                    }
                }
                else if (m_status_daz != new ReadyStatusClass(ReadyStatus.Verified))
                    m_status_daz = new ReadyStatusClass(ReadyStatus.FixMe);

                SetStatus();

                // Same APO/FPO test as the State setter, now applied to the trimmed five-digit
                // ZIP.
                if ((m_countrycode.Length == 0) || (m_countrycode == "US"))
                {
                    m_apofpo = ((m_state == "AA") || (m_state == "AE") || (m_state == "AP") || (m_state == "AS"));
                    if ((!m_apofpo) && (m_postalcode.Length >= 3))
                    {
                        m_apofpo = (m_postalcode.StartsWith("96799") ||
                         m_postalcode.StartsWith("969"));
                    }
                }
                else
                {
                    m_apofpo = false;
                }

                // The 10:30 am check runs only for a non-empty ZIP with one of the five Priority
                // Mail Express services listed. In every other case the availability flag is
                // cleared, so a true value cannot outlast a change of class or ZIP.
                if (m_postalcode.Length > 0 && this.MailClass != null &&
                    (this.MailClass.MailService == MailService.PriorityMailExpress ||
                    this.MailClass.MailService == MailService.PriorityMailExpress1030am ||
                    this.MailClass.MailService == MailService.PriorityMailExpressInternational ||
                    this.MailClass.MailService == MailService.PriorityMailExpress1030amInternational ||
                    this.MailClass.MailService == MailService.PriorityMailExpressInternational1030am))
                {
                    CheckExpressMail1030amDeliveryAvailability();
                }
                else
                {
                    m_deliverby1030am_available = false;
                }
                
                // Postage is recalculated last, so CalculatePostage sees the updated ZIP, address
                // status, APO flag and 10:30 am availability.
                CalculatePostage();

                if (m_containingList != null)
                {
                    InvokeListChanged(new ListChangedEventArgs(ListChangedType.ItemChanged, m_containingList.IndexOf(this)));
                }
            }
        }

        /// <summary>Destination address  Zip code +4. This is not relevant for International shipments.</summary> 
        public string PostalCodePlus4
        {
            get { return m_postalcodeplus4; }
            set
            {
                // The plus-4 is stored as given, with no hyphen handling or length check.
                m_postalcodeplus4 = value;
                m_dazreturncode = 0;
                if ((m_status_daz != new ReadyStatusClass(ReadyStatus.Verified)) &&
                    (m_status_daz != new ReadyStatusClass(ReadyStatus.Corrected)))
                    m_status_daz = new ReadyStatusClass(ReadyStatus.FixMe);

                SetStatus();
                // Unlike the Name and address-line setters, a plus-4 change also recalculates
                // postage, after SetStatus.
                CalculatePostage();

                if (m_containingList != null)
                {
                    InvokeListChanged(new ListChangedEventArgs(ListChangedType.ItemChanged, m_containingList.IndexOf(this)));
                }
            }
        }

        /// <summary>Destination address  Delivery point. This is obtainable only for U.S. addresses after a successful address validation.</summary> 
        public string DeliveryPoint
        {
            get { return m_deliverypoint; }
            set
            {
                // Delivery point only triggers a postage recalculation and a notification. Address
                // status and the return code are left unchanged.
                m_deliverypoint = value;
                CalculatePostage();
                if (m_containingList != null)
                {
                    InvokeListChanged(new ListChangedEventArgs(ListChangedType.ItemChanged, m_containingList.IndexOf(this)));
                }
            }
        }

        /// <summary>Zone number. The zone number is calculated after a successful address validation.</summary> 
        public int Zone
        {
            get { return m_zone; }
            set
            {
                // Zone feeds postage directly; status and return code are untouched.
                m_zone = value;
                CalculatePostage();
                if (m_containingList != null)
                {
                    InvokeListChanged(new ListChangedEventArgs(ListChangedType.ItemChanged, m_containingList.IndexOf(this)));
                }
            }
        }

        /// <summary>Indicates the address validation return code. The return code is set after a successful call to address validation. Return code values are shown in the User Guide and Dazzle.</summary> 
        public int DazReturnCode
        {
            get { return m_dazreturncode; }
            set
            {
                m_dazreturncode = value;
                if (m_status_daz != new ReadyStatusClass(ReadyStatus.Verified))
                    m_status_daz = new ReadyStatusClass(ReadyStatus.FixMe);

                // Status is recomputed before postage, the same order the PostalCode setter uses.
                SetStatus();
                CalculatePostage();

                if (m_containingList != null)
                {
                    InvokeListChanged(new ListChangedEventArgs(ListChangedType.ItemChanged, m_containingList.IndexOf(this)));
                }
            }
        }

        /// <summary>Flag indicates address has been addressed. This is the exclamation point graphic in the Address component group in the Order grid.</summary> 
        public bool AddressExists
        {
            get { return m_addrexists; }
            set
            {
                // A display flag: only stored and announced to the list, with no effect on status
                // or postage.
                m_addrexists = value;
                if (m_containingList != null)
                {
                    InvokeListChanged(new ListChangedEventArgs(ListChangedType.ItemChanged, m_containingList.IndexOf(this)));
                }
            }
        }

        /// <summary>Residential Delivery Indicator. This value is obtained after a successful US address validation.</summary> 
        public string RDI
        {
            get { return m_rdi; }
            set
            {
                // RDI and CarrierRoute only store and notify; neither changes address status or
                // recalculates postage.
                m_rdi = value;
                if (m_containingList != null)
                {
                    InvokeListChanged(new ListChangedEventArgs(ListChangedType.ItemChanged, m_containingList.IndexOf(this)));
                }
            }
        }

        /// <summary>Carrier Route. This value is obtained after a US address validation.</summary> 
        public string CarrierRoute
        {
            get { return m_carrierroute; }
            set
            {
                m_carrierroute = value;
                if (m_containingList != null)
                {
                    InvokeListChanged(new ListChangedEventArgs(ListChangedType.ItemChanged, m_containingList.IndexOf(this)));
                }
            }
        }
        #endregion
    }
}
