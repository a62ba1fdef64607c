using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Runtime.InteropServices;
using System.Text;
using System.Windows.Forms;
using System.Xml;
using TalleRel.AddressBook;
using TalleRel.Common;
using TalleRel.Plugins.Interfaces;

namespace Quatalix.Galaxy
{
    /// <summary>
    /// Form1's order lookup, printing and verification steps that the other pieces call and no
    /// piece holds.
    /// </summary>
    public partial class Form1 : Form
    {
        [DllImport("gdi32.dll")]
        public static extern int GetDeviceCaps(IntPtr hdc, int nIndex);

        [DllImport("kernel32.dll")]
        private static extern uint GetLastError();

        [DllImport("msvcrt.dll", CallingConvention = CallingConvention.Cdecl)]
        private static extern int _controlfp(int newControl, int mask);

        // The address book database of AppData\ADDRESSBOOK.FDB
        internal AddressDatabaseClass AddressBook;
        private GetCountryRulesByVersionService.CountryListingResponse CountryListingResponse;
        private List<EmsMigratedAcctClass> EmsMigratedAcctList = new List<EmsMigratedAcctClass>();
        private Size FormSizeSmall;
        private Size FormSizeLarge;

        /// <summary>
        /// A time stamp to the millisecond, used to name the post-back record of each label.
        /// </summary>
        private string DateTimeStampFileName()
        {
            return DateTime.Now.ToString("yyyyMMdd HHmmss fff");
        }

        /// <summary>
        /// The CSV or text file that the active tab's data source reads, or empty when it reads a
        /// database. The data map keeps such a file as its table, with '#' for the dot.
        /// </summary>
        private string GetCsvFileName()
        {
            SourceDataSource source = MainTabControl.SelectedTab == tabBatchPrintPage ? SourceDataSourceBatchPrint : SourceDataSourceOrderLookup;
            if (source == null)
                return string.Empty;

            string table = source.DataMap.Table;
            if (table.EndsWith("#csv", StringComparison.OrdinalIgnoreCase) || table.EndsWith("#txt", StringComparison.OrdinalIgnoreCase))
                return table.Substring(0, table.Length - 4) + "." + table.Substring(table.Length - 3);

            return string.Empty;
        }

        /// <summary>
        /// The number of profile folders that hold a settings file.
        /// </summary>
        private int HowManyProfiles()
        {
            string basedir = Path.Combine(AppDataDirectory, "Profiles");
            if (!Directory.Exists(basedir))
                return 0;

            int count = 0;
            foreach (string dir in Directory.GetDirectories(basedir))
            {
                if (File.Exists(Path.Combine(dir, "Settings.xml")))
                    count++;
            }
            return count;
        }

        /// <summary>
        /// Rubber stamps in the form "NAME=VALUE" fill the order field of that name; the stamp then
        /// keeps only its value.
        /// </summary>
        private void IxvozoRubberStampParse(ref OrderRecord order)
        {
            string[] stamps = { order.RubberStamp1, order.RubberStamp2, order.RubberStamp3, order.RubberStamp4, order.RubberStamp5,
                order.RubberStamp6, order.RubberStamp7, order.RubberStamp8, order.RubberStamp9, order.RubberStamp10 };
            for (int i = 0; i < stamps.Length; i++)
            {
                int equals = stamps[i].IndexOf('=');
                if (equals <= 0)
                    continue;

                string field = stamps[i].Substring(0, equals).Trim().ToUpper();
                string value = stamps[i].Substring(equals + 1).Trim();
                if (field == "EMAIL")
                    order.Email = value;
                else if (field == "PHONE")
                    order.Phone = value;
                else if (field == "DESCRIPTION")
                    order.Description = value;
                else if (field == "GROUPCODE")
                    order.GroupCode = value;
                else if (field == "REFERENCEID2")
                    order.ReferenceId2 = value;
                else
                    continue;
                stamps[i] = value;
            }
            order.RubberStamp1 = stamps[0]; order.RubberStamp2 = stamps[1]; order.RubberStamp3 = stamps[2];
            order.RubberStamp4 = stamps[3]; order.RubberStamp5 = stamps[4]; order.RubberStamp6 = stamps[5];
            order.RubberStamp7 = stamps[6]; order.RubberStamp8 = stamps[7]; order.RubberStamp9 = stamps[8];
            order.RubberStamp10 = stamps[9];
        }

