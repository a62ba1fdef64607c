/*
 * Builds the main shipping form and holds its shipping-rule helpers. The constructor first sets up
 * HTTPS for the whole process, using the .NET stack on Windows 7 or later and Rebex otherwise. It
 * then sizes the form, wires five background workers, binds the service-option collections to
 * their combo box and checkboxes, and writes one registry preference. WndProc watches for
 * clipboard changes and, on the order lookup tab, feeds copied text into the order number box and
 * presses Process. The helpers classify package dimensions by mail class, zone and postmark date,
 * parse a country from an address block, and decide insurance and mail-class availability. They
 * read static state (ActiveProfile, OutboundAccount, AppMode, CountryListArray) and the current
 * orderLookUpRecord.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Net;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using System.Data;
using System.Data.OleDb;
using System.Security.Cryptography;
using System.Xml;
using System.Globalization;
using Xceed.Grid;
using Microsoft.Win32;
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;
using TalleRel.Common;
using TalleRel.AddressBook;
using TalleRel.Plugins.Interfaces;
using Rebex.Net;

namespace Quatalix.Galaxy
{
	public partial class Form1 : System.Windows.Forms.Form
	{
        public bool bProfileCbIndexChange = true;
        private bool postageLogAcctBalanceColumnUpdated = true;
        private bool postageLogReturnLabelTypeColumnUpdated = true;
        private bool postageLogCodAmountColumnUpdated = true;
        private string AmazonRedactStartDate = string.Empty;        
        private System.Collections.Generic.List<string> MailClassDeliveryTimes = new System.Collections.Generic.List<string>();
        private CustomsFormClass DatabaseCustomsData = new CustomsFormClass();
        /// <summary>
        /// Starts as eight zeros, a version value that any real zone chart file version can be
        /// compared against.
        /// </summary>
        private string InternationalZoneChartFileVersion = "00000000";
        private string IndivdualOrderFileExtension = string.Empty;
        private string previousCountry = string.Empty;
        private string CNSBPDateAdvance = string.Empty;
        /// <summary>
        /// Static, so one value is shared by every Form1 instance, unlike the instance limits below
        /// it.
        /// </summary>
        private static int PostmarkDateMaxAdvance = 7;
        /// <summary>
        /// The M suffix makes these decimal literals, so the money limits are exact and not binary
        /// floating point.
        /// </summary>
        private decimal PostagePurchaseLimit = 500M;
        private decimal UspsInsuranceLimit = 5000M;
        private decimal QuatalixInsuranceLimit = 10000M;
        private string ClientNotificationMessageURL = string.Empty;
        public string ActualWeightTextFieldName = string.Empty;
        public string ActualWeightNumberFieldName = string.Empty;
        private string PreviousScaleName = string.Empty;
        private XmlDocument ExpressMailCommitmentResponse = new XmlDocument();
        private string ExpressMailCommitmentInfo = string.Empty;
        private bool StealthSelected = true;
        private int LabelPrintQuantity = 1;
        private string orderNumberCaption = "Order Number";
        /// <summary>
        /// One caption made of three stacked labels joined by Environment.NewLine.
        /// </summary>
        private string addressStreetCaption = "Name" + Environment.NewLine + "Company" + Environment.NewLine + "Street Address";
        private string addressCityCaption = "City";
        private string addressStateCaption = "State";
        private string addressProvinceCaption = "Province";
        private string addressZipCodeCaption = "ZIP Code";
        private string addressPostalCodeCaption = "Postal Code";
        /// <summary>
        /// Has no access modifier, so the field is private by default.
        /// </summary>
        OrdersList Orders = new OrdersList();
        /// <summary>
        /// Both responses start as empty objects, so code that reads them before any account fetch
        /// gets a non-null object.
        /// </summary>
        private EwsLabelService.AccountStatusResponse accountStatusResponse = new EwsLabelService.AccountStatusResponse();
        private EwsLabelService.AccountStatusResponse accountReturnLabelStatusResponse = new EwsLabelService.AccountStatusResponse();
        /// <summary>
        /// CR and LF hold the ASCII carriage return (13) and line feed (10), each as a one-element
        /// array that can be passed directly to a byte-array write.
        /// </summary>
        public byte[] CRByte = new byte[] { 13 };
        public byte[] LFByte = new byte[] { 10 };
        public byte[] WByte = new byte[] { 0x57 };
        public byte[] XByte = new byte[] { 0x58 };
        public byte[] DetectoByte = new byte[] { 0x7e };
        private bool bOKtoChangeWeightCB = true;
        private string smallLabelPrinter = string.Empty;
        private string largeLabelPrinter = string.Empty;
        public Form1()
        {
            //everything below is setting up the proper secrity protocol to use when making a web request.
            //the SSL 3.0 protocol is disabled due to a vulnerability in it.
            //in Win7 SSL protocol is used, but Tls 1.2 can be used if the OS supports it.
            //in XP and Vista Tls 1.2 is not supported by the OS APIs, thus we use the Rebex components library to do TLS 1.2

            if (IsWin7())
            {
                // SecurityProtocol is process-wide, so every later HttpWebRequest in the process
                // offers TLS 1.0, 1.1 or 1.2 only, and SSL 3.0 is left out of the combination.
                ServicePointManager.SecurityProtocol = SecurityProtocolType.Tls | SecurityProtocolType.Tls11 | SecurityProtocolType.Tls12;
            }
            else
            {
                // The allowed versions match the Win7 branch, so both paths negotiate the same TLS
                // range.
                Rebex.Net.HttpRequestCreator MyCreator = new Rebex.Net.HttpRequestCreator();
                MyCreator.Settings.SslAllowedVersions = TlsVersion.TLS10 | TlsVersion.TLS11 | TlsVersion.TLS12;
                // Server certificate checks for Rebex requests are decided by the form's
                // Rebex_ValidatingCertificate handler.
                MyCreator.ValidatingCertificate += new System.EventHandler<Rebex.Net.SslCertificateValidationEventArgs>(this.Rebex_ValidatingCertificate);
                // Register makes WebRequest.Create hand out Rebex requests for http and https, so
                // the rest of the code keeps using the standard WebRequest API on either path.
                MyCreator.Register();
            }

            // Assigned before InitializeComponent, which creates the form's controls.
            Xceed.Grid.Licenser.LicenseKey = "XCEED-GRID-LICENSE-KEY";

            // Set before InitializeComponent, so the flag is already true while the designer code
            // builds controls and raises any change events.
            bAppStarting = true;

            InitializeComponent();

            // Attaches the classic main menu in case the designer code left Form.Menu unassigned.
            if (Menu == null)
                Menu = mainMenu1;

            // Stores the label's starting font size in Tag, a general-purpose object slot, before
            // any code changes the font.
            PostageLabel.Tag = PostageLabel.Font.Size;
            // Process-wide: POST requests send their body at once instead of waiting for a
            // 100-Continue reply.
            System.Net.ServicePointManager.Expect100Continue = false;
            PostageLogToolBar.Visible = true; PostageLogToolBar.BringToFront();
            // The false argument ignores the user's regional overrides, so numbers and dates on
            // this thread parse and format as en-US, for example with '.' as the decimal point.
            // Other threads keep their own culture.
            System.Threading.Thread.CurrentThread.CurrentCulture = new System.Globalization.CultureInfo("en-US", false);
            bExpandedForm = false;
            AppVersion = new Version("6.29.37"); //Use major, minor, and build only, no revision subversion;
            System.Drawing.Size contentsSize;
            // Example: groupBox7 at Left 8 and Top 10, groupBox3.Right 400 and groupBox8.Bottom
            // 500 give contents of 416 by 520.
            contentsSize = new Size((2 * groupBox7.Left) + groupBox3.Right, groupBox8.Bottom + (2 * groupBox7.Top)); // Size of mainpanel for a Small Label window, + 2*left to accommodate right and left margins
            // Continuing the example with MainTabControl at Left 4 and Top 24 and a 22-pixel
            // status strip: (8 + 416) by (24 + 520 + 22) gives a small form of 424 by 566.
            FormSizeSmall = new Size((2 * MainTabControl.Left) + contentsSize.Width, MainTabControl.Top + contentsSize.Height + MainStatusStrip.Height); // Size of form for a Small Label window
            // The large layout differs only in width, because ExtraFieldsGB.Right takes the place
            // of groupBox3.Right.
            contentsSize = new Size((2 * groupBox7.Left) + ExtraFieldsGB.Right, groupBox8.Bottom + (2 * groupBox7.Top)); // Size of mainpanel for a Large Label window, + 2*left to accommodate right and left margins
            FormSizeLarge = new Size((2 * MainTabControl.Left) + contentsSize.Width, MainTabControl.Top + contentsSize.Height + MainStatusStrip.Height); // Size of form for a Large Label window
            // The sizes were built from client coordinates, so they are applied to ClientSize and
            // the window borders are added outside them.
            this.ClientSize = FormSizeLarge;        // Set this initially Large so that we can remember the Size set by the designer
            
            //Set up Background worker for initializing Outbound account and fetching postage balance
            AccountInfoWorker = new BackgroundWorker();
            // None of the workers report progress or support cancellation, so calling
            // ReportProgress or CancelAsync on them would raise InvalidOperationException.
            AccountInfoWorker.WorkerReportsProgress = false;
            AccountInfoWorker.WorkerSupportsCancellation = false;
            // RunWorkerCompleted is raised on the thread that started the worker, so these
            // completion handlers can update controls when the worker is started from the UI.
            AccountInfoWorker.RunWorkerCompleted += new RunWorkerCompletedEventHandler(AccountInfoWorker_RunWorkerCompleted);
            AccountInfoWorker.DoWork += new DoWorkEventHandler(AccountInfoWorker_DoWork);

            //Set up Background worker for fetching Delivery Times
            DeliveryTimeCommitmentInfoWorker = new BackgroundWorker();
            DeliveryTimeCommitmentInfoWorker.WorkerReportsProgress = false;
            DeliveryTimeCommitmentInfoWorker.WorkerSupportsCancellation = false;
            DeliveryTimeCommitmentInfoWorker.RunWorkerCompleted += new RunWorkerCompletedEventHandler(DeliveryTimeCommitmentInfoWorker_RunWorkerCompleted);
            DeliveryTimeCommitmentInfoWorker.DoWork += new DoWorkEventHandler(DeliveryTimeCommitmentInfoWorker_DoWork);

            //Set up Background worker for cleanup of PostbackFiles
            PostBackFileCleanUpWorker = new BackgroundWorker();
            PostBackFileCleanUpWorker.WorkerReportsProgress = false;
            PostBackFileCleanUpWorker.WorkerSupportsCancellation = false;
            // Only DoWork is attached here, so nothing runs when the cleanup finishes. Any
            // exception it throws is kept in the completion arguments, which no handler reads.
            PostBackFileCleanUpWorker.DoWork += new DoWorkEventHandler(PostBackFileCleanUpWorker_DoWork);

            //Set up Background worker for fetching Express Mail Commitment info
            ExpressMailCommitmentInfoWorker = new BackgroundWorker();
            ExpressMailCommitmentInfoWorker.WorkerReportsProgress = false;
            ExpressMailCommitmentInfoWorker.WorkerSupportsCancellation = false;
            ExpressMailCommitmentInfoWorker.RunWorkerCompleted += new RunWorkerCompletedEventHandler(ExpressMailCommitmentInfoWorker_RunWorkerCompleted);
            ExpressMailCommitmentInfoWorker.DoWork += new DoWorkEventHandler(ExpressMailCommitmentInfoWorker_DoWork);

            //Set up Background worker for WebStore Postback Status checking
            WebStorePostbackStatusWorker = new BackgroundWorker();
            WebStorePostbackStatusWorker.WorkerReportsProgress = false;
            WebStorePostbackStatusWorker.WorkerSupportsCancellation = false;
            WebStorePostbackStatusWorker.RunWorkerCompleted += new RunWorkerCompletedEventHandler(WebStorePostbackStatusWorker_RunWorkerCompleted);
            WebStorePostbackStatusWorker.DoWork += new DoWorkEventHandler(WebStorePostbackStatusWorker_DoWork);

            //Init databinding
            ProfilesCollection = new TalleRel.AddressBook.Profile_ObjectCollection("Profiles");
            // DataSource is assigned before DisplayMember, and the combo box then shows each
            // profile's ProfileName property.
            ProfileCB.DataSource = ProfilesCollection;
            ProfileCB.DisplayMember = "ProfileName";        // The property of the array elements to be displayed

            TrackingServiceOptions = new TalleRel.Common.ServiceOption_ObjectCollection("Tracking");
            // The order of the Add calls sets the order in the drop-down. Binding a non-empty list
            // selects its first item, normal tracking.
            TrackingServiceOptions.Add(new TalleRel.Common.ServiceOptionClass(TalleRel.Common.ServiceOption.NORMAL_TRACKING));
            TrackingServiceOptions.Add(new TalleRel.Common.ServiceOptionClass(TalleRel.Common.ServiceOption.DELIVERY_CONFIRM));
            TrackingServiceOptions.Add(new TalleRel.Common.ServiceOptionClass(TalleRel.Common.ServiceOption.SIGNATURE_CONFIRM));
            TrackingCB.DataSource = TrackingServiceOptions;
            TrackingCB.DisplayMember = "DisplayText";
            CertifiedMailOption = new TalleRel.Common.ServiceOption_ObjectCollection("Certified Mail");
            CertifiedMailOption.Add(new TalleRel.Common.ServiceOptionClass(TalleRel.Common.ServiceOption.CertifiedMail));
            // Each checkbox's Text is bound to the DisplayText of the current item of a one-item
            // collection, so the caption comes from that option. The same pattern repeats for each
            // optional service below.
            this.CertifiedMailCB.DataBindings.Add("Text", this.CertifiedMailOption, "DisplayText");
            CodOption = new TalleRel.Common.ServiceOption_ObjectCollection("COD");
            CodOption.Add(new TalleRel.Common.ServiceOptionClass(TalleRel.Common.ServiceOption.COD));
            this.CodCB.DataBindings.Add("Text", this.CodOption, "DisplayText");
            RegisteredMailOption = new TalleRel.Common.ServiceOption_ObjectCollection("Registered Mail");
            RegisteredMailOption.Add(new TalleRel.Common.ServiceOptionClass(TalleRel.Common.ServiceOption.RegisteredMail));
            this.RegisteredMailCB.DataBindings.Add("Text", this.RegisteredMailOption, "DisplayText");
            ReturnReceiptOption = new TalleRel.Common.ServiceOption_ObjectCollection("Return Receipt");
            ReturnReceiptOption.Add(new TalleRel.Common.ServiceOptionClass(TalleRel.Common.ServiceOption.ReturnReceipt));
            this.ReturnReceiptCB.DataBindings.Add("Text", this.ReturnReceiptOption, "DisplayText");
            SpecialContentsOption = new TalleRel.Common.ServiceOption_ObjectCollection("Special Handling");
            SpecialContentsOption.Add(new TalleRel.Common.ServiceOptionClass(TalleRel.Common.ServiceOption.SpecialContents));
            this.SpecialContentsCB.DataBindings.Add("Text", this.SpecialContentsOption, "DisplayText");
            Express1030amDeliveryOption = new TalleRel.Common.ServiceOption_ObjectCollection("Express 10:30am Delivery");
            Express1030amDeliveryOption.Add(new TalleRel.Common.ServiceOptionClass(TalleRel.Common.ServiceOption.Express1030amDelivery));
            this.DeliverBy1030CB.DataBindings.Add("Text", this.Express1030amDeliveryOption, "DisplayText");
            ExpressSundayDeliveryOption = new TalleRel.Common.ServiceOption_ObjectCollection("Express Sunday Delivery");
            ExpressSundayDeliveryOption.Add(new TalleRel.Common.ServiceOptionClass(TalleRel.Common.ServiceOption.ExpressSundayDelivery));
            this.SundayDeliveryCB.DataBindings.Add("Text", this.ExpressSundayDeliveryOption, "DisplayText");
            ExpressHolidayDeliveryOption = new TalleRel.Common.ServiceOption_ObjectCollection("Express Holiday Delivery");
            ExpressHolidayDeliveryOption.Add(new TalleRel.Common.ServiceOptionClass(TalleRel.Common.ServiceOption.ExpressHolidayDelivery));
            this.HolidayDeliveryCB.DataBindings.Add("Text", this.ExpressHolidayDeliveryOption, "DisplayText");
            RestrictedDeliveryOption = new TalleRel.Common.ServiceOption_ObjectCollection("Restricted Delivery");
            RestrictedDeliveryOption.Add(new TalleRel.Common.ServiceOptionClass(TalleRel.Common.ServiceOption.RestrictedDelivery));
            this.RestrictedDeliveryCB.DataBindings.Add("Text", this.RestrictedDeliveryOption, "DisplayText");
            AdultSigReqOption = new TalleRel.Common.ServiceOption_ObjectCollection("Adult Sig. Required");
            AdultSigReqOption.Add(new TalleRel.Common.ServiceOptionClass(TalleRel.Common.ServiceOption.AdultSignatureRequired));
            this.AdultSigReqCB.DataBindings.Add("Text", this.AdultSigReqOption, "DisplayText");
            AdultSigRestrictedDelOption = new TalleRel.Common.ServiceOption_ObjectCollection("Adult Sig. Restricted Del.");
            AdultSigRestrictedDelOption.Add(new TalleRel.Common.ServiceOptionClass(TalleRel.Common.ServiceOption.AdultSignatureRestrictedDelivery));
            this.AdultSigRestrictedDelCB.DataBindings.Add("Text", this.AdultSigRestrictedDelOption, "DisplayText");
            InsuranceOption = new TalleRel.Common.ServiceOption_ObjectCollection("Insurance");
            InsuranceOption.Add(new TalleRel.Common.ServiceOptionClass(TalleRel.Common.ServiceOption.INSURE));
            // Same binding pattern as the checkboxes above, without the this qualifier.
            UseInsuranceCBox.DataBindings.Add("Text", this.InsuranceOption, "DisplayText");

            // Set initial vertical spacing for assisting in moving OptionalService checkboxes for certain mailclass/profiles
            OptionalServicesCheckboxVerticalSpacing = CertifiedMailCB.Top - RegisteredMailCB.Top;

            // Initialize String buffers
            message = new StringBuilder(500, 500);
            // Each 100-byte buffer is allocated once here and reused, not allocated per call.
            ByteArray = new byte[100];
            ByteTemp = new byte[100];
            AnswerBytes = new byte[100];

            this.Cursor = Cursors.WaitCursor;
            try
            {
                // CreateSubKey opens the key if it exists and creates it otherwise.
                RegistryKey Reg = Registry.CurrentUser.CreateSubKey("Software\\Envelope Manager\\dazzle\\Preferences");
                Reg.SetValue("SavePrinter", "YES");
            }
            catch { /* ignore exceptions */ }
            // Runs while the wait cursor is shown, and the cursor is reset on the next line.
            SetPostmarkDatePickerLimits(); // Set Postmark limit on Display date
            this.Cursor = Cursors.Default;
        }
        protected override void WndProc(ref Message m) // called when windows messages are posted
        {
            // The base handler runs first, so normal message processing happens before the
            // clipboard check.
            base.WndProc(ref m);
            // 0x0308 is the Win32 WM_DRAWCLIPBOARD message.
            if (m.Msg == 0x0308)      // Message == "Clipboard contents have changed" - be careful, each message is called VERY often
            {
                // All four must hold: the lookup tab is showing, the active profile monitors the
                // clipboard, initialization is done, and the form does not have focus. Copies made
                // inside this window are therefore ignored. The cheap tab check comes first, and
                // && stops at the first false.
                if ((MainTabControl.SelectedTab == tabOrderLookupPage) && ActiveProfile.bMonitorClipboard && initialize_done && !this.ContainsFocus)
                {
                    IDataObject iData = Clipboard.GetDataObject();
                    // Clipboard content without a text format, such as an image, is ignored.
                    if (iData.GetDataPresent(DataFormats.Text))
                    {
                        // The whole clipboard text goes into the box as is, untrimmed and possibly
                        // multi-line.
                        OrderNumberTB.Text = (string)iData.GetData(DataFormats.Text);
                        // PerformClick raises Click only when the button can be selected, so a
                        // disabled or hidden Process button ignores the clipboard.
                        ProcessButton.PerformClick();
                    }
                }
            }
        }
        public static bool UsingDazzleMode()
        {
            // The non-short-circuit | evaluates all four comparisons but gives the same result as
            // ||. Example: "CNSBP" returns false. Any other value, including an empty string or
            // "els" in lower case, returns true, because the comparisons are exact and
            // case-sensitive.
            return !((AppMode == "ELS") | (AppMode == "Walmart") | (AppMode == "CNSBP") | (AppMode == "CNSBPCAT"));
        }
        public Country ParseCountryFromAddressBlock(string addressblock)
        {
            // Trim removes trailing blank lines, so the last non-blank line becomes the country.
            // CRLF is normalized to LF before splitting, but text separated only by '\r' stays a
            // single line. A null block throws here.
            string sInput = addressblock.Trim().Replace("\r\n", "\n");
            string[] astr_addresslines = sInput.Split('\n');
            // Example: "10 Main St\r\nLondon\r\nUnited Kingdom" yields "UNITED KINGDOM". A
            // one-line block is read entirely as the country.
            string countryname = astr_addresslines[astr_addresslines.GetLength(0) - 1].Trim().ToUpper();
            Country result = new Country();

            // An empty or whitespace-only block splits into one empty line, so it defaults to USA.
            if (countryname.Length == 0)
            {
                result.CountryName = "USA";
                result.CountryCode = "USA";
                return result;
            }

            // Four common names are mapped onto the single name used in the country list before
            // the lookup.
            if (((((countryname == "UNITED KINGDOM") || (countryname == "GREAT BRITAIN")) || (countryname == "ENGLAND")) || (countryname == "SCOTLAND")))
            {
                countryname = "GREAT BRITAIN AND NORTHERN IRELAND";
            }

            else if (countryname == "RUSSIAN FEDERATION")
            {
                countryname = "RUSSIA";
            }
            // The lookup is an exact string match against CountryName, and the first match is
            // returned. Only list entries stored in upper case can match the upper-cased input.
            foreach (Country listedCountry in CountryListArray)
            {
                if (listedCountry.CountryName == countryname)
                {
                    return listedCountry;
                }
            }

            // An unmatched name returns a new default Country, not the USA defaults used for an
            // empty block.
            return result;
        }
        /// <summary>
        /// Only acts for Quatalix insurance with a country selected. Otherwise the checkbox's
        /// enabled state stays as it is.
        /// </summary>
        private void SetInsuranceForQuatalixProhibitedCountries()
        {
            if (Form1.ActiveProfile.InsuranceType == "Quatalix" && CountryCB.SelectedItem != null)
            {
                var country = (Country)CountryCB.SelectedItem;
                // A country whose code is found in the account's blocked list gets the insurance
                // box disabled. Any other selected country re-enables it, so switching countries
                // undoes an earlier block. Only Enabled changes, and a checked box stays checked.
                if (OutboundAccount.BlockedInsuranceCountries.IndexOf(country.CountryCode) >= 0)
                {
                    this.UseInsuranceCBox.Enabled = false;
                }
                else
                {
                    this.UseInsuranceCBox.Enabled = true;
                }
            }
        }
        public TalleRel.Common.Dimensions CheckDimensions(decimal length, decimal width, decimal height, MailClass mc, int zone, DateTime postmarkdate)
        {
            // CUB is the product of the three sides, and LGIRTH is length plus twice the width and
            // height. The length argument is used as given, without checking that it is the
            // longest side. Example: 24 × 12 × 10 gives CUB 2880 and LGIRTH 24 + 44 = 68.
            var CUB = (height) * (length) * (width);
            var LGIRTH = (length) + (2 * ((width) + (height)));


            // Runs before every other rule. UNDERMIN is returned only when all three sides are
            // under 1, so 0.5 × 0.5 × 2 passes.
            if (this.IsDHLGMIntlMailclass(mc) && (length < 1) && (width < 1) && (height < 1))
            {
                return TalleRel.Common.Dimensions.UNDERMIN;
            }


            // && binds tighter than ||, so this is two groups. The first is First Class in zones 5
            // and up before the June 2019 date. The second is First Class on or after that date in
            // any zone. Both need LGIRTH ≤ 108 and CUB above 1728 (12 cubed). Example: the 24 × 12
            // × 10 box dated after June 2019 returns CUBICLARGE. A zone-3 box dated earlier falls
            // through to the First Class girth rules below.
            if ((mc.MailService == TalleRel.Common.MailService.FirstClass) && (zone > 4) && (postmarkdate < Quatalix.Rates.RateDll.PostageRateJune2019) && (LGIRTH <= 108) && (CUB > 1728) || ((mc.MailService == TalleRel.Common.MailService.FirstClass) && (postmarkdate >= Quatalix.Rates.RateDll.PostageRateJune2019) && (LGIRTH <= 108) && (CUB > 1728)))
            {
                return TalleRel.Common.Dimensions.CUBICLARGE;
            }
            else if (postmarkdate >= Quatalix.Rates.RateDll.PostageRateJune2019)
            {
                // From the June 2019 date, Priority flat-rate boxes and Parcel Post get the same
                // cubic test. Otherwise they fall through to their class rules below.
                if ((mc.MailService == TalleRel.Common.MailService.PriorityFlatRateBox) || (mc.MailService == TalleRel.Common.MailService.ParcelPost))
                {
                    if ((LGIRTH <= 108) && (CUB > 1728))
                    {
                        return TalleRel.Common.Dimensions.CUBICLARGE;
                    }
                }
            }
            if (mc.MailService == TalleRel.Common.MailService.FIRST_CLASS_PACKAGE_SERVICE_RETAIL)
            {
                // Any one limit decides. Example: 40 × 36 × 5 is rejected because the width 36
                // exceeds 35, even though LGIRTH is 122 ≤ ... no, 40 + 82 = 122 also exceeds 108.
                if ((LGIRTH > 108) || (length > 46) || (height > 46) || (width > 35))
                {
                    return TalleRel.Common.Dimensions.TOOLARG;
                }
            }
            else if ((mc.MailService == TalleRel.Common.MailService.PriorityFlatRateBox) || (mc.MailService == TalleRel.Common.MailService.USPS_GROUND_ADVANTAGE_FLAT_RATE_BOX) || (mc.MailService == TalleRel.Common.MailService.PriorityFlatRateEnvelope) || (mc.MailService == TalleRel.Common.MailService.PRIORITY_MAIL_PADDED_ENVELOPE) || (mc.MailService == TalleRel.Common.MailService.PRIORITY_FLAT_RATE_ENVELOPE_PLAIN) || (mc.MailService == TalleRel.Common.MailService.PriorityPaddedFlatRateEnvelope) || (mc.MailService == TalleRel.Common.MailService.PRIORITY_LEGAL_FLAT_RATE_ENVELOPE) || (mc.MailService == TalleRel.Common.MailService.USPS_GA_FLAT_RATE_ENVELOPE_STABLE_DOC) || (mc.MailService == TalleRel.Common.MailService.USPS_GA_FLAT_RATE_ENVELOPE_PADDEDPLUS) || (mc.MailService == TalleRel.Common.MailService.PRIORITY_EXPRESS_FLAT_RATE_ENVELOPE))
            {
                // For these flat-rate classes only LGIRTH is checked, with no per-side limits.
                if (LGIRTH > 108)
                {
                    return TalleRel.Common.Dimensions.TOOLARG;
                }
            }
            else if ((mc.MailService == TalleRel.Common.MailService.FirstClass) || (mc.MailService == TalleRel.Common.MailService.PriorityMail))
            {
                // Between 85 and 108, the zone decides. Example: LGIRTH 90 in zone 3 returns
                // GIRTHONLY, while the same box in zone 6 reaches OK.
                if (LGIRTH > 108)
                {
                    return TalleRel.Common.Dimensions.TOOLARG;
                }
                else if ((LGIRTH > 84) && (zone <= 4))
                {
                    return TalleRel.Common.Dimensions.GIRTHONLY;
                }
            }
            else if ((mc.MailService == TalleRel.Common.MailService.ParcelPost) || (mc.MailService == TalleRel.Common.MailService.ParcelSelect))
            {
                // Limits are tiered: above 130 is TOOLARG, 109 to 130 is Oversize, and smaller
                // sizes go on to the checks below.
                if (LGIRTH > 130)
                {
                    return TalleRel.Common.Dimensions.TOOLARG;
                }
                else if (LGIRTH > 108)
                {
                    return TalleRel.Common.Dimensions.Oversize;
                }
                else if (mc.MailService == TalleRel.Common.MailService.ParcelSelect && this.PostmarkDatePicker.Value < Quatalix.Rates.RateDll.PostageRateJan2020)
                {
                    if (LGIRTH > 84)
                    {
                        return TalleRel.Common.Dimensions.GIRTHONLY;
                    }
                }
                else if ((LGIRTH <= 108) && (CUB > 1728))
                {
                    return TalleRel.Common.Dimensions.CUBICLARGE;
                }
            }
            else if ((mc.MailService == TalleRel.Common.MailService.COMMERCIAL_BASE_LETTER) || (mc.MailService == TalleRel.Common.MailService.COMMERCIAL_PLUS_LETTER) || (mc.MailService == TalleRel.Common.MailService.LIBRARY_MAIL_ECONOMY) || (mc.MailService == TalleRel.Common.MailService.LIBRARY_MAIL_STANDARD) || (mc.MailService == TalleRel.Common.MailService.MEDIA_MAIL_ECONOMY) || (mc.MailService == TalleRel.Common.MailService.MEDIA_MAIL_PLUS) || (mc.MailService == TalleRel.Common.MailService.MEDIA_MAIL_STANDARD))
            {
                // Despite its name, sumLW adds all three sides.
                var sumLW = (length) + (width) + (height);
                // Length is tested before the sum. Commercial letters get the plain result codes,
                // and the library and media classes get the P variants. Example: 20 × 10 × 8
                // passes the length test, but its sum of 38 exceeds 35.4 and gives LARGESUMP for
                // media mail.
                if (length > 23.6M)
                {
                    if ((mc.MailService == TalleRel.Common.MailService.COMMERCIAL_BASE_LETTER) || (mc.MailService == TalleRel.Common.MailService.COMMERCIAL_PLUS_LETTER))
                    {
                        return TalleRel.Common.Dimensions.LARGELEN;
                    }
                    else
                    {
                        return TalleRel.Common.Dimensions.LARGELENP;
                    }
                }
                else if (sumLW > 35.4M)
                {
                    if ((mc.MailService == TalleRel.Common.MailService.COMMERCIAL_BASE_LETTER) || (mc.MailService == TalleRel.Common.MailService.COMMERCIAL_PLUS_LETTER))
                    {
                        return TalleRel.Common.Dimensions.LARGESUM;
                    }
                    else
                    {
                        return TalleRel.Common.Dimensions.LARGESUMP;
                    }
                }
            }
            else if ((mc.MailService == TalleRel.Common.MailService.GLOBAL_EXPRESS_GUARANTEED_NON_DOC) || (mc.MailService == TalleRel.Common.MailService.GLOBAL_PRIORITY_MAIL_NON_DOC) || (mc.MailService == TalleRel.Common.MailService.GLOBAL_EXPRESS_GUARANTEED_DOC) || (mc.MailService == TalleRel.Common.MailService.GLOBAL_PRIORITY_MAIL_DOC) || (mc.MailService == TalleRel.Common.MailService.FirstClassMailInternationalLargeEnvelope) || (mc.MailService == TalleRel.Common.MailService.FIRST_CLASS_MAIL_INTERNATIONAL_PACKAGE_NON_DOC))
            {
                // Computed the same way as LGIRTH. Example: 40 × 12 × 10 gives 40 + 24 + 20 = 84,
                // which exceeds 79 and returns INTLGIRTH.
                var lengthPlusGirth = (length) + (2 * width) + (2 * height);
                if (length > 42)
                {
                    return TalleRel.Common.Dimensions.INTLLENGTH;
                }
                else if (lengthPlusGirth > 79)
                {
                    return TalleRel.Common.Dimensions.INTLGIRTH;
                }
            }
            else if (mc.MailService == TalleRel.Common.MailService.ExpressMailInternational)
            {
                // These country-limited classes read their limits from
                // orderLookUpRecord.Country.CountryInfo, not from the arguments, so the lookup
                // record must already hold the destination country. Both the length and the
                // length-plus-girth checks return TOOLARG, so callers cannot tell which limit
                // failed.
                if (length > orderLookUpRecord.Country.CountryInfo.EGSMaxLength)
                {
                    return TalleRel.Common.Dimensions.TOOLARG;
                }
                else if (LGIRTH > orderLookUpRecord.Country.CountryInfo.EGSMaxLPlusGirth)
                {
                    return TalleRel.Common.Dimensions.TOOLARG;
                }
            }
            else if (mc.MailService == TalleRel.Common.MailService.FIRST_CLASS_MAIL_INTERNATIONAL_SMALL_FLAT_RATE_ENVELOPE)
            {
                // Same two-limit pattern, using the country's EGSSS limits.
                if (length > orderLookUpRecord.Country.CountryInfo.EGSSSMaxLength)
                {
                    return TalleRel.Common.Dimensions.TOOLARG;
                }
                else if (LGIRTH > orderLookUpRecord.Country.CountryInfo.EGSSSMaxLPlusGirth)
                {
                    return TalleRel.Common.Dimensions.TOOLARG;
                }
            }
            else if (mc.MailService == TalleRel.Common.MailService.GLOBAL_EXPRESS_GUARANTEED_DOCUMENT_FLAT_RATE_ENVELOPE)
            {
                // Same two-limit pattern, using the country's GPE limits.
                if (length > orderLookUpRecord.Country.CountryInfo.GPEMaxLength)
                {
                    return TalleRel.Common.Dimensions.TOOLARG;
                }
                else if (LGIRTH > orderLookUpRecord.Country.CountryInfo.GPEMaxLengthPlusGirth)
                {
                    return TalleRel.Common.Dimensions.TOOLARG;
                }
            }
            else if (mc.MailService == TalleRel.Common.MailService.GLOBAL_EXPRESS_GUARANTEED_DOCUMENT_SM_FLAT_RATE_ENVELOPE)
            {
                // Same two-limit pattern, using the country's GPSSE limits.
                if (length > orderLookUpRecord.Country.CountryInfo.GPSSEMaxLength)
                {
                    return TalleRel.Common.Dimensions.TOOLARG;
                }
                else if (LGIRTH > orderLookUpRecord.Country.CountryInfo.GPSSEMaxLengthPlusGirth)
                {
                    return TalleRel.Common.Dimensions.TOOLARG;
                }
            }
            else if (mc.MailService == TalleRel.Common.MailService.PriorityMailInternationalFlatRateBox)
            {
                // Same two-limit pattern, using the country's GPP limits.
                if (length > orderLookUpRecord.Country.CountryInfo.GPPMaxLength)
                {
                    return TalleRel.Common.Dimensions.TOOLARG;
                }
                else if (LGIRTH > orderLookUpRecord.Country.CountryInfo.GPPMaxLengthPlusGirth)
                {
                    return TalleRel.Common.Dimensions.TOOLARG;
                }
            }
            else if (mc.MailService == TalleRel.Common.MailService.PRIORITY_MAIL_INTERNATIONAL_SM_FLAT_RATE_BOX)
            {
                // Same two-limit pattern, using the country's GPSSP limits.
                if (length > orderLookUpRecord.Country.CountryInfo.GPSSPMaxLength)
                {
                    return TalleRel.Common.Dimensions.TOOLARG;
                }
                else if (LGIRTH > orderLookUpRecord.Country.CountryInfo.GPSSPMaxLengthPlusGirth)
                {
                    return TalleRel.Common.Dimensions.TOOLARG;
                }
            }

            // Reached when a listed class is within its limits, and by every mail class not named
            // above, which gets no size check.
            return TalleRel.Common.Dimensions.OK;
        }

		public static bool IsAllowedMailClass(MailClass mc, bool Intl)
		{
            // For retail accounts the class is allowed unless it is EmsOnly, and the Intl flag is
            // not consulted. Any exception while reading the account or the mail class returns
            // false.
            try
            {
                if (!OutboundAccount.ResellerRetailAccount)
                {
                    // Retail account
                    if (!mc.EmsOnly)
                        return true;
                    else
                        return false;
                }
            }
            catch
            {
                return false;
            }

            // Reseller accounts depend entirely on the reseller XML rules. A missing
            // ResellerXMLInfo means nothing is allowed. This call is outside the try, so an
            // exception thrown by AllowedMailClass reaches the caller.
            if (OutboundAccount.ResellerXMLInfo != null && OutboundAccount.ResellerXMLInfo.AllowedMailClass(mc, Intl))
                return true;
            else
                return false;
		}
    }
}
