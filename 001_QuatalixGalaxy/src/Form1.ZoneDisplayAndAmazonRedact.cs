/*
 * This partial Form1 holds static settings shared across the application, handlers for the
 * shipping form, and the redaction of Amazon recipient data. The form handlers keep
 * orderLookUpRecord in step with the controls. They set its ready status from the package
 * dimensions, rebuild its customs content types, weight list and mail class when the
 * documents-only box changes, and then refresh the postage display. RedactAmazonData runs the
 * redaction steps in order: the postage log first, then the grid refresh, then the post-back XML
 * files under each profile folder. Only after all three succeed does it move the stored start date
 * forward.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Diagnostics;
using System.Drawing.Drawing2D;
using System.Drawing.Printing;
using System.IO;
using System.Text;
using System.Windows.Forms;

namespace Quatalix.Galaxy
{
    public partial class Form1 : System.Windows.Forms.Form
    {
        public static bool CanadaReturnsReminderDismissed = false;

        public static bool WebstoreFeatureReminderDismissed = false;

        public static bool Jan2020ReminderDismissed = false;

        /// <summary> contains the fields of the taskset for the currently loaded grid settings data </summary>
        public static System.Data.DataTable ActiveProfileBatchPrintGridOptions1 = new System.Data.DataTable("Grid Settings");

        public static int PostageLogRetentionDays = 30;

        public static string ReturnsBrandName = "Quatalix Pay-on-Use Returns";

        public static bool ForceCODwithHFPU = false;

        public static bool PrintedLabelNeedManifest = false;

        public static bool SubmitManifestReminderDismissed = false;

        public static string _selectedPID = string.Empty;

        /// <summary>
        /// One shared instance; the link-cell handler in the postage log grid takes
        /// AmazonPrivacyInfoUrl from it.
        /// </summary>
        public static TalleRel.Common.ServiceUrlsClass ServiceUrls = new TalleRel.Common.ServiceUrlsClass();
        public static string IntegrationID = string.Empty;
        public static bool CnsbpDailyMaxInitiated = false;
        public static string PriorityEstimatedDeliveryDays =  "";
        public static string PriorityExpressEstimatedDeliveryDays = "";
        public static bool AccountSetupFormIsOpen = false;

        public static bool bDeveloperMode = false;
        public static string AppTitleBarText = "Quatalix Professional";
        public static string DAZzleExeDirectory = string.Empty;
        public static string DAZzleAppDataDirectory = string.Empty;
        public static string DAZzleUserDataDirectory = string.Empty;
        public static string XmlFolder = string.Empty;

        public static string SerialNumber = string.Empty;
        public static string WebPassword = string.Empty;
        public static string UserName = string.Empty;
        public static string SenderPhone = string.Empty;
        public static string OriginZip = string.Empty;

        public static bool HideBuyPostageFeature = false;
        public static bool HidePostageAmount = false;
        public static bool AlternatePostagePostback = false;
        public static bool bShowPartnerIDTab = false;
        public static bool BatchPrintFCPSIrregular = false;

        public static decimal FixedPostageBalance = -1;
        /// <summary>
        /// A negative value disables the cap, and 0 triggers the heavy parcel-post rule of
        /// GetDiscountLevel. It is read on every call, so changing it affects all later tier choices.
        /// </summary>
        public static int MaxDiscountLevel = -1;

        public static bool ExpressMailHfpu = false;
        public static bool ExpressMailFlatRateEnvHfpu = false;
        public static string ExpressMailHfpuPactNumber = string.Empty;
        public static string ExpressMailHfpuPrinter = string.Empty;
        public static string ExpressMailHfpuReturnReceiptText1 = string.Empty;
        public static string ExpressMailHfpuReturnReceiptText2 = string.Empty;

        public static string MRSPermitNo = string.Empty;
        public static string MRSPermitCityStateZIP = string.Empty;
        public static string MRSPermitFirm = string.Empty;
        public static string MRSPermitStreet = string.Empty;

        public static bool HideServiceOptionsforCPMS = false;

        public static bool ForceJan2017Features = false;

        public static bool ForceJan2020Features = false;

        public static bool DisableWebStorePostBack = false;

        public static int VerifiedAddressCount = 0;
        public static decimal VerifiedAddressSpeed = 0;
        public static int LabelTransactionCount = 0;
        public static decimal LabelTransactionSpeed = 0;

        public static bool BypassAddressValidation = false;

        public static int ExcelHwnd = -1;
        static bool bFirstTime = false;
        static bool newInstallation = false;

        #region UpdateZoneDisplay
        /// <summary>
        /// The label text comes from the RDI code on the current record. "R" and "B" always show
        /// the zone number, even when it is 0; for example, RDI "R" with Zone 0 gives "Residential,
        /// Zone 0". Any other code shows the zone only when it is positive, and clears the label
        /// otherwise.
        /// </summary>
        private void UpdateZoneDisplay()
        {
            int zone;
            switch (orderLookUpRecord.RDI)
            {
                case "R":
                    AddressStatusLBL1.Text = "Residential, Zone " + orderLookUpRecord.Zone.ToString();
                    break;
                case "B":
                    AddressStatusLBL1.Text = "Business, Zone " + orderLookUpRecord.Zone.ToString();
                    break;
                default:
                    // A zone of 0 or below counts as unknown in this branch, so the label is
                    // emptied and no "Zone 0" text appears.
                    zone = orderLookUpRecord.Zone;
                    if (zone > 0)
                    {
                        AddressStatusLBL1.Text = "Zone " + Convert.ToString(zone);
                    }
                    else
                    {
                        AddressStatusLBL1.Text = string.Empty;
                    }
                    break;
            }
        }

        #endregion

        #region LogAddressVerificationData
        /// <summary>
        /// Entries are appended to "Address Verification Log.txt" in AppDataDirectory, and the file
        /// is created on first use. Every exception is swallowed, so a write failure never reaches
        /// the caller and that entry is simply lost.
        /// </summary>
        public static void LogAddressVerificationData(string data)
        {
            try
            {
                string logfile = Path.Combine(AppDataDirectory, "Address Verification Log.txt");
                using (StreamWriter writer = new StreamWriter(logfile, true))
                {
                    // WriteLine adds its own line break after the extra NewLine, so each entry is
                    // followed by one blank line.
                    writer.WriteLine(data + Environment.NewLine);
                }
            }
            catch { }
        }
        #endregion

        /// <summary>
        /// Nothing changes unless the user answers OK. Only the rows loaded in
        /// PostageLogDataGridView are scanned, so entries filtered out of the grid keep their
        /// container status.
        /// </summary>
        private void ClearContainerLabelNotificationsMI_Click(object sender, EventArgs e)
        {
            string sMsg = "WARNING: You're about to clear all Container Label notifications." + System.Environment.NewLine + System.Environment.NewLine
                   + "Please make sure you've printed a Container Label for all eligible Global Advantage packages before proceeding.";
            if (System.Windows.Forms.DialogResult.OK == System.Windows.Forms.MessageBox.Show(sMsg, AppTitle, System.Windows.Forms.MessageBoxButtons.OKCancel, System.Windows.Forms.MessageBoxIcon.Asterisk))
            {
                List<string> trackingIds = new List<string>();
                foreach (DataGridViewRow row in PostageLogDataGridView.Rows)
                {
                    // A row counts when its PRESORT_NON_SINGLE_PIECE_LABEL cell reads exactly "Y";
                    // its TRACKING_ID is collected for the bulk update.
                    if (row.Cells["PRESORT_NON_SINGLE_PIECE_LABEL"].Value.ToString() == "Y")
                    {
                        trackingIds.Add(row.Cells["TRACKING_ID"].Value.ToString());
                    }
                }
                // The grid is refreshed and the container-label alert recomputed after the update,
                // so both reflect the new status.
                PostageLog.UpdateGAPLabelsContainerStatus(trackingIds.ToArray());
                RefreshPostageLogData();
                this.SetContainerLabelAlert();
            }
        }

        #region CheckPackageDimensions
        /// <summary>
        /// Each dimension is parsed in its own try block. A text box that fails to parse leaves
        /// that dimension at its previous value on the record, and the other two are still updated.
        /// </summary>
        private void CheckPackageDimensions()
        {
            try
            {
                orderLookUpRecord.PackageHeight = Utilities.RoundPackageDimension(MailpieceHeightTB.Text.Replace("$", "").Trim());// trim for $ sign causing errors
            }
            catch { }

            try
            {
                orderLookUpRecord.PackageLength = Utilities.RoundPackageDimension(MailpieceLengthTB.Text.Replace("$", "").Trim());
            }
            catch { }

            try
            {
                orderLookUpRecord.PackageWidth = Utilities.RoundPackageDimension(MailpieceWidthTB.Text.Replace("$", "").Trim());
            }
            catch { }


            // With LargePackage checked, all three dimensions must be nonzero; if any is 0, the
            // status becomes PackageSizeNotSpecified, and otherwise it is rebuilt from StatusDaz.
            // With the box unchecked, the status is rebuilt from StatusDaz unless it already reads
            // PackageSizeNotSpecified, in which case that status stays as it is.
            if (LargePackageCHKB.Checked)
            {
                // LargePackage needs dimensions, too
                if (orderLookUpRecord.PackageHeight == 0 || orderLookUpRecord.PackageLength == 0 || orderLookUpRecord.PackageWidth == 0)
                    orderLookUpRecord.Status = new ReadyStatusClass(TalleRel.Common.ReadyStatus.PackageSizeNotSpecified);
                else
                    orderLookUpRecord.Status = new ReadyStatusClass(orderLookUpRecord.StatusDaz.Status);
            }
            else if (orderLookUpRecord.Status.Status != TalleRel.Common.ReadyStatus.PackageSizeNotSpecified)
                orderLookUpRecord.Status = new ReadyStatusClass(orderLookUpRecord.StatusDaz.Status);
        }

        #endregion

        #region WeightSizeLabel_TextChanged
        /// <summary>
        /// Keeps the tooltip equal to the label text after every change, so the full weight and
        /// size text can be read on hover.
        /// </summary>
        private void WeightSizeLabel_TextChanged(object sender, EventArgs e)
        {
            toolTip1.SetToolTip(WeightSizeLabel, WeightSizeLabel.Text);
        }
        #endregion

        /// <summary>
        /// The record's flag is updated before the postage display is recalculated, so the new
        /// price takes the large-package setting into account.
        /// </summary>
        private void LargePackageCHKB_CheckedChanged(object sender, EventArgs e)
        {
            orderLookUpRecord.LargePackage = LargePackageCHKB.Checked;
            UpdatePostageDisplay();
        }

        #region DocumentsOnlyChkB_CheckedChanged
        /// <summary>
        /// Nothing happens when no mail class is selected. Otherwise the customs content types, the
        /// weight list and the record's mail class are rebuilt to match the checkbox, and postage
        /// is recalculated last.
        /// </summary>
        private void DocumentsOnlyChkB_CheckedChanged(object sender, EventArgs e)
        {
            MailClass temp = (MailClass)MailClassCB.SelectedItem;
            if (temp != null)
            {
                temp.Country = orderLookUpRecord.Country.CountryName;
                // Documents-only narrows both the list of allowed content types and the chosen
                // content type to Documents alone.
                if (DocumentsOnlyChkB.Checked)
                {
                    orderLookUpRecord.CustomsContentTypes.Clear();
                    orderLookUpRecord.CustomsContentTypes.Add(new CustomsContentTypeClass(TalleRel.Common.CustomsContentTypeOption.Documents));
                    orderLookUpRecord.CustomsContentType = new CustomsContentTypeClass(TalleRel.Common.CustomsContentTypeOption.Documents);
                }
                else
                {
                    orderLookUpRecord.CustomsContentTypes.Clear();
                    // The profile's ContentsType is tested with Contains for each keyword, in a
                    // fixed order: sample, gift, documents, merchandise, returned goods, dangerous
                    // goods, humanitarian donations, other. A matching type is added in that
                    // order, so the list order follows these checks and not the profile text.
                    if (ActiveProfileCustomsOptions.ContentsType.Contains("SAMPLE"))
                        orderLookUpRecord.CustomsContentTypes.Add(new CustomsContentTypeClass(TalleRel.Common.CustomsContentTypeOption.CommercialSample));
                    if (ActiveProfileCustomsOptions.ContentsType.Contains("GIFT"))
                        orderLookUpRecord.CustomsContentTypes.Add(new CustomsContentTypeClass(TalleRel.Common.CustomsContentTypeOption.Gift));
                    if (ActiveProfileCustomsOptions.ContentsType.Contains("DOCUMENTS"))
                        orderLookUpRecord.CustomsContentTypes.Add(new CustomsContentTypeClass(TalleRel.Common.CustomsContentTypeOption.Documents));
                    if (ActiveProfileCustomsOptions.ContentsType.Contains("MERCHANDISE"))
                        orderLookUpRecord.CustomsContentTypes.Add(new CustomsContentTypeClass(TalleRel.Common.CustomsContentTypeOption.Merchandise));
                    if (ActiveProfileCustomsOptions.ContentsType.Contains("RETURNEDGOODS"))
                        orderLookUpRecord.CustomsContentTypes.Add(new CustomsContentTypeClass(TalleRel.Common.CustomsContentTypeOption.ReturnedGoods));
                    if (ActiveProfileCustomsOptions.ContentsType.Contains("DANERGEROUSGOODS"))
                        orderLookUpRecord.CustomsContentTypes.Add(new CustomsContentTypeClass(TalleRel.Common.CustomsContentTypeOption.DangerousGoods));
                    if (ActiveProfileCustomsOptions.ContentsType.Contains("HUMANITARIANDONATIONS"))
                        orderLookUpRecord.CustomsContentTypes.Add(new CustomsContentTypeClass(TalleRel.Common.CustomsContentTypeOption.HumanitarianDonations));
                    if (ActiveProfileCustomsOptions.ContentsType.Contains("OTHER"))
                        orderLookUpRecord.CustomsContentTypes.Add(new CustomsContentTypeClass(TalleRel.Common.CustomsContentTypeOption.Other));
                    // When the profile names none of the keywords, Merchandise is used, so the
                    // list is never left empty.
                    if (orderLookUpRecord.CustomsContentTypes.Count == 0)
                        orderLookUpRecord.CustomsContentTypes.Add(new CustomsContentTypeClass(TalleRel.Common.CustomsContentTypeOption.Merchandise));
                }

                temp.DocumentsOnly = DocumentsOnlyChkB.Checked;
                // The flag is raised while the weight combo box is cleared, refilled and
                // reselected, and it is lowered only after SelectWeightCBindex, so code that
                // checks it can tell these changes come from this rebuild.
                bUpdatingPostage = true;
                WeightCB.Items.Clear();
                //add weights to combo box
                foreach (WeightClass wt in temp.Weights)
                {
                    // Each weight is copied into a new WeightClass with the same tenths of an
                    // ounce and display text, so the combo items are separate from the mail
                    // class's list.
                    WeightCB.Items.Add(new WeightClass(wt.OunceTenths, wt.DisplayText));
                }

                // A fresh MailClass is built from the selected service, the postmark date and the
                // country text. The matching entry in MailClasses is replaced the same way, so the
                // record's current class and its list agree on DocumentsOnly. Only the first entry
                // with that service is replaced.
                orderLookUpRecord.MailClass = new MailClass(temp.MailService, PostmarkDatePicker.Value, CountryCB.Text);
                orderLookUpRecord.MailClass.DocumentsOnly = DocumentsOnlyChkB.Checked;
                for (int i = 0; i < orderLookUpRecord.MailClasses.Count; i++)
                {
                    if (orderLookUpRecord.MailClasses[i].MailService == temp.MailService)
                    {
                        orderLookUpRecord.MailClasses[i] = new MailClass(temp.MailService, PostmarkDatePicker.Value, CountryCB.Text);
                        orderLookUpRecord.MailClasses[i].DocumentsOnly = DocumentsOnlyChkB.Checked;
                        break;
                    }
                }
                //weight shouldn't be lb when docs only
                if (orderLookUpRecord.Weight.OunceTenths == 160 && orderLookUpRecord.MailClass.DocumentsOnly == true)
                {
                    //change weight from 16 oz to 15.9oz
                    orderLookUpRecord.Weight.OunceTenths = 159;
                }
                //if weight was 15.9 and we're now switching to not documents, change to 16
                else if (orderLookUpRecord.Weight.OunceTenths == 159 && orderLookUpRecord.MailClass.DocumentsOnly == false)
                {
                    // Weights are kept in tenths of an ounce, so 160 is 16 oz and 159 is 15.9 oz;
                    // any other weight is left unchanged by this toggle.
                    orderLookUpRecord.Weight.OunceTenths = 160;
                }
                // The weight is reselected after the list was rebuilt, using the value that may
                // just have moved between 159 and 160.
                SelectWeightCBindex(orderLookUpRecord.Weight.OunceTenths);
                bUpdatingPostage = false;

                // Customs data is rechecked only after the content types and mail class are in
                // place, and postage is recalculated last so it reflects all of these changes.
                orderLookUpRecord.CheckCustomsData();

                UpdatePostageDisplay();

            }

        }
        #endregion

        #region PostageLogDataGridView_CellContentClick
        /// <summary>
        /// A click on any link cell, in any row or column, opens the same AmazonPrivacyInfoUrl;
        /// clicks on other cell types do nothing.
        /// </summary>
        private void PostageLogDataGridView_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            DataGridView grid = (DataGridView)sender; if (grid[e.ColumnIndex, e.RowIndex].GetType() == typeof(System.Windows.Forms.DataGridViewLinkCell))
            {
                System.Diagnostics.Process.Start(ServiceUrls.AmazonPrivacyInfoUrl);
            }
        }
        #endregion

        #region RedactAmazonData
        private void RedactAmazonData()
        {
            // The end date is today minus 29 days at midnight. For example, a run on day D redacts
            // records up to D−29, so the most recent 29 days are left untouched.
            DateTime endDate = DateTime.Today.Subtract(new TimeSpan(29, 0, 0, 0));
            DateTime startDate = DateTime.MinValue;
            try
            {
                // The stored start date comes from GetAmazonRedactStartDate. When it is missing or
                // fails to parse, DateTime.MinValue is used, which covers everything up to the end
                // date.
                startDate = DateTime.Parse(this.GetAmazonRedactStartDate());
            }
            catch
            {
                startDate = DateTime.MinValue;
            }

            try
            {
                PostageLog.RedactAmazonData(startDate, endDate);
                RefreshPostageLogData();                
                RedactAmazonDataFromPostbackFiles(startDate, endDate);                                
                // The start date is advanced only when the log redaction, grid refresh and file
                // redaction all complete. An exception anywhere skips this line, so the next run
                // repeats the same range. The next run begins at this end date, and the file date
                // checks include both ends, so that day is processed again.
                AmazonRedactStartDate = endDate.ToShortDateString();
            }
            catch (Exception) { ;}
        }
        #endregion

        #region RedactAmazonDataFromPostbackFiles
        /// <summary>
        /// Every folder matching "Profile *" under AppDataDirectory\Profiles is visited, and its
        /// "Post-Back Records" folder is used when it exists. A missing Profiles folder throws from
        /// EnumerateDirectories; that exception reaches RedactAmazonData, which catches it without
        /// advancing the start date.
        /// </summary>
        private void RedactAmazonDataFromPostbackFiles(DateTime startDate, DateTime endDate)
        {
            string profilesFolder = Path.Combine(AppDataDirectory, "Profiles");
            List<String> profiles = new List<string>(Directory.EnumerateDirectories(profilesFolder, "Profile *"));

            foreach (string profile in profiles)
            {   //go through profiles
                string postbackFilesFolder = Path.Combine(profile, "Post-Back Records");
                if (Directory.Exists(postbackFilesFolder))
                {
                    List<string> xmlFiles = new List<string>(Directory.EnumerateFiles(postbackFilesFolder, "*.xml"));
                    foreach (string xfile in xmlFiles)
                    {
                        System.Xml.XmlNode parentNode;
                        System.Xml.XmlDocument doc;
                        try
                        {
                            FileInfo info = new FileInfo(xfile);
                            // Both ends of the range are inclusive, and only the date part of the
                            // file's creation time is compared; files outside the range are
                            // skipped and not rewritten.
                            if (info.CreationTime.Date < startDate || info.CreationTime.Date > endDate)
                                continue;
                            // Files are read as UTF-8, the encoding ElsWritePostBackRecord writes.
                            // A file that can't be opened or parsed, or has no root element, is
                            // skipped and left as it was.
                            using (StreamReader reader = new StreamReader(xfile, System.Text.Encoding.UTF8))
                            {
                                doc = new System.Xml.XmlDocument();
                                // With no resolver, loading does not fetch external DTDs or
                                // entities named in the file.
                                doc.XmlResolver = null;
                                doc.Load(reader);
                            }
                            parentNode = doc.DocumentElement;
                            if (parentNode == null)
                                continue;
                        }
                        catch
                        {
                            continue;
                        }

                        // Only direct children of the root element are examined. An entry matches
                        // when its MarketplaceName contains "amazon" in any letter case, so
                        // "Amazon.com" matches. Each To* field present in a matching entry is
                        // replaced with "Removed", and fields the entry lacks are not added.
                        foreach (System.Xml.XmlNode node in parentNode.ChildNodes)
                        {
                            if (node["MarketplaceName"] != null && node["MarketplaceName"].InnerText.ToLower().Contains("amazon"))
                            {
                                if (node["ToName"] != null)
                                    node["ToName"].InnerText = "Removed";
                                if (node["ToCompany"] != null)
                                    node["ToCompany"].InnerText = "Removed";
                                if (node["ToAddress1"] != null)
                                    node["ToAddress1"].InnerText = "Removed";
                                if (node["ToAddress2"] != null)
                                    node["ToAddress2"].InnerText = "Removed";
                                if (node["ToAddress3"] != null)
                                    node["ToAddress3"].InnerText = "Removed";
                                if (node["ToAddress4"] != null)
                                    node["ToAddress4"].InnerText = "Removed";
                                if (node["ToAddress5"] != null)
                                    node["ToAddress5"].InnerText = "Removed";
                                if (node["ToEMail"] != null)
                                    node["ToEMail"].InnerText = "Removed";
                                if (node["ToPhone"] != null)
                                    node["ToPhone"].InnerText = "Removed";
                            }
                        }
                        // The whole file is written back even when no entry matched, as UTF-8
                        // like the reader. An exception here is not caught inside the loop, so it
                        // stops the remaining files and profiles.
                        using (StreamWriter writer = new StreamWriter(xfile, false))
                        {
                            writer.Write(doc.InnerXml);
                            writer.Close();
                        }
                    }
                }
            }
        }
        #endregion


        private void PostageLogDataGridView_Paint(object sender, PaintEventArgs e) { ;}        
    }
}