        /// <summary>
        /// Enables each optional service the order's mail class offers, disables the others, and
        /// lays the visible ones out again.
        /// </summary>
        private void EnableDisableServiceOptionControls()
        {
            if (orderLookUpRecord == null || MailClassCB.SelectedItem == null)
                return;

            MailClass mailClass = (MailClass)MailClassCB.SelectedItem;

            SetInsuranceCbChoices();
            CodCB.Enabled = orderLookUpRecord.CodEnabled;
            CertifiedMailCB.Enabled = orderLookUpRecord.CertifiedMailEnabled;
            RegisteredMailCB.Enabled = orderLookUpRecord.RegisteredMailEnabled;
            ReturnReceiptCB.Enabled = orderLookUpRecord.ReturnReceiptEnabled;
            HoldForPickupCB.Enabled = orderLookUpRecord.HoldForPickupEnabled;
            DeliverBy1030CB.Enabled = orderLookUpRecord.DeliverBy1030am_Available;
            SetOversizedEnabled();
            SetBalloonRateEnabled();
            SetNonMachinableEnabled();
            SetIrregParcelEnabled();
            SetAdultSignatureOption();
            SetTrackingCbEnabled();
            SetStealthEnabled();
            SetCubicSoftPackVisible();

            ArrangeOptionalServiceControls(mailClass.MailService);
        }

        /// <summary>
        /// Empties the fields an order lookup fills, ready for the next order. The order number
        /// stays, since callers decide themselves whether to clear it.
        /// </summary>
        private void ClearControls()
        {
            AddressTB.Text = string.Empty;
            CityTB.Text = string.Empty;
            StateTB.Text = string.Empty;
            ZipCodeTB.Text = string.Empty;
            PhoneTB.Text = string.Empty;
            EmailTB.Text = string.Empty;
            ValueTB.Text = string.Empty;
            ReferenceID2TB.Text = string.Empty;
            ReferenceID3TB.Text = string.Empty;
            ReferenceID4TB.Text = string.Empty;
            DescriptionTB.Text = string.Empty;
            GroupCodeTB.Text = string.Empty;
            RubberStamp1TB.Text = string.Empty;
            RubberStamp2TB.Text = string.Empty;
            RubberStamp3TB.Text = string.Empty;
            RubberStamp4TB.Text = string.Empty;
            RubberStamp5TB.Text = string.Empty;
            RubberStamp6TB.Text = string.Empty;
            RubberStamp7TB.Text = string.Empty;
            RubberStamp8TB.Text = string.Empty;
            RubberStamp9TB.Text = string.Empty;
            RubberStamp10TB.Text = string.Empty;
            AddressStatusLBL0.Text = string.Empty;
            AddressStatusLBL1.Text = string.Empty;
        }

