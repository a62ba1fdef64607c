/*
 * Handles the user's manual update check and the account-information calls for the main form. The
 * click handler first asks the release-manager web service for a version verdict. If that call
 * throws, it falls back to posting XML to a version servlet. Both checks fill the shared
 * VersionControlResponse field, and the handler turns that field into a required, optional or
 * no-update prompt, sometimes after the container-label dialog. GetAccountInfo calls the account
 * information service and logs the request and response XML in the app data folder. It throws on a
 * failed call or a nonzero status, and otherwise copies the result's flags, limits and carrier
 * features into the passed PostageAccount and into form-level fields. GetReturnAccountInfo sends
 * the same request dated from the postmark picker, but copies only a subset of the result and
 * returns quietly on a nonzero status.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Drawing.Printing;
using System.Linq;
using System.Runtime.InteropServices;
using System.Text;
using System.Windows.Forms;
using System.Threading;
using System.Security.Cryptography;
using System.Net;
using System.Net.Mail;
using System.Xml;
using System.Xml.XPath;
using System.Xml.Xsl;
using System.Xml.Schema;
using System.IO;
using System.Web.Services;
using System.ServiceModel;
using Microsoft.VisualBasic;
using Quatalix.Galaxy.VersionControlService;
using TalleRel.Common;
using TalleRel.Plugins;
using Microsoft.Win32;
using SYLATRO.Utilities;
using Rebex.Net;
using System.Collections.Concurrent;
using Xceed.Grid;
using Xceed.Grid.Editors;

namespace Quatalix.Galaxy
{
    public partial class Form1 : System.Windows.Forms.Form
    {
        /// <summary>
        /// Runs an update check the user asked for and acts on the verdict. A required update ends
        /// the application whichever answer the user gives, while an optional update ends it only
        /// when the user answers Yes.
        /// </summary>
        private void menuItem18_Click(object sender, System.EventArgs e)
        {
            // A fresh response object is made on each click so that a verdict from an earlier
            // check cannot carry over. CheckForReleaseManagerUpdates can return without replacing
            // it when the account number is not numeric. CheckForAppUpdate writes into this same
            // object instead of replacing it.
            VersionControlResponse = new Quatalix.Galaxy.VersionControlService.VersionControlResponse();
            Cursor.Current = Cursors.WaitCursor;

            try
            {
                // Any exception from the release-manager path, such as a timeout or an unreachable
                // service, is swallowed here and the servlet check is tried instead. Only an
                // exception from that second check reaches the outer catch and the error dialog.
                try
                {
                    CheckForReleaseManagerUpdates();
                }
                catch
                {
                    CheckForAppUpdate();
                }
            }
            catch (Exception Ex)
            {
                Cursor.Current = Cursors.Default;

                // Only the host part of VersionControlUrl is shown in the dialog, so its path and
                // query are dropped from the message.
                Uri url = new Uri(ServiceUrls.VersionControlUrl);
                String server = url.Host;

                DetailMessageBox msg = new DetailMessageBox(AppTitle + " could not check for updates.", "Server: " + server + System.Environment.NewLine + System.Environment.NewLine + Ex.Message, AppTitle);
                msg.Owner = this;
                msg.ShowDialog();

                // Returns before the verdict handling below, so a response that may be partly
                // filled is never acted on.
                return;
            }
            finally
            {
                // Restores the cursor on every path, including success, so the prompts below
                // appear with the normal cursor.
                Cursor.Current = Cursors.Default;
            }

            // Any pending update, meaning an UpdateAction that is neither empty nor "None", first
            // goes through the container-label check. When that check returns false, the verdict
            // is cleared and the handler stops, so no update prompt appears on this click.
            if (VersionControlResponse.UpdateAction.Length > 0 && VersionControlResponse.UpdateAction != "None")
            {
                if (!CheckAppUpdateForContainerLabel())
                {
                    VersionControlResponse.UpdateAction = string.Empty;
                    return;
                }
            }

            if (VersionControlResponse.UpdateAction == "Required")
            {
                string strMsgString = string.Empty;

                // Status 1 makes the handler compose its own text from the version and
                // description. Any other status shows the server's Description as it is.
                // CheckForAppUpdate always ends with Status 1, so the fallback path always gets
                // the composed text.
                if (VersionControlResponse.Status == 1)
                {
                    strMsgString = "Your current version of " + AppTitle + " is out of date.  " + System.Environment.NewLine +
                        "You must update " + AppTitle + " to continue." + System.Environment.NewLine + System.Environment.NewLine +
                        "v." + VersionControlResponse.Version + System.Environment.NewLine +
                        VersionControlResponse.Description + "   " + System.Environment.NewLine +
                        System.Environment.NewLine + "Would you like to download and install the new version?";
                }
                else
                {
                    strMsgString = VersionControlResponse.Description;
                }

                DialogResult result = System.Windows.Forms.MessageBox.Show(strMsgString,
                    AppTitle, System.Windows.Forms.MessageBoxButtons.YesNo, System.Windows.Forms.MessageBoxIcon.Question);

                // Both answers end the application, and Yes first opens the download page. AppExit
                // is run through the form's Invoke, which executes it on the thread that owns the
                // form.
                if (result == DialogResult.Yes)
                {
                    OpenWebPage(VersionControlResponse.DownloadURL);

                    this.Invoke(new DelegateAppExit(AppExit));
                    return;
                }
                else
                {
                    this.Invoke(new DelegateAppExit(AppExit));
                    return;
                }
            }
            else if (VersionControlResponse.UpdateAction == "Optional" || VersionControlResponse.UpdateAction == "OptionalNoPrompt")
            {
                // Both optional kinds prompt here, because the user asked for the check. Only a
                // Yes opens the download page and exits, and any other result lets the handler
                // finish with the application still running.
                string strMsgString = string.Empty;

                if (VersionControlResponse.Status == 1)
                {
                    strMsgString = "A new version of " + AppTitle + " is available." + System.Environment.NewLine + System.Environment.NewLine +
                        "v." + VersionControlResponse.Version + System.Environment.NewLine +
                        VersionControlResponse.Description + "   " + System.Environment.NewLine + System.Environment.NewLine + "Would you like to download and install it now?";
                }
                else
                {
                    strMsgString = VersionControlResponse.Description;
                }

                // return to the main form when done.
                YesNoRemindMsgBox frm = new YesNoRemindMsgBox(Icon, strMsgString, AppTitle, VersionControlResponse.Version);
                frm.Owner = this;

                if (frm.ShowDialog() == DialogResult.Yes)
                {
                    OpenWebPage(VersionControlResponse.DownloadURL);

                    this.Invoke(new DelegateAppExit(AppExit));
                    return;
                }
            }
            else if (VersionControlResponse.UpdateAction == "None")
            {
                // Shown only for an explicit "None". Any other unrecognized UpdateAction ends the
                // handler without a message.
                System.Windows.Forms.MessageBox.Show("There are no updates available. " + AppTitle + " will check periodically for updates.",
                    AppTitle, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Asterisk);
            }
        }


        /// <summary>
        /// Returns false to block the update prompt when the container label button is available,
        /// an update is pending, presort container-eligible records exist and the offered version
        /// is 6.30 or later. In that case it shows ContainerLabelBeforeUpdateDialog and, on OK,
        /// triggers the container label button's click. It returns true in every other case.
        /// </summary>
        private bool CheckAppUpdateForContainerLabel()
        {
            if (ContainerLabelToolStripButton.Available && VersionControlResponse.UpdateAction.Length > 0 && VersionControlResponse.UpdateAction.ToLower() != "none")
            {
                // The eligible-record count is queried only after the cheaper button and
                // update-action tests pass. A count of zero lets the update prompt go ahead.
                int nPreSortEligibleRecs = GetPresortContainerEligibleRecordCount();
                if (nPreSortEligibleRecs > 0)
                {
                    Version appVersion = new Version();
                    try
                    {
                        // The Version constructor throws for text it cannot parse, including a
                        // bare "7" that has no minor part. The catch then leaves 0.0, which fails
                        // the test below, so the update prompt proceeds normally.
                        appVersion = new Version(VersionControlResponse.Version);
                    }
                    catch
                    {
                        appVersion = new Version();
                    }

                    // The version must be at least 6.30: "7.0" and "6.30.1" show the dialog,
                    // while "6.29" does not.
                    if (appVersion.Major >= 6)
                    {
                        // Minor is compared as an integer, so "6.3" has Minor 3 and does not show
                        // the dialog. Any major version above 6 passes regardless of its minor
                        // part.
                        if (appVersion.Major > 6 || appVersion.Minor >= 30)
                        {
                            ContainerLabelBeforeUpdateDialog dialog = new ContainerLabelBeforeUpdateDialog(nPreSortEligibleRecs);
                            dialog.Owner = this;

                            if (dialog.ShowDialog() == DialogResult.OK)
                            {
                                ContainerLabelToolStripButton.PerformClick();
                            }
                            // Returns false whether the dialog was accepted or cancelled, so the
                            // caller drops the update verdict in both cases.
                            return false;
                        }
                    }
                }
            }

            return true;
        }

        /// <summary>
        /// Fetches account and contract data for rateDate and copies it onto postageAccount and
        /// several form fields. It returns true on success and otherwise throws, so in this code it
        /// never returns false. The account number can be replaced when the server reports a
        /// migrated account.
        /// </summary>
        private bool GetAccountInfo(ref PostageAccount postageAccount, DateTime rateDate)
        {
            // Any title containing "Jalvavia" reports itself as Quatalix Professional. The CNSBP
            // modes report as CNS BPro, and everything else sends the title unchanged.
            string appType = AppTitle;
            // The same title mapping is repeated in GetReturnAccountInfo, so both requests report
            // the same ClientType.
            if (appType.IndexOf("Jalvavia") >= 0)
                appType = "Quatalix Professional";
            else if (AppMode == "CNSBP" || AppMode == "CNSBPCAT")
                appType = "CNS BPro";

            string MAC = string.Empty;
            // When the MAC address cannot be read, an empty string is sent instead of aborting the
            // request.
            try
            {
                MAC = Utilities.GetMacAddress();
            }
            catch
            {
                MAC = string.Empty;
            }

            Quatalix.Galaxy.AccountInformationService.AccountInformationService accountInformationService = new Quatalix.Galaxy.AccountInformationService.AccountInformationService();
            accountInformationService.Url = ServiceUrls.AccountInformationUrl;
            // Timeout is in milliseconds, so 3600000 allows the call one hour.
            accountInformationService.Timeout = 3600000;
            accountInformationService.QuatalixAccount = postageAccount;

            Quatalix.Galaxy.AccountInformationService.AccountAndContractInformationRequest AcctAndContractInfoReq = new Quatalix.Galaxy.AccountInformationService.AccountAndContractInformationRequest();
            Quatalix.Galaxy.AccountInformationService.AccountAndContractInformationResult AcctAndContractInfoResult = new Quatalix.Galaxy.AccountInformationService.AccountAndContractInformationResult();

            AcctAndContractInfoReq.AccountNumber = postageAccount.AccountNumber;
            // Sends the notification ID stored from the previous response, which is set near the
            // end of this method. It is 0 before any response and after an unparseable ID.
            AcctAndContractInfoReq.LastMessageID = ClientNotificationMessageID.ToString();
            AcctAndContractInfoReq.ActivityDate = rateDate.ToString("MM/dd/yyyy");
            AcctAndContractInfoReq.ClientVersion = AppVersion.ToString();
            AcctAndContractInfoReq.ClientType = appType;
            AcctAndContractInfoReq.ClientOS = Utilities.GetClientOS();
            AcctAndContractInfoReq.MAC = MAC;
            // bool.ToString gives "True" or "False", and ToUpper makes it "TRUE" or "FALSE". The
            // flag is set only after a successful call below, so "TRUE" is sent until the first
            // success and "FALSE" afterwards.
            AcctAndContractInfoReq.TrackClientVersion = (!bAccountInformationChecked).ToString().ToUpper();

            try
            {
                string reqXml = XmlHelper.GetXmlFromObject(AcctAndContractInfoReq);

                // A failed delete is ignored. The StreamWriter constructor overwrites an existing
                // file anyway, and if it cannot open the file, its exception is wrapped by the
                // catch below like any other failure.
                if (File.Exists(AppDataDirectory + @"\AIS Request.xml"))
                {
                    try
                    {
                        File.Delete(AppDataDirectory + @"\AIS Request.xml");
                    }
                    catch
                    {
                    }
                }

                using (StreamWriter reqWriter = new StreamWriter(AppDataDirectory + @"\AIS Request.xml"))
                {
                    reqWriter.Write(reqXml);
                }

                // Only the request log is written before this call. A failed call therefore leaves
                // the new request file next to the previous response file.
                AcctAndContractInfoResult = accountInformationService.AccountAndContractInformation(AcctAndContractInfoReq);

                string respXml = XmlHelper.GetXmlFromObject(AcctAndContractInfoResult);

                if (File.Exists(AppDataDirectory + @"\AIS Response.xml"))
                {
                    try
                    {
                        File.Delete(AppDataDirectory + @"\AIS Response.xml");
                    }
                    catch
                    {
                    }
                }

                using (StreamWriter respWriter = new StreamWriter(AppDataDirectory + @"\AIS Response.xml"))
                {
                    respWriter.Write(respXml);
                }

                // Set only after the service answered and the response was logged. It is also set
                // when the status below turns out to be nonzero.
                bAccountInformationChecked = true;

                //Save the account and contract information result in the postageAccount object
                postageAccount.AccountAndContractInformation = AcctAndContractInfoResult;
            }
            catch (Exception Ex)
            {
                // Any failure in this block, whether serialization, file I/O or the service call,
                // is rethrown as one exception whose text includes the original message.
                throw new Exception("Account authentication failed: could not get the account information." + System.Environment.NewLine +
                    System.Environment.NewLine + "Details: " + System.Environment.NewLine + Ex.Message);
            }

            // A nonzero status means the service answered but reported an error. The status code
            // and error text go into the inner exception. The raw result has already been stored
            // on postageAccount at this point.
            if (AcctAndContractInfoResult.Status != 0)
            {
                throw new Exception("Account authentication failed: could not get the account information.",
                    new Exception(string.Format("Status: {0}" + System.Environment.NewLine + "Details: {1}", AcctAndContractInfoResult.Status, AcctAndContractInfoResult.Error)));
            }

            // Stored as received here. The trimmed value assigned further down replaces it.
            postageAccount.AccountType = (AcctAndContractInfoResult.AccountType != null) ? AcctAndContractInfoResult.AccountType : string.Empty;
            postageAccount.Token = (AcctAndContractInfoResult.Token != null) ? AcctAndContractInfoResult.Token : string.Empty;

            // The carrier feature objects are replaced only when ShipmentCarriers is present, and
            // otherwise the account keeps the objects it already had. Each flag is stored as its
            // ToString text.
            if (AcctAndContractInfoResult.ShipmentCarriers != null)
            {
                postageAccount.CanadaPostFeatures = new CanadaPostFeaturesClass();

                // Change 10.2.7
                ShipmentCarriersClass scClass = AcctAndContractInfoResult.ShipmentCarriers;
                if (scClass != null)
                {
                    if (scClass.CanadaPost != null)
                    {
                        postageAccount.CanadaPostFeatures.ReturnLabels.Prepaid = scClass.CanadaPost.ReturnLabels.Prepaid.ToString();
                        postageAccount.CanadaPostFeatures.ReturnLabels.ScanBasedPayment = scClass.CanadaPost.ReturnLabels.ScanBasedPayment.ToString();
                    }

                    // The France and USPS objects are recreated even when that carrier is absent
                    // from the result. Their flags then hold whatever a new instance holds, not
                    // the values from an earlier call.
                    postageAccount.FranceAscendiaFeatures = new FranceAscendiaFeaturesClass();
                    if (scClass.LaPoste != null)
                    {
                        postageAccount.FranceAscendiaFeatures.ReturnLabels.Prepaid = scClass.LaPoste.ReturnLabels.Prepaid.ToString();
                        postageAccount.FranceAscendiaFeatures.ReturnLabels.ScanBasedPayment = scClass.LaPoste.ReturnLabels.ScanBasedPayment.ToString();
                    }

                    postageAccount.UspsFeatures = new UspsFeaturesClass();
                    if (scClass.USPS != null)
                    {
                        postageAccount.UspsFeatures.ReturnLabels.Prepaid = scClass.USPS.ReturnLabels.Prepaid.ToString();
                        postageAccount.UspsFeatures.ReturnLabels.ScanBasedPayment = scClass.USPS.ReturnLabels.ScanBasedPayment.ToString();
                    }
                }
            }

            //EMS
            if (AcctAndContractInfoResult.MigrationType != null) postageAccount.EMS_MigrationType = AcctAndContractInfoResult.MigrationType.Trim();
            // A different account number in the result, with a migration type other than
            // "seamless" in any letter case, marks a migrated account. For example, a request for
            // "1001" that comes back as 2002 with type "standard" adds the pair (1001, 2002) to
            // EmsMigratedAcctList, unless Contains already finds it, and the account becomes
            // "2002". With type "Seamless" the account keeps "1001".
            if ((AcctAndContractInfoResult.AccountNumber.ToString() != postageAccount.AccountNumber) && (postageAccount.EMS_MigrationType.ToLower() != "seamless"))
            {
                TalleRel.Common.EmsMigratedAcctClass emsMigratedAcct = new TalleRel.Common.EmsMigratedAcctClass(postageAccount.AccountNumber, AcctAndContractInfoResult.AccountNumber.ToString());
                if (!EmsMigratedAcctList.Contains(emsMigratedAcct)) EmsMigratedAcctList.Add(emsMigratedAcct);

                postageAccount.AccountNumber = AcctAndContractInfoResult.AccountNumber.ToString();
            }
            postageAccount.MeterType = AcctAndContractInfoResult.MeterType;
            postageAccount.EMS_AccountMigrated = AcctAndContractInfoResult.IsAccountMigrated;
            // The invitation is only ever set to true here and is never cleared, so an earlier
            // true value survives a later response that has no plan.
            if ((AcctAndContractInfoResult.AdditionalAccountInfo != null) && (AcctAndContractInfoResult.AdditionalAccountInfo.MigrationStatus) && (AcctAndContractInfoResult.AdditionalAccountInfo.MigrationPlanId > 0))
            {
                postageAccount.EMS_InvitationToMigrate = true;
                postageAccount.EMS_MigrationPlanId = AcctAndContractInfoResult.AdditionalAccountInfo.MigrationPlanId.ToString();
            }

            postageAccount.RateShop = AcctAndContractInfoResult.IsApplyRateShop;

            // An account level below 30 gets the upgrade message and a disabled process button,
            // and 30 or more enables the button. Both button changes go through Invoke, so they
            // run on the thread that owns the form.
            if (AcctAndContractInfoResult.AccountLevel < 30)
            {
                System.Windows.Forms.MessageBox.Show("An Quatalix Professional account is required to access Retrieve Orders and other Batch Print features. " +
                    "Your account can be upgraded to the Professional level at postage.example or by contacting customer support at (800) 555-0199.",
                    AppTitle, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Asterisk);
                this.Invoke(new DelegateEnableProcessButton(DisableProcessButton));
            }
            else
            {
                this.Invoke(new DelegateEnableProcessButton(EnableProcessButton));
            }
            // The stored ID is echoed back as LastMessageID on the next request. A null or
            // non-numeric ID resets it to 0.
            if (AcctAndContractInfoResult.MessageID != null)
            {
                try
                {
                    ClientNotificationMessageID = Convert.ToInt32(AcctAndContractInfoResult.MessageID);
                }
                catch
                {
                    ClientNotificationMessageID = 0;
                }
            }
            else
            {
                ClientNotificationMessageID = 0;
            }
            // A null URL leaves the previously stored notification URL in place.
            if (AcctAndContractInfoResult.MessageURL != null)
            {
                ClientNotificationMessageURL = AcctAndContractInfoResult.MessageURL.ToString();
            }

            // The server's value wins when present. When it is absent, 7 is used only if
            // CNSBPDateAdvance is empty, and otherwise the current PostmarkDateMaxAdvance is left
            // unchanged.
            if (AcctAndContractInfoResult.DateAdvance != null)
                PostmarkDateMaxAdvance = AcctAndContractInfoResult.DateAdvance.Value;
            else
            {
                if (CNSBPDateAdvance.Length == 0)
                    PostmarkDateMaxAdvance = 7;
            }

            postageAccount.DestinationConfirm = AcctAndContractInfoResult.DestinationConfirm;

            // A missing purchase limit falls back to 500.
            if (AcctAndContractInfoResult.PurchaseLimit != null)
                PostagePurchaseLimit = AcctAndContractInfoResult.PurchaseLimit.Value;
            else
                PostagePurchaseLimit = 500M;

            postageAccount.DisableParcelSelect = AcctAndContractInfoResult.DisableParcelSelect;
            // Each blocked-country list is replaced only when the result carries one, so a null
            // list keeps the account's previous list.
            if (AcctAndContractInfoResult.BlockedPMICountries != null)
            { postageAccount.BlockedPMICountries = AcctAndContractInfoResult.BlockedPMICountries; }
            if (AcctAndContractInfoResult.BlockedEMICountries != null)
            { postageAccount.BlockedEMICountries = AcctAndContractInfoResult.BlockedEMICountries; }
            if (AcctAndContractInfoResult.BlockedFCMICountries != null)
            { postageAccount.BlockedFCMICountries = AcctAndContractInfoResult.BlockedFCMICountries; }
            if (AcctAndContractInfoResult.BlockedInsuranceCountries != null)
            { postageAccount.BlockedInsuranceCountries = AcctAndContractInfoResult.BlockedInsuranceCountries; }

            // This trimmed value overrides the untrimmed assignment made earlier.
            if (AcctAndContractInfoResult.AccountType != null)
                postageAccount.AccountType = AcctAndContractInfoResult.AccountType.Trim();
            else
                postageAccount.AccountType = string.Empty;

            postageAccount.QuatalixInsuranceAgreement = AcctAndContractInfoResult.InsuranceAgreement;
            // Same value as the earlier MeterType assignment.
            postageAccount.MeterType = AcctAndContractInfoResult.MeterType;

            // Retail reseller accounts send only Quatalix insurance, so a profile set to USPS
            // insurance is switched off here. The change is made to ActiveProfile itself, not just
            // to this account.
            if (AcctAndContractInfoResult.AccountMeterType == Quatalix.Galaxy.AccountInformationService.AccountAndContractMeterType.Retail)
            {
                // Anything other than a Retail meter type clears the flag in the else branch
                // below.
                postageAccount.ResellerRetailAccount = true;
                // ET020 if the account is a retail account, then need to turn off third party insurance
                // since the retail account will only be sending Quatalix insurance.
                if (ActiveProfile.InsuranceType == "USPS")
                {
                    ActiveProfile.InsuranceType = string.Empty;
                    ActiveProfile.bUseInsurance = false;
                }
            }
            else
                postageAccount.ResellerRetailAccount = false;

            if (AcctAndContractInfoResult.Reseller != null)
            {
                // A new Reseller is built on each call. Initialize runs only after its mail
                // classes and company name are filled. When Reseller is null, the existing
                // ResellerXMLInfo is left untouched.
                postageAccount.ResellerXMLInfo = new Reseller();
                ResellerMailClassList mailClasses = new ResellerMailClassList();
                mailClasses.ResellerMailClass.AddRange(AcctAndContractInfoResult.Reseller.ResellerMailClasses);
                postageAccount.ResellerXMLInfo.ResellerMailClasses = mailClasses;
                postageAccount.ResellerXMLInfo.CompanyName = AcctAndContractInfoResult.Reseller.CompanyName;

                postageAccount.ResellerXMLInfo.Initialize();
            }
            // Stored inverted, so a result that allows parcel insurance sets
            // DisableQuatalixInsurance to false.
            postageAccount.DisableQuatalixInsurance = !AcctAndContractInfoResult.IsQuatalixParcelInsuranceAllowed;
            postageAccount.AllowStealthForCOD = AcctAndContractInfoResult.AllowStealthForCOD;

            // RTS
            if (AcctAndContractInfoResult.Consolidator != null)
            {
                // Unlike the blocked-country lists, both consolidator fields are cleared to null
                // when the result omits them.
                postageAccount.DomesticConsolidatorInfo = AcctAndContractInfoResult.Consolidator;
            }
            else
            {
                postageAccount.DomesticConsolidatorInfo = null;
            }

            if (AcctAndContractInfoResult.InternationalConsolidator != null)
            {
                postageAccount.InternationalConsolidatorInfo = AcctAndContractInfoResult.InternationalConsolidator;
            }
            else
            {
                postageAccount.InternationalConsolidatorInfo = null;
            }

            postageAccount.CanUseStandardPost = AcctAndContractInfoResult.CanUseStandardPost;
            postageAccount.CanDoCOD = AcctAndContractInfoResult.CanDoCOD;
            postageAccount.AcctIsConsolidator = AcctAndContractInfoResult.IsConsolidator;
            postageAccount.ScanBasedReturnLabels = AcctAndContractInfoResult.ScanBasedPayment;
            // A null average weight keeps the account's previous value.
            if (AcctAndContractInfoResult.ScanBasedPaymentAverageWeightOz != null)
            {
                postageAccount.ScanBasedPaymentAverageWeightOz = AcctAndContractInfoResult.ScanBasedPaymentAverageWeightOz.Value;
            }
            postageAccount.CanUseSBPCommercialConstruct = AcctAndContractInfoResult.ScanBasedPaymentUseCommercialConstruct;

            postageAccount.InsuranceChartID = AcctAndContractInfoResult.InsuranceChartID;

            // Reached only after a successful call with status 0 and all fields copied.
            AccountInfoChecked = true;
            return true;
        }

        /// <summary>
        /// Sends the same request as GetAccountInfo, but the activity date comes from
        /// PostmarkDatePicker. It writes no XML log and wraps no exceptions, so a failed call
        /// propagates unchanged. It never sets bAccountInformationChecked, so TrackClientVersion
        /// stays "TRUE" until GetAccountInfo succeeds.
        /// </summary>
        private void GetReturnAccountInfo(ref PostageAccount postageAccount)
        {
            string appType = AppTitle;
            if (appType.IndexOf("Jalvavia") >= 0)
                appType = "Quatalix Professional";
            else if (AppMode == "CNSBP" || AppMode == "CNSBPCAT")
                appType = "CNS BPro";

            string MAC = string.Empty;
            try
            {
                MAC = Utilities.GetMacAddress();
            }
            catch
            {
                MAC = string.Empty;
            }

            Quatalix.Galaxy.AccountInformationService.AccountInformationService accountInformationService = new Quatalix.Galaxy.AccountInformationService.AccountInformationService();
            accountInformationService.Url = ServiceUrls.AccountInformationUrl;
            accountInformationService.Timeout = 3600000;
            accountInformationService.QuatalixAccount = postageAccount;

            Quatalix.Galaxy.AccountInformationService.AccountAndContractInformationRequest AcctAndContractInfoReq = new Quatalix.Galaxy.AccountInformationService.AccountAndContractInformationRequest();
            Quatalix.Galaxy.AccountInformationService.AccountAndContractInformationResult AcctAndContractInfoResult = new Quatalix.Galaxy.AccountInformationService.AccountAndContractInformationResult();

            AcctAndContractInfoReq.AccountNumber = postageAccount.AccountNumber;
            AcctAndContractInfoReq.LastMessageID = ClientNotificationMessageID.ToString();
            // The date is read from the postmark picker control rather than passed in.
            AcctAndContractInfoReq.ActivityDate = PostmarkDatePicker.Value.ToString("MM/dd/yyyy");
            AcctAndContractInfoReq.ClientVersion = AppVersion.ToString();
            AcctAndContractInfoReq.ClientType = appType;
            AcctAndContractInfoReq.ClientOS = Utilities.GetClientOS();
            AcctAndContractInfoReq.MAC = MAC;
            AcctAndContractInfoReq.TrackClientVersion = (!bAccountInformationChecked).ToString().ToUpper();

            // Any exception from the call leaves postageAccount unchanged.
            AcctAndContractInfoResult = accountInformationService.AccountAndContractInformation(AcctAndContractInfoReq);

            //Save the account and contract information result in the postageAccount object
            postageAccount.AccountAndContractInformation = AcctAndContractInfoResult;

            // The raw result is stored even on failure. A nonzero status returns without copying
            // anything else and without signalling the caller. Only the fields below are copied,
            // and limits, insurance, reseller and consolidator data are left as they were.
            if (AcctAndContractInfoResult.Status == 0)
            {
                postageAccount.AccountType = (AcctAndContractInfoResult.AccountType != null) ? AcctAndContractInfoResult.AccountType : string.Empty;
                postageAccount.Token = (AcctAndContractInfoResult.Token != null) ? AcctAndContractInfoResult.Token : string.Empty;

                if (AcctAndContractInfoResult.ShipmentCarriers != null)
                {
                    postageAccount.CanadaPostFeatures = new CanadaPostFeaturesClass();

                    // Change 10.2.7
                    ShipmentCarriersClass scClass = AcctAndContractInfoResult.ShipmentCarriers;
                    if (scClass != null)
                    {
                        if (scClass.CanadaPost != null)
                        {
                            postageAccount.CanadaPostFeatures.ReturnLabels.Prepaid = scClass.CanadaPost.ReturnLabels.Prepaid.ToString();
                            postageAccount.CanadaPostFeatures.ReturnLabels.ScanBasedPayment = scClass.CanadaPost.ReturnLabels.ScanBasedPayment.ToString();
                        }

                        postageAccount.FranceAscendiaFeatures = new FranceAscendiaFeaturesClass();
                        if (scClass.LaPoste != null)
                        {
                            postageAccount.FranceAscendiaFeatures.ReturnLabels.Prepaid = scClass.LaPoste.ReturnLabels.Prepaid.ToString();
                            postageAccount.FranceAscendiaFeatures.ReturnLabels.ScanBasedPayment = scClass.LaPoste.ReturnLabels.ScanBasedPayment.ToString();
                        }

                        postageAccount.UspsFeatures = new UspsFeaturesClass();
                        if (scClass.USPS != null)
                        {
                            postageAccount.UspsFeatures.ReturnLabels.Prepaid = scClass.USPS.ReturnLabels.Prepaid.ToString();
                            postageAccount.UspsFeatures.ReturnLabels.ScanBasedPayment = scClass.USPS.ReturnLabels.ScanBasedPayment.ToString();
                        }
                    }
                }

                //EMS
                if (AcctAndContractInfoResult.MigrationType != null) postageAccount.EMS_MigrationType = AcctAndContractInfoResult.MigrationType.Trim();
                // Applies the same migrated-account rule as GetAccountInfo, recording the old and
                // new pair and adopting the server's number.
                if ((AcctAndContractInfoResult.AccountNumber.ToString() != postageAccount.AccountNumber) && (postageAccount.EMS_MigrationType.ToLower() != "seamless"))
                {
                    TalleRel.Common.EmsMigratedAcctClass emsMigratedAcct = new TalleRel.Common.EmsMigratedAcctClass(postageAccount.AccountNumber, AcctAndContractInfoResult.AccountNumber.ToString());
                    if (!EmsMigratedAcctList.Contains(emsMigratedAcct)) EmsMigratedAcctList.Add(emsMigratedAcct);

                    postageAccount.AccountNumber = AcctAndContractInfoResult.AccountNumber.ToString();
                }
                postageAccount.MeterType = AcctAndContractInfoResult.MeterType;
                postageAccount.EMS_AccountMigrated = AcctAndContractInfoResult.IsAccountMigrated;

                postageAccount.ScanBasedReturnLabels = AcctAndContractInfoResult.ScanBasedPayment;
                if (AcctAndContractInfoResult.ScanBasedPaymentAverageWeightOz != null)
                {
                    postageAccount.ScanBasedPaymentAverageWeightOz = AcctAndContractInfoResult.ScanBasedPaymentAverageWeightOz.Value;
                }
                postageAccount.CanUseSBPCommercialConstruct = AcctAndContractInfoResult.ScanBasedPaymentUseCommercialConstruct;
            }
        }

        /// <summary>
        /// Asks the release-manager service for a version verdict and replaces
        /// VersionControlResponse with its answer. The call times out after 60000 ms, which is one
        /// minute, and uses the profile's proxy only when one is configured.
        /// </summary>
        private void CheckForReleaseManagerUpdates()
        {
            Quatalix.Galaxy.VersionControlService.ReleaseManager releaseMgr = new Quatalix.Galaxy.VersionControlService.ReleaseManager();
            releaseMgr.Timeout = 60000;
            releaseMgr.Url = ServiceUrls.ReleaseManagerUrl;
            if (ActiveProfile.HttpProxy.Length > 0)
            {
                releaseMgr.Proxy = GetProxy();
            }

            Quatalix.Galaxy.VersionControlService.VersionControlRequest Request = new Quatalix.Galaxy.VersionControlService.VersionControlRequest();

            try
            {
                // The account number must convert to an int. If it does not, the method returns
                // quietly without calling the service or throwing, so the click handler does not
                // try the fallback and keeps its fresh response object.
                Request.AccountNumber = Convert.ToInt32(OutboundAccount.AccountNumber);
            }
            catch
            {
                return;
            }

            // In the CNSBP modes, a label server URL containing "cat1" in any letter case selects
            // "ProfessionalUSPSCAT", and otherwise "ProfessionalUSPS". Every other mode is
            // "Professional".
            if (AppMode == "CNSBP" || AppMode == "CNSBPCAT")
            {
                if (ServiceUrls.LabelServerUrl.ToLower().IndexOf("cat1") >= 0)
                    Request.AppName = "ProfessionalUSPSCAT";
                else
                    Request.AppName = "ProfessionalUSPS";
            }
            else
                Request.AppName = "Professional";

            Request.AppVersion = AppVersion.ToString();

            // Replaces the shared field with the object the service returns, which the click
            // handler then reads.
            VersionControlResponse = releaseMgr.CheckVersion(Request);
            // Line-break tags become real newlines, because the description is shown in plain
            // message boxes.
            VersionControlResponse.Description = VersionControlResponse.Description.Replace("<br>", System.Environment.NewLine);
        }

        /// <summary>
        /// Performs the version check by posting to a servlet and comparing the returned versions
        /// with AppVersion itself. It writes its verdict into the existing VersionControlResponse
        /// instead of creating a new one, and any exception goes to the click handler's outer
        /// catch.
        /// </summary>
        private void CheckForAppUpdate()
        {
            // Instantiate variables needed to carry out the HTTP request/response
            XmlDocument xmlReceived = new XmlDocument();
            Version v1, v2;

            // Get the URL of the servlet
            string strURL = ServiceUrls.CheckAppVersionUrl;

            // Assemble the AppVersion data
            string strData = "inputString=<VersionControl>" +
                "<AccountNumber>" + OutboundAccount.AccountNumber + "</AccountNumber>";

            // The app name and the Misc element depend on AppMode.
            if (AppMode == "MOM")
                strData += "<AppName>Galaxy Ship v5 (MOM)</AppName>";

            if (AppMode == "ValreFen")
                strData += "<AppName>Galaxy Ship v5 (ValreFen)</AppName>";

            if (AppMode == "Jalvavia")
                strData += "<AppName>Galaxy Ship v5 (Jalvavia)</AppName>";
            else
                strData += "<AppName>Galaxy Ship v5</AppName>";

            // The OS platform and OS version come from Environment.OSVersion.
            strData += "<AppVersion>" + AppVersion.ToString() + "</AppVersion>" +
                "<OS>" + System.Environment.OSVersion.Platform.ToString() + "</OS>" +
                "<OSVersion>" + System.Environment.OSVersion.Version.ToString() + "</OSVersion>";

            if (AppMode == "MOM")
                strData += "<Misc>MOM version</Misc>";
            else if (AppMode == "ValreFen")
                strData += "<Misc>ValreFen version</Misc>";

            strData += "</VersionControl>";

            // Build the HTTP POST parameters.
            System.Net.WebRequest req = System.Net.WebRequest.Create(strURL);
            // The body is sent as one form field, inputString, whose value is the XML text built
            // above.
            req.Method = "POST";
            req.ContentType = "application/x-www-form-urlencoded";
            req.Timeout = 30000;

            if (ActiveProfile.HttpProxy != "")
            {
                // The proxy address is the profile's proxy text and port joined with a colon, and
                // the profile's user and password are its credentials.
                System.Uri proxyURI = new System.Uri(ActiveProfile.HttpProxy + ":" + ActiveProfile.HttpProxyPort);
                System.Net.WebProxy proxyObject = new System.Net.WebProxy();
                proxyObject.Address = proxyURI;
                proxyObject.Credentials = new System.Net.NetworkCredential(ActiveProfile.HttpProxyUser, ActiveProfile.HttpProxyPassword);
                req.Proxy = proxyObject;
            }

            // encode the data for the POST
            System.Text.ASCIIEncoding encoding = new System.Text.ASCIIEncoding();
            // ASCIIEncoding turns any character outside 7-bit ASCII into '?'.
            byte[] bytespostdata = encoding.GetBytes(strData);

            // Set the content length
            req.ContentLength = bytespostdata.Length;

            // Submit the request
            System.IO.Stream stmrequest = req.GetRequestStream();
            // Write the data bytes in the request stream
            try
            {
                stmrequest.Write(bytespostdata, 0, bytespostdata.Length);
            }
            finally
            {
                // The request stream is disposed before GetResponse, which ends the body that was
                // written.
                if (stmrequest != null)
                    stmrequest.Dispose();
            }

            // Get the response from the server
            System.Net.WebResponse response = req.GetResponse();

            try
            {
                // Instantiate a reader to read the response
                System.IO.StreamReader sr = new StreamReader(response.GetResponseStream());

                // Load the response into an XML document
                xmlReceived.Load(sr);
            }
            finally
            {
                // Disposing the response also releases the stream that the XML was loaded from.
                if (response != null)
                    response.Dispose();
            }

            // Instantiate them variables
            XmlNode productRoot = xmlReceived.DocumentElement;
            // Elements are looked up as direct children of the root. A missing CurrentVersion or
            // MinimumVersion element makes the indexer below throw, and that exception reaches the
            // click handler's error dialog.
            XmlNode productNode = productRoot.SelectSingleNode("Product");
            XmlNode currentVersionNode = productRoot.SelectSingleNode("CurrentVersion");
            XmlNode requiredVersionNode = productRoot.SelectSingleNode("MinimumVersion");
            XmlNode alertsNode = productRoot.SelectSingleNode("Alerts");

            // Instantiate a Version object from the current and required versions
            v1 = new Version(currentVersionNode["Version"].InnerXml);
            // v1 is the current release and v2 the minimum supported one. A malformed version
            // string makes the constructor throw.
            v2 = new Version(requiredVersionNode["Version"].InnerXml);

            //Check for the availability of minimum version
            if (v2 > AppVersion)
            {
                // Instantiate the VersionControlResponse
                VersionControlResponse.UpdateAction = "Required";
                // A required update points at the current release's download and description but
                // reports the minimum version. For example, with AppVersion 5.2, minimum 5.3 and
                // current 5.5, the action is Required, the Version is "5.3" and the link is the
                // 5.5 download.
                VersionControlResponse.DownloadURL = currentVersionNode["DownloadURL"].InnerText;
                VersionControlResponse.Description = currentVersionNode["Description"].InnerText;
                VersionControlResponse.Status = 0;
                VersionControlResponse.Version = v2.ToString();
            }
            //Or the availability of newer version
            else if (v1 > AppVersion)
            {
                // Check if the user should be notified of the update
                if (String.Equals(currentVersionNode["UserPrompt"].InnerText, "TRUE", StringComparison.CurrentCultureIgnoreCase))
                    VersionControlResponse.UpdateAction = "Optional";
                else
                    VersionControlResponse.UpdateAction = "OptionalNoPrompt";

                // Instantiate the VersionControlResponse
                VersionControlResponse.DownloadURL = currentVersionNode["DownloadURL"].InnerText;
                // A UserPrompt of "TRUE" in any letter case gives "Optional", and any other value
                // gives "OptionalNoPrompt". With AppVersion 5.2, minimum 5.0 and current 5.5, the
                // Version becomes "5.5".
                VersionControlResponse.Description = currentVersionNode["Description"].InnerText;
                VersionControlResponse.Status = 0;
                VersionControlResponse.Version = v1.ToString();
            }
            // Status is overwritten to 1 on every path, including when no update exists, so the
            // click handler composes its own message. When AppVersion already meets both versions,
            // UpdateAction keeps whatever value the response object already had.
            VersionControlResponse.Status = 1;
        }
    }
}