        /// <summary>
        /// Fills collection with the domestic mail classes enabled in ActiveProfile and allowed for
        /// the account, in the order the profile's check boxes list them. The collection is not
        /// cleared first.
        /// </summary>
        public static void LoadDomesticUSPS_MCList(MailClasses_ObjectCollection collection, DateTime postmarkDate, string country)
        {
            var classes = new List<KeyValuePair<bool, MailService>>
            {
                new KeyValuePair<bool, MailService>(ActiveProfile.bShowNoMailClass, MailService.UnknownMailClass),
                new KeyValuePair<bool, MailService>(ActiveProfile.bShowFirstClassLetter, MailService.FirstClassLetter),
                new KeyValuePair<bool, MailService>(ActiveProfile.bShowFirstClassFlat, MailService.FirstClass),
                new KeyValuePair<bool, MailService>(ActiveProfile.bShowFirstClassPackage, MailService.FirstClassPackage),
                new KeyValuePair<bool, MailService>(ActiveProfile.bShowFirstClassPackageRetail, MailService.FirstClassPackageRetail),
                new KeyValuePair<bool, MailService>(ActiveProfile.bShowPriorityMail, MailService.PriorityMail),
                new KeyValuePair<bool, MailService>(ActiveProfile.bShowPriorityMailFlatRateEnvelope, MailService.PriorityMailFlatRateEnvelope),
                new KeyValuePair<bool, MailService>(ActiveProfile.bShowPriorityMailGiftCardFlatRateEnvelope, MailService.PriorityMailGiftCardFlatRateEnvelope),
                new KeyValuePair<bool, MailService>(ActiveProfile.bShowPriorityMailWindowFlatRateEnvelope, MailService.PriorityMailWindowFlatRateEnvelope),
                new KeyValuePair<bool, MailService>(ActiveProfile.bShowPriorityMailCardboardFlatRateEnvelope, MailService.PriorityMailCardboardFlatRateEnvelope),
                new KeyValuePair<bool, MailService>(ActiveProfile.bShowPriorityMailLegalFlatRateEnvelope, MailService.PriorityMailLegalFlatRateEnvelope),
                new KeyValuePair<bool, MailService>(ActiveProfile.bShowPriorityMailFlatRatePaddedEnvelope, MailService.PriorityMailPaddedFlatRateEnvelope),
                new KeyValuePair<bool, MailService>(ActiveProfile.bShowPriorityMailSmallFlatRateBox, MailService.PriorityMailSmallFlatRateBox),
                new KeyValuePair<bool, MailService>(ActiveProfile.bShowPriorityMailFlatRateBox, MailService.PriorityMailMediumFlatRateBox),
                new KeyValuePair<bool, MailService>(ActiveProfile.bShowPriorityMailLargeFlatRateBox, MailService.PriorityMailLargeFlatRateBox),
                new KeyValuePair<bool, MailService>(ActiveProfile.bShowPriorityMailLargeFlatRateBoardGameBox, MailService.PriorityMailLargeFlatRateBoardGameBox),
                new KeyValuePair<bool, MailService>(ActiveProfile.bShowPriorityMailFlatRateRegBoxA, MailService.PriorityMailRegionalRateBoxA),
                new KeyValuePair<bool, MailService>(ActiveProfile.bShowPriorityMailFlatRateRegBoxB, MailService.PriorityMailRegionalRateBoxB),
                new KeyValuePair<bool, MailService>(ActiveProfile.bShowExpressMail, MailService.ExpressMail),
                new KeyValuePair<bool, MailService>(ActiveProfile.bShowExpressMailFlatRateEnvelope, MailService.ExpressMailFlatRateEnvelope),
                new KeyValuePair<bool, MailService>(ActiveProfile.bShowExpressMailLegalFlatRateEnvelope, MailService.ExpressMailLegalFlatRateEnvelope),
                new KeyValuePair<bool, MailService>(ActiveProfile.bShowExpressMailFlatRatePaddedEnvelope, MailService.Express_Mail_Padded_Flat_Rate_Envelope),
                new KeyValuePair<bool, MailService>(ActiveProfile.bShowExpressMailFlatRateBox, MailService.ExpressMailFlatRateBox),
                new KeyValuePair<bool, MailService>(ActiveProfile.bShowCriticalMailLetter, MailService.CriticalMailLetter),
                new KeyValuePair<bool, MailService>(ActiveProfile.bShowCriticalMailFlat, MailService.CriticalMailFlat),
                new KeyValuePair<bool, MailService>(ActiveProfile.bShowParcelSelect, MailService.ParcelSelectGround),
                new KeyValuePair<bool, MailService>(ActiveProfile.bShowParcelPost, MailService.StandardPost),
                new KeyValuePair<bool, MailService>(ActiveProfile.bShowMediaMail, MailService.MediaMail),
                new KeyValuePair<bool, MailService>(ActiveProfile.bShowLibraryMail, MailService.LibraryMail),
                new KeyValuePair<bool, MailService>(ActiveProfile.bShowBoundPrintedFlat, MailService.BoundPrintedMatterFlatRateEnvelope),
                new KeyValuePair<bool, MailService>(ActiveProfile.bShowBoundPrintedParcel, MailService.Bound_Printed_Matter_Parcel),
                new KeyValuePair<bool, MailService>(ActiveProfile.bShowMetroPost, MailService.MetroPost)
            };

            foreach (KeyValuePair<bool, MailService> shown in classes)
            {
                if (!shown.Key)
                    continue;

                // A class is offered when the rating engine has weights for it
                MailClass mc = new MailClass(shown.Value, postmarkDate, country);
                if (mc.Weights.Count > 0 && (shown.Value == MailService.UnknownMailClass || IsAllowedMailClass(mc, false)))
                    collection.Add(mc);
            }
        }

        /// <summary>
        /// Looks up the order number through the order-lookup data map and fills
        /// orderLookUpRecord from the first row found: Success, NoRecord when nothing matches,
        /// Failed when the source can't be read.
        /// </summary>
        private RetrieveShippingDataReturnCode OrderLookUpReadDb()
        {
            SourceDataSource source = SourceDataSourceOrderLookup;
            string orderNumber = OrderNumberTB.Text.Trim();

            if (ActiveProfile.bCloseDatabase || source.DbType.IndexOf("Microsoft Excel") >= 0)
                source.CloseDbConnection();

            if (source.GetDbConnectionState() == ConnectionState.Closed)
                source.OpenDbConnection();

            if (source.GetDbConnectionState() == ConnectionState.Closed)
            {
                MessageBox.Show("Could not connect to database.   ", AppTitle, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return RetrieveShippingDataReturnCode.Failed;
            }

            DataTable dt = source.SelectStatement.Length > 0
                ? source.ExecuteParameterizedQuery(source.SelectStatement, orderNumber)
                : source.GetSelectData(orderNumber, source.BuildSelectStatement());

            if (ActiveProfile.bCloseDatabase || source.DbType.IndexOf("Microsoft Excel") >= 0)
                source.CloseDbConnection();

            if (dt == null)
                return RetrieveShippingDataReturnCode.Failed;
            if (dt.Rows.Count == 0)
                return RetrieveShippingDataReturnCode.NoRecord;

            DataRow row = dt.Rows[0];
            Func<string, string> column = mapField =>
            {
                if (mapField.Length == 0)
                    return null;
                string name = source.Type != "Interop" ? mapField.Replace(source.DataMap.Table + ":", string.Empty) : mapField;
                if (!dt.Columns.Contains(name))
                    return null;
                return row[name].ToString().Replace('\0', ' ').Trim();
            };

            OrderRecord order = new OrderRecord();
            order.RecordType = OrderRecordType.Normal;
            order.PostmarkDate = PostmarkDatePicker.Value;
            // The mail class chosen before the lookup stays, unless the source's class code sets one
            order.MailClass = orderLookUpRecord.MailClass;
            order.ReferenceId = column(source.DataMap.ReferenceID) ?? orderNumber;
            order.ReferenceId2 = column(source.DataMap.ReferenceID2) ?? string.Empty;
            order.ReferenceId3 = column(source.DataMap.ReferenceID3) ?? string.Empty;
            order.ReferenceId4 = column(source.DataMap.ReferenceID4) ?? string.Empty;
            order.MomOrderId = column(source.DataMap.MomOrderId) ?? string.Empty;
            order.MomBoxId = column(source.DataMap.MomBoxId) ?? string.Empty;
            order.Name = ((column(source.DataMap.FirstName) ?? string.Empty) + " " + (column(source.DataMap.LastName) ?? string.Empty)).Trim();
            order.Company = column(source.DataMap.Company) ?? string.Empty;
            order.Address1 = column(source.DataMap.Address1) ?? string.Empty;
            order.Address2 = column(source.DataMap.Address2) ?? string.Empty;
            order.Address3 = column(source.DataMap.Address3) ?? string.Empty;
            order.Address4 = column(source.DataMap.Address4) ?? string.Empty;
            order.City = column(source.DataMap.City) ?? string.Empty;
            order.State = column(source.DataMap.State) ?? string.Empty;
            order.PostalCode = column(source.DataMap.ZipCode) ?? string.Empty;
            order.Phone = column(source.DataMap.Phone) ?? string.Empty;
            order.Email = column(source.DataMap.Email) ?? string.Empty;
            order.Description = column(source.DataMap.Description) ?? string.Empty;
            order.GroupCode = column(source.DataMap.GroupCode) ?? string.Empty;
            order.RubberStamp1 = column(source.DataMap.RubberStamp1) ?? string.Empty;
            order.RubberStamp2 = column(source.DataMap.RubberStamp2) ?? string.Empty;
            order.RubberStamp3 = column(source.DataMap.RubberStamp3) ?? string.Empty;
            order.RubberStamp4 = column(source.DataMap.RubberStamp4) ?? string.Empty;
            order.RubberStamp5 = column(source.DataMap.RubberStamp5) ?? string.Empty;
            order.RubberStamp6 = column(source.DataMap.RubberStamp6) ?? string.Empty;
            order.RubberStamp7 = column(source.DataMap.RubberStamp7) ?? string.Empty;
            order.RubberStamp8 = column(source.DataMap.RubberStamp8) ?? string.Empty;
            order.RubberStamp9 = column(source.DataMap.RubberStamp9) ?? string.Empty;
            order.RubberStamp10 = column(source.DataMap.RubberStamp10) ?? string.Empty;

            string partner = column(source.DataMap.PartnerId);
            if (!string.IsNullOrEmpty(partner))
                order.PartnerId = partner;

            decimal number;
            if (decimal.TryParse(Utilities.CleanNumberString(column(source.DataMap.Value) ?? string.Empty), out number))
                order.Value = number;
            if ((column(source.DataMap.PackageLength) ?? string.Empty).Length > 0)
                order.PackageLength = Utilities.RoundPackageDimension(column(source.DataMap.PackageLength));
            if ((column(source.DataMap.PackageWidth) ?? string.Empty).Length > 0)
                order.PackageWidth = Utilities.RoundPackageDimension(column(source.DataMap.PackageWidth));
            if ((column(source.DataMap.PackageHeight) ?? string.Empty).Length > 0)
                order.PackageHeight = Utilities.RoundPackageDimension(column(source.DataMap.PackageHeight));

            // The country is matched by name against the country list, as batch print does; a
            // missing country is the United States.
            string country = column(source.DataMap.Country) ?? string.Empty;
            if (country.Length == 0 || country.ToUpper().StartsWith("US") || country.ToUpper().StartsWith("U.S.") || country.ToUpper().StartsWith("UNITED STATES"))
                country = "UNITED STATES";
            foreach (Country ctry in CountryListArray)
            {
                if (ctry.CountryName.ToUpper() == country.ToUpper() || ctry.CountryCode.ToUpper() == country.ToUpper())
                {
                    order.Country = ctry;
                    order.CountryCode = ctry.CountryCode;
                    break;
                }
            }

            string mailClassCode = column(source.DataMap.MailClassCode);
            if (!string.IsNullOrEmpty(mailClassCode))
                order.MailClassCode = mailClassCode;
            string trackingCode = column(source.DataMap.TrackingCode);
            if (!string.IsNullOrEmpty(trackingCode))
                order.TrackingCode = trackingCode;

            string weight = column(source.DataMap.Weight);
            if (decimal.TryParse(weight ?? string.Empty, out number) && number > 0)
            {
                if (source.DataMap.bPounds)
                    number *= 16;
                order.Weight.OunceTenths = (int)Math.Ceiling(number * 10);
            }

            if (IxvozoRubberStampParser)
                IxvozoRubberStampParse(ref order);

            orderLookUpRecord = order;
            return RetrieveShippingDataReturnCode.Success;
        }

        /// <summary>
        /// The Fox Chapel client keeps its orders in the order-lookup database, so its lookup reads
        /// the order number given through the data map.
        /// </summary>
        private RetrieveShippingDataReturnCode GetFoxChapelSourceData(string orderNumber)
        {
            return OrderLookUpReadDb();
        }

        /// <summary>
        /// Enables the EMS-R label button once a product is chosen.
        /// </summary>
        private void PsrProductCB_SelectedIndexChanged(object sender, EventArgs e)
        {
            PsrEMSRLabelButton.Enabled = PsrProductCB.SelectedItem != null;
        }

        /// <summary>
        /// MOM orders: where the order-lookup data map has the MOM fields, the order's box ID goes
        /// into rubber stamp 10, unless the order already has one.
        /// </summary>
        private void MOM_Get_Special_Fields(OrderRecord order, SourceDataSource source)
        {
            if (source.DataMap.MomUsiStatus.Length > 0 && order.MomBoxId.Length > 0)
                order.RubberStamp10 = order.RubberStamp10.Length > 0 ? order.RubberStamp10 : order.MomBoxId;
        }

        /// <summary>
        /// Prints the order on the form: copies the form into the order, then buys and prints the
        /// label through the label server, or hands the order to DAZzle in the DAZzle modes. True
        /// when the label printed.
        /// </summary>
        private bool OrderLookupPrintLabel()
        {
            if (CopyAddressIntoOrderLookUpRecord(true) == 0)
                return false;

            // The grey placeholder caption is no order number; the scanned "print" command keeps the looked-up one
            string orderNumber = OrderNumberTB.Text == orderNumberCaption ? string.Empty : OrderNumberTB.Text.Trim().ToLower() == "print" ? orderLookUpRecord.ReferenceId : OrderNumberTB.Text;
            orderLookUpRecord.ReferenceId = ActiveProfile.bUseParameterizedQuery ? orderNumber : Utilities.CleanSqlParameter(orderNumber);
            orderLookUpRecord.Email = EmailTB.Text.Trim();
            orderLookUpRecord.Phone = Utilities.CleanNumberString(PhoneTB.Text.Replace(".", string.Empty));
            orderLookUpRecord.ReferenceId2 = ReferenceID2TB.Text.Trim();
            orderLookUpRecord.ReferenceId3 = ReferenceID3TB.Text.Trim();
            orderLookUpRecord.ReferenceId4 = ReferenceID4TB.Text.Trim();
            orderLookUpRecord.Description = DescriptionTB.Text.Trim();
            orderLookUpRecord.GroupCode = GroupCodeTB.Text.Trim();
            orderLookUpRecord.RubberStamp1 = RubberStamp1TB.Text.Trim();
            orderLookUpRecord.RubberStamp2 = RubberStamp2TB.Text.Trim();
            orderLookUpRecord.RubberStamp3 = RubberStamp3TB.Text.Trim();
            orderLookUpRecord.RubberStamp4 = RubberStamp4TB.Text.Trim();
            orderLookUpRecord.RubberStamp5 = RubberStamp5TB.Text.Trim();
            orderLookUpRecord.RubberStamp6 = RubberStamp6TB.Text.Trim();
            orderLookUpRecord.RubberStamp7 = RubberStamp7TB.Text.Trim();
            orderLookUpRecord.RubberStamp8 = RubberStamp8TB.Text.Trim();
            orderLookUpRecord.RubberStamp9 = RubberStamp9TB.Text.Trim();
            orderLookUpRecord.RubberStamp10 = RubberStamp10TB.Text.Trim();
            if (MailClassCB.SelectedItem != null)
                orderLookUpRecord.MailClass = (MailClass)MailClassCB.SelectedItem;
            if (TrackingCB.SelectedItem != null)
                orderLookUpRecord.Tracking = (ServiceOptionClass)TrackingCB.SelectedItem;
            orderLookUpRecord.OpenAndDistribute = OpenAndDistributeCB.Checked && OpenAndDistributeCB.Enabled;
            if (orderLookUpRecord.OpenAndDistribute)
            {
                // the profile's Open and Distribute options, as the main window rates them
                if (ActiveProfile.OpenAndDistributeContainer.Length > 0)
                    orderLookUpRecord.OpenAndDistributeContainer = new OpenAndDistributeContainerClass(PMOD.TranslateOpenAndDistributeContainerString(ActiveProfile.OpenAndDistributeContainer));
                if (ActiveProfile.OpenAndDistributeMailClassEnclosed.Length > 0)
                    orderLookUpRecord.MailClassEnclosed = new OpenAndDistributeMailClassEnclosedClass(PMOD.TranslateMailClassEnclosedString(ActiveProfile.OpenAndDistributeMailClassEnclosed));
                if (ActiveProfile.OpenAndDistributeMailpieceEnclosed.Length > 0)
                    orderLookUpRecord.MailpieceEnclosed = new OpenAndDistributeMailpieceEnclosedClass(PMOD.TranslateMailpieceEnclosedString(ActiveProfile.OpenAndDistributeMailpieceEnclosed));
            }
            OrderLookupGetWeight();
            if (orderLookUpRecord.MailClass.International)
            {
                // The profile's saved customs lines, when the order brought none of its own
                if (ActiveProfileCustomsOptions.bSaveCustomsData && orderLookUpRecord.CustomsDataSet.CustomsDataTable.Rows.Count == 0)
                    OrderLookupFillCustomsWithSavedData();
                orderLookUpRecord = PrepareOrderRecordCustoms(orderLookUpRecord);
            }

            // Print Many Copies asks for LabelPrintQuantity labels of the same order
            bool printed = true;
            for (int copy = 0; copy < LabelPrintQuantity && printed; copy++)
            {
                if (UsingDazzleMode())
                {
                    OrdersList orders = new OrdersList();
                    orders.Add(orderLookUpRecord);
                    string jobFile = Path.Combine(AppDataDirectory, "Print Job 1.xml");
                    printed = PrintOrderList(orders, jobFile) ? SendXmlFilesToDAZzle(new[] { jobFile }) : PrintElsOrderList(orders, true);
                }
                else
                {
                    printed = PrintElsLabel(orderLookUpRecord, orderLookUpRecord.ReplyPostage ? ReturnLabelAccount : OutboundAccount) == 0;
                    // As after a batch print: the record the label wrote is posted back at once.
                    if (printed && ActiveProfilePostBackOptions.bAutoPostBack)
                        Postback.DoAutoPostback();
                }
            }

            if (!printed)
                return false;

            orderLookUpRecord.Printed = true;
            if (ActiveProfile.bClearAddress)
                ClearControls();
            if (ActiveProfile.bClearRefId)
                OrderNumberTB.Clear();
            return true;
        }

        /// <summary>
        /// Mails the EMS-R label to the address on the order instead of printing it, through the
        /// SMTP server of the program's mail settings. False when it could not be sent.
        /// </summary>
        private bool PsrEmailLabel(EwsLabelService.LabelRequest request, EwsLabelService.LabelRequestResponse response)
        {
            try
            {
                using (System.Net.Mail.MailMessage mail = new System.Net.Mail.MailMessage())
                using (System.Net.Mail.SmtpClient smtp = new System.Net.Mail.SmtpClient())
                {
                    mail.To.Add(EmailTB.Text.Trim());
                    mail.Subject = AppTitle + " - return label " + response.TrackingNumber;
                    mail.Body = "Your return label is attached." + Environment.NewLine + "Tracking number: " + response.TrackingNumber;
                    if (response.Base64LabelImage != null)
                    {
                        MemoryStream image = new MemoryStream(Convert.FromBase64String(response.Base64LabelImage));
                        mail.Attachments.Add(new System.Net.Mail.Attachment(image, "Label " + response.TrackingNumber + ".png"));
                    }
                    smtp.Send(mail);
                }
                PsrStatusLbl.Text = "Label e-mailed to " + EmailTB.Text.Trim();
                return true;
            }
            catch (Exception ex)
            {
                DetailMessageBox dmb = new DetailMessageBox("The label could not be e-mailed.", ex.Message, AppTitle);
                dmb.Owner = this;
                dmb.ShowDialog();
                return false;
            }
        }

        /// <summary>
        /// Buys and prints the labels of the list through the label server, one after another.
        /// False when a label stopped the run (a step the user must take first); labels that were
        /// refused are left unprinted and the run goes on. In place of DAZzle (fromDazzleMode) the
        /// printed labels are posted back here, since DAZzle's post-back never sees them.
        /// </summary>
        private bool PrintElsOrderList(OrdersList orders, bool fromDazzleMode)
        {
            bool anyPrinted = false;
            foreach (OrderRecord order in orders)
            {
                int result = PrintElsLabel(order, order.ReplyPostage ? ReturnLabelAccount : OutboundAccount);
                if (result == 0)
                {
                    order.Printed = true;
                    anyPrinted = true;
                }
                else if (result == 2)
                {
                    return false;
                }
            }

            if (fromDazzleMode && anyPrinted && ActiveProfilePostBackOptions.bAutoPostBack)
                Postback.DoAutoPostback();

            return true;
        }

        /// <summary>
        /// Writes the orders as one DAZzle print job into xmlFile. False when an order needs a
        /// service that only the label server prints, so the caller prints the list there.
        /// </summary>
        private bool PrintOrderList(OrdersList orders, string xmlFile)
        {
            foreach (OrderRecord order in orders)
            {
                if (order.MailClass.ConsolidatorMailClass || MailClass.IsGlobalPost(order.MailClass.MailService))
                    return false;
            }

            Directory.CreateDirectory(Path.GetDirectoryName(xmlFile));
            using (XmlTextWriter xw = new XmlTextWriter(xmlFile, Encoding.UTF8))
            {
                xw.Formatting = Formatting.Indented;
                xw.WriteStartDocument();
                xw.WriteStartElement("DAZzle");
                xw.WriteAttributeString("Start", "Printing");
                xw.WriteAttributeString("Test", ActiveProfile.bTestPrint ? "YES" : "NO");
                xw.WriteAttributeString("Prompt", "NO");
                xw.WriteAttributeString("OutputFile", Path.ChangeExtension(xmlFile, null) + " - output.xml");
                foreach (OrderRecord order in orders)
                {
                    xw.WriteStartElement("Package");
                    xw.WriteAttributeString("ID", order.ReferenceId);
                    WriteDAZzlePackageXml(xw, order);
                    xw.WriteEndElement();
                }
                xw.WriteEndElement();
                xw.WriteEndDocument();
            }
            return true;
        }

        /// <summary>
        /// Hands the print jobs in the batch-print output folder to DAZzle, one at a time, each
        /// waiting for DAZzle's output file.
        /// </summary>
        private void SendXmlFilesToDAZzle()
        {
            string jobFolder = Path.Combine(AppDataDirectory, "Batch Print");
            if (!Directory.Exists(jobFolder))
                return;

            List<string> jobs = new List<string>();
            foreach (string file in Directory.GetFiles(jobFolder, "Print Job *.xml"))
            {
                if (!file.EndsWith(" - output.xml"))
                    jobs.Add(file);
            }
            jobs.Sort(StringComparer.OrdinalIgnoreCase);
            SendXmlFilesToDAZzle(jobs);
        }

        private bool SendXmlFilesToDAZzle(IEnumerable<string> jobFiles)
        {
            foreach (string jobFile in jobFiles)
            {
                string outputFile = Path.ChangeExtension(jobFile, null) + " - output.xml";
                try
                {
                    File.Delete(outputFile);
                    bXmlWritten = false;
                    ProcessStartInfo start = new ProcessStartInfo(Path.Combine(DAZzleExeDirectory, "dazzle.exe"), "\"" + jobFile + "\"");
                    start.WindowStyle = ActiveProfile.bCloseDAZzle ? ProcessWindowStyle.Hidden : ProcessWindowStyle.Minimized;
                    Process.Start(start);
                    Application.DoEvents();
                    if (!WaitForXmlOutputfile(outputFile, 60))
                        return false;
                }
                catch (Exception ex)
                {
                    DetailMessageBox dmb = new DetailMessageBox("The label could not be handed to DAZzle.", ex.Message, AppTitle);
                    dmb.Owner = this;
                    dmb.ShowDialog();
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// Checks the international address on the form against the address verification server
        /// and shows the address it returns.
        /// </summary>
        private void VerifyIntlAddress()
        {
            if (CopyAddressIntoOrderLookUpRecord(false) == 0)
                return;

            VerifyIntlAddressBatch(orderLookUpRecord);
            AddressStatusLBL0.Text = Helper.GetEnumDescription(orderLookUpRecord.Status.Status);
        }

        /// <summary>
        /// Verifies an international order's address with the address verification server: the
        /// order is ready when the server knows the postal code and city for the country.
        /// </summary>
        private void VerifyIntlAddressBatch(OrderRecord order)
        {
            try
            {
                string request = "<AddressValidateRequest><Address><Address1>" + System.Security.SecurityElement.Escape(order.Address1)
                    + "</Address1><City>" + System.Security.SecurityElement.Escape(order.City)
                    + "</City><State>" + System.Security.SecurityElement.Escape(order.State)
                    + "</State><Zip5>" + System.Security.SecurityElement.Escape(order.PostalCode)
                    + "</Zip5><Country>" + System.Security.SecurityElement.Escape(order.Country.CountryCode)
                    + "</Country></Address></AddressValidateRequest>";
                XmlDocument response = Google_Intl_Address_Helper.GetResponse(ServiceUrls.VerifyAddressUrl + Uri.EscapeDataString(request));
                bool found = response != null && response.SelectSingleNode("//Error") == null && response.SelectSingleNode("//Address") != null;
                order.Status = new ReadyStatusClass(found ? ReadyStatus.GoodForInt : ReadyStatus.AddressQuestionable);
            }
            catch (Exception)
            {
                order.Status = new ReadyStatusClass(ReadyStatus.AddressNotVerified);
            }
        }

        /// <summary>
        /// Economy global shipping labels need only a complete address: the name, a street line,
        /// the city and the country.
        /// </summary>
        private void VerifyEGSAddress(OrderRecord order)
        {
            if (order == orderLookUpRecord && CopyAddressIntoOrderLookUpRecord(false) == 0)
                return;

            VerifyEGSAddressBatch(order);
            AddressStatusLBL0.Text = Helper.GetEnumDescription(order.Status.Status);
        }

        private void VerifyEGSAddressBatch(OrderRecord order)
        {
            bool complete = order.Name.Trim().Length > 0 && order.Address1.Trim().Length > 0 && order.City.Trim().Length > 0
                && order.Country != null && order.Country.CountryCode.Length > 0;
            order.Status = new ReadyStatusClass(complete ? ReadyStatus.GoodForInt : ReadyStatus.Missing);
        }
    }

    /// <summary>
    /// The address verification return code stored for an address accepted without verification.
    /// </summary>
    public static class DazReturnCode
    {
        // Codes below this one are verification faults
        public const int Ambiguous = 22;
        public const int BypassVerification = 31;
    }

    /// <summary>
    /// Sends a label printer's own command stream (EPL2, ZPL) to the printer unchanged, through
    /// the print spooler's raw queue.
    /// </summary>
    public static class PrinterHelper
    {
        public static bool SendBytesToPrinter(string printerName, byte[] bytes)
        {
            ProcessStartInfo start = new ProcessStartInfo("lp", "-d \"" + printerName + "\" -o raw");
            start.UseShellExecute = false;
            start.RedirectStandardInput = true;
            using (Process lp = Process.Start(start))
            {
                lp.StandardInput.BaseStream.Write(bytes, 0, bytes.Length);
                lp.StandardInput.Close();
                lp.WaitForExit();
                return lp.ExitCode == 0;
            }
        }
    }
}
