/*
 * Runs the print flow of the main form and keeps the address fields in step with the order being
 * edited. A print click first checks the account (once), the scale and a chain of postage rules,
 * any of which can stop it. It then prints either one label through OrderLookupPrintLabel or an
 * outbound label plus a reply through PrintLabelPlusReply. For Canada or France outbounds with
 * prepaid returns enabled, the reply is built by CreateInternationalReturnLabel and written out by
 * GeneratePDFLabel. The shared orderLookUpRecord and several ActiveProfile flags are switched and
 * restored around these calls, so the order of steps matters.
 */
using System;
using System.IO;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.Xml.Serialization;
using System.Data.Odbc;
using System.Data.OleDb;
using System.Diagnostics;
using System.Security.Cryptography.X509Certificates;
using System.ServiceModel;
using Quatalix.PlugIns.Interfaces;

using TalleRel.Common; 

namespace Quatalix.Galaxy
{
	/// <summary>
	/// Summary description for Form1.
	/// </summary>
	public partial class Form1 : System.Windows.Forms.Form
	{

        /// <summary>
        /// Each check below can return before anything prints, so later checks can assume earlier
        /// ones passed. Only the single-label path sets shipDone. After a paired print, the option
        /// reset and the refocus at the end are skipped.
        /// </summary>
        private void PrintButton_Click_1(object sender, System.EventArgs e)
        {

            #region Account info
            // The account dialog appears only while AccountInfoChecked is false; this method never
            // sets that flag. Cancelling the dialog aborts printing.
            if (AccountInfoChecked == false)
            {
                if (AppMode == "CNSBP" || AppMode == "CNSBPCAT")
                {
                    CpmsAccountForm form1 = new CpmsAccountForm();
                    form1.Owner = this;

                    if (DialogResult.OK == form1.ShowDialog())
                    {
                        // An empty environment name or the Production name means default service
                        // URLs. A fresh ServiceUrlsClass is created and its EnvironmentName is
                        // written back into the profile. Any other name is handed to
                        // LoadServerEnvironment instead.
                        if (ActiveProfile.ServerEnvironment.Length == 0 ||
                            ActiveProfile.ServerEnvironment == ServerEnvironment.Production.ToString())
                        {
                            ServiceUrls = new ServiceUrlsClass();
                            ServiceUrls.AppVersion = AppVersion;

                            ActiveProfile.ServerEnvironment = ServiceUrls.EnvironmentName;

                            // CNSBP and CNSBPCAT differ only in which server set is chosen after
                            // the URLs have been reset to their defaults.
                            if (AppMode == "CNSBP")
                            {
                                ServiceUrls.UseCNSBPProdServer();
                            }
                            else if (AppMode == "CNSBPCAT")
                            {
                                ServiceUrls.UseCNSBPCatServer();
                            }
                        }
                        else
                        {
                            LoadServerEnvironment(ActiveProfile.ServerEnvironment);
                        }

                        // The environment has already been switched when this error check runs. An
                        // error message only stops the background account refresh and the print.
                        if (form1.accountStatusResponse.ErrorMessage != null && form1.accountStatusResponse.ErrorMessage.Length > 0)
                            return;

                        // BackgroundWorker.RunWorkerAsync throws InvalidOperationException if the
                        // worker is still running, so a refresh that is already in progress is
                        // simply left to finish.
                        if (AccountInfoWorker.IsBusy == false)
                        {
                            AccountInfoWorker.RunWorkerAsync();
                        }
                    }
                    else
                    {
                        return;
                    }
                }

                else if (AppMode == "ELS" || AppMode=="Walmart")
                {  
                    // Same sequence as the CNSBP branch, but with the ELS account form, and no
                    // specific server set is chosen after the default URLs are restored.
                    ElsAccountForm form1 = new ElsAccountForm(false);
                    form1.Owner = this;

                    if (DialogResult.OK == form1.ShowDialog())
                    {
                        if (ActiveProfile.ServerEnvironment.Length == 0 ||
                            ActiveProfile.ServerEnvironment == ServerEnvironment.Production.ToString())
                        {
                            ServiceUrls = new ServiceUrlsClass();
                            ServiceUrls.AppVersion = AppVersion;

                            ActiveProfile.ServerEnvironment = ServiceUrls.EnvironmentName;
                        }
                        else
                        {
                            LoadServerEnvironment(ActiveProfile.ServerEnvironment);
                        }

                        if (form1.accountStatusResponse.ErrorMessage != null && form1.accountStatusResponse.ErrorMessage.Length > 0)
                            return;

                        if (AccountInfoWorker.IsBusy == false)
                        {
                            AccountInfoWorker.RunWorkerAsync();
                        }
                    }
                    else
                    {
                        return;
                    }
                    
                }
                else
                {
                    // Any AppMode other than the four handled above has no way to check the
                    // account, so printing is refused outright.
                    MessageBox.Show("Postage printing is not available because " + AppTitle +
                        " was not able to check the account settings.", AppTitle,
                        MessageBoxButtons.OK, MessageBoxIcon.Warning);

                    return;
                }
            }
            #endregion

            bool shipDone = false;

            // The scale wait applies only when the scale tab is showing and the profile asks for
            // it. DoEvents lets the disabled button and the status text repaint before the
            // blocking wait starts.
            if (WeightTabControl.SelectedTab == ScaleTabPage && ActiveProfile.bWaitForScaleStable)
            {
                ActiveProfile.bScaleStable = false;
                PrintButton.Enabled = false;
                MainStatusLBL2.Text = "Waiting for scale to stabilize...";
                Application.DoEvents();


               int waitTimeMillisec = this.WaitForScaleStable();
               // WaitForScaleStable returning 0 is treated as a timeout, and the print is
               // abandoned.
               if (waitTimeMillisec == 0)
               {
                   MessageBox.Show("The scale never stabilized.  Printing aborted.   ",
                        AppTitle, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                   return;
               }
            }

            if (AppMode == "ELS" || AppMode=="Walmart" || AppMode == "CNSBP" || AppMode == "CNSBPCAT")
            {
                // The agreement dialog appears only when the matching insurance type is chosen and
                // checked, the account has been checked, and no agreement is on file. The flag is
                // read again after the dialog, so closing it without agreeing aborts printing.
                if (ActiveProfile.InsuranceType == "Quatalix"
                    && UseInsuranceCBox.Checked && AccountInfoChecked == true
                    && OutboundAccount.QuatalixInsuranceAgreement == false)
                {

                    QuatalixInsuranceAgreement_Form form1 = new QuatalixInsuranceAgreement_Form();
                    form1.Owner = this;
                    form1.ShowDialog();

                    if (OutboundAccount.QuatalixInsuranceAgreement == false)
                        return;
                }
            }

            // An empty group code takes the profile's trimmed cost center. A code the user has
            // already typed is never overwritten.
            if (ActiveProfile.ElsCostCenter.Trim().Length > 0
                && GroupCodeTB.Text.Trim().Length == 0)
            {
                GroupCodeTB.Text = ActiveProfile.ElsCostCenter.Trim();
            }

             MailClass selectedMailClass = (MailClass)MailClassCB.SelectedItem;
              Country selectedCountry = (Country)CountryCB.SelectedItem;

            // Stealth postage is refused for any country whose name starts with "BRAZIL"
            // (case-sensitive). The two Express international classes, GlobalPost services and
            // accounts with MeterType 2 are exempt.
            if (selectedMailClass.MailService != MailService.CM_ExpressMailFlatRateEnvelope
                && selectedMailClass.MailService != MailService.CM_ExpressMailInternational
                && !MailClass.IsGlobalPost(selectedMailClass.MailService) 
               && OutboundAccount.MeterType != 2
               && selectedCountry.CountryName.StartsWith("BRAZIL")
               && StealthPostageCB.Checked == true)
            {
                MessageBox.Show("Brazilian authorities demand to see the postage paid on incoming shipments.  " +
                    "Please uncheck the Stealth Postage option and try again.", AppTitle,
                    MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }           


            // The reverse rule: the two Express classes and GlobalPost services need stealth
            // postage. Each Display helper returns false to cancel the print.
            if (StealthPostageCB.Checked == false) {
                if (selectedMailClass.MailService == MailService.CM_ExpressMailFlatRateEnvelope || selectedMailClass.MailService == MailService.CM_ExpressMailInternational)
                {
                    if (this.DisplayEGSStealthRequired() == false)
                        return;       
                } 
            }
            if (StealthPostageCB.Checked == false && MailClass.IsGlobalPost(selectedMailClass.MailService))
            {
                if (this.DisplayGlobalPostStealthRequired() == false)
                    return;    
            }

            // Any of these extra services (or insurance of the second type) without Signature
            // Required triggers a prompt. The prompt is shown only for the five first-class and
            // priority international classes listed, and declining it cancels.
            if (ReturnReceiptCB.Checked
                || AdultSigReqCB.Checked
                || AdultSigRestrictedDelCB.Checked
                || CodCB.Checked
                || HoldForPickupCB.Checked
                || (UseInsuranceCBox.Checked && ActiveProfile.InsuranceType == "USPS"))
            {
                if (SignatureRequiredCB.Checked == false)
                {
                    if (selectedMailClass.MailService == MailService.CM_FirstClassInternationalPackage
                        || selectedMailClass.MailService == MailService.CM_FirstClassInternationalPriority
                        || selectedMailClass.MailService == MailService.CM_PriorityMailInternational
                        || selectedMailClass.MailService == MailService.CM_PriorityMailInternationalAlpha
                        || selectedMailClass.MailService == MailService.CM_PriorityMailInternationalFlatRateEnvelope)
                    {
                        if (this.DisplayEMSignatureRequired() == false)
                            return;
                    }
                }
            }

            // Migrated accounts have stealth postage switched on automatically, except for Brazil.
            // The checkbox stays checked even if the user cancels the notice.
            if (OutboundAccount.EMS_AccountMigrated
                && StealthPostageCB.Enabled == true
                && StealthPostageCB.Checked == false
                && !selectedCountry.CountryName.StartsWith("BRAZIL"))
            {
                StealthPostageCB.Checked = true;

                if (DialogResult.OK != MessageBox.Show("Stealth Postage has been turned on for your account " +
                    "since it is required to receive Quatalix Rates.", AppTitle,
                    MessageBoxButtons.OKCancel, MessageBoxIcon.Information))
                {
                    return;
                }
            }

            // A checked Reply Postage box makes the order a reply, also one looked up since.
            if (ReplyPostageChkB.Checked)
                orderLookUpRecord.ReplyPostage = true;

            // Routing to the printers. The two client-rule serial numbers, or the profile's
            // paired-print option, send the order to PrintLabelPlusReply. This happens only when
            // the order is not already a reply; a reply always takes the single-label path.
            // Example: paired printing on with Reply Postage checked prints one label.
            if (ActiveProfile.bClientRules && SerialNumber == "535661" && orderLookUpRecord.ReplyPostage == false)
            {
                // The serial number typed here is stored in RubberStamp5. If the dialog is
                // cancelled, the previous value stays and the paired print still runs.
                InputBox myBox = new InputBox("Please enter a product serial number:", String.Empty, string.Empty, 1);
                myBox.Text = AppTitle;
                if (myBox.ShowDialog() == DialogResult.OK)
                {
                    orderLookUpRecord.RubberStamp5 = myBox.Input1TB.Text.Trim();
                }

                PrintLabelPlusReply();
            }

            else if (ActiveProfile.bClientRules && SerialNumber == "698596" && orderLookUpRecord.ReplyPostage == false)
            {
                PrintLabelPlusReply();
            }
            else if (ActiveProfile.bPrintLabelPlusReply && orderLookUpRecord.ReplyPostage == false)
            {
                PrintLabelPlusReply();
            }
            else
            {
                // Only this path reports success into shipDone, which gates every reset below.
                shipDone = OrderLookupPrintLabel();
            }

            UpdatePostageDisplay();

            // With address clearing on, a successful print disables the button, presumably until
            // new address input arrives.
            if (ActiveProfile.bClearAddress)
            {
                if (shipDone)
                    PrintButton.Enabled = false;
            }

            if (shipDone)
            {
                // A full reset unchecks only enabled option boxes, so disabled ones keep their
                // state.
                if (ActiveProfile.bResetAllOptServices)
                {
                    if (UseInsuranceCBox.Enabled)
                        UseInsuranceCBox.Checked = false;

                    if (HoldForPickupCB.Enabled)
                        HoldForPickupCB.Checked = false;

                    if (SpecialContentsCB.Enabled)
                        SpecialContentsCB.Checked = false;

                    if (DHLHazMatCB.Enabled)
                        DHLHazMatCB.Checked = false;

                    if (CodCB.Enabled)
                        CodCB.Checked = false;

                    if (ReturnReceiptCB.Enabled)
                        ReturnReceiptCB.Checked = false;

                    if (RegisteredMailCB.Enabled)
                        RegisteredMailCB.Checked = false;

                    if (CertifiedMailCB.Enabled)
                        CertifiedMailCB.Checked = false;

                    if (SignatureRequiredCB.Enabled)
                        SignatureRequiredCB.Checked = false;

                    if (DeliverBy1030CB.Enabled)
                        DeliverBy1030CB.Checked = false;

                    if (SundayDeliveryCB.Enabled)
                        SundayDeliveryCB.Checked = false;

                    if (HolidayDeliveryCB.Enabled)
                        HolidayDeliveryCB.Checked = false;

                    if (RestrictedDeliveryCB.Enabled)
                        RestrictedDeliveryCB.Checked = false;

                    if (AdultSigReqCB.Enabled)
                        AdultSigReqCB.Checked = false;

                    if (AdultSigRestrictedDelCB.Enabled)
                        AdultSigRestrictedDelCB.Checked = false;

                    if (SpecialContentsCB.Enabled && ActiveProfile.SpecialContentType
                       == SpecialContentType.Erp.ToString())
                    {
                        SpecialContentsCB.Checked = false;
                    }

                    // If Insurance was the selected tracking option, it is replaced by Delivery
                    // Confirmation when that item exists in the list. Otherwise the selection is
                    // left as it is.
                    if (TrackingCB.SelectedItem != null)
                    {
                        ServiceOptionClass so = (ServiceOptionClass)TrackingCB.SelectedItem;

                        if (so.ServiceOption == ServiceOption.SO_Insurance)
                        {
                            foreach (ServiceOptionClass soc in TrackingCB.Items)
                            {
                                if (soc.ServiceOption == ServiceOption.SO_DeliveryConfirmation)
                                {
                                    TrackingCB.SelectedItem = soc;
                                    break;
                                }
                            }
                        }
                    }
                }
                else
                {
                    // Without a full reset, only insurance and COD are cleared, and each only when
                    // its own profile flag asks for it.
                    if (ActiveProfile.bResetInsuranceToNone)
                        UseInsuranceCBox.Checked = false;

                    if (ActiveProfile.bResetCod)
                        CodCB.Checked = false;
                }

                // Selecting the order number text lets the next typed or scanned order number
                // replace it directly.
                OrderNumberTB.SelectAll();
                OrderNumberTB.Focus();
            }

        }
        /// <summary>
        /// Paired print logic
        /// </summary>
        private void PrintLabelPlusReply()
        {
            // The scan-based return setting is captured first because the domestic branch may turn
            // it off for this run. Both exit paths of that branch restore it.
            tbClass.EventTrackTxt(null, "Paired Print", ActiveProfile.UseScanBasedReturnService ? "EPR" : "Prepaid");

            bool useScanBasedReturnService = ActiveProfile.UseScanBasedReturnService;

            // Returns without printing anything if the print button is disabled.
            if (!PrintButton.Enabled) return;
            MailClass mailClass = (MailClass)MailClassCB.SelectedItem;
            Country mailClassCountry = (Country)CountryCB.SelectedItem;

            // For international outbounds, only Canada and France get return handling. Every other
            // country prints just the outbound label at the end of this branch.
            if (mailClass.International)
            {
                if (mailClassCountry.CountryCode == "CA" || mailClassCountry.CountryCode == "FR")
                {
                    // The outbound label prints first; if it fails, nothing else happens. Because
                    // && binds tighter than ||, the test reads as (CA and Canada prepaid) or (FR
                    // and France prepaid). Each prepaid flag is compared to "TRUE" ignoring case.
                    if (!OrderLookupPrintLabel()) return;
                    if (mailClassCountry.CountryCode == "CA"
                        && ReturnLabelAccount.CanadaPostFeatures.ReturnLabels.Prepaid.ToUpper() == "TRUE"||
                        mailClassCountry.CountryCode == "FR"
                        && ReturnLabelAccount.FranceAscendiaFeatures.ReturnLabels.Prepaid.ToUpper() == "TRUE")
                    {
                         CreateInternationalReturnLabel(orderLookUpRecord, mailClassCountry.CountryCode);
                        return;
                    }

                    // Without the prepaid feature, Canada opens the sign-up page with the account
                    // placeholders filled in and the tracking parameter removed. France only shows
                    // a notice, and its OK/Cancel result is not used.
                    if(mailClassCountry.CountryCode == "CA")
                    {
                        if (DialogResult.OK
                      == MessageBox.Show("Before printing Canada Returns labels the feature must be activated"
                         + " for your account.  The sign-up page will be opened now.", AppTitle,
                         MessageBoxButtons.OKCancel, MessageBoxIcon.Information))
                    OpenWebPage(ServiceUrls.CanadaPostReturnLabelsUrl
                        .Replace("$AccountNumber", ReturnLabelAccount.AccountNumber)
                        .Replace("$Password", ReturnLabelAccount.WebPassword)
                        .Replace("&TrackingNumber=$TrackingNumber", String.Empty));
                    }
                    else if (mailClassCountry.CountryCode == "FR")
                    {
                        MessageBox.Show("Before printing France Return labels the feature must be activated" + " for your account.  For more information please contact Quatalix at support@shipping-support.example. Thanks for your interest.", AppTitle,
                         MessageBoxButtons.OKCancel, MessageBoxIcon.Information);
                    }
                   return;
                }

                OrderLookupPrintLabel();
            }
            else // Outbound is Domestic
            {
                // Applies when no auto-reply mail class is configured ("Empty") and the outbound
                // class cannot use scan-based returns. No aborts before anything prints. Yes
                // switches scan-based returns off for this run only.
                if (ActiveProfile.UseScanBasedReturnService && ReturnLabelAccount.ScanBasedReturnLabels
                    && ActiveProfile.AutoReplyLabelMailClass == "Empty"
                    && !mailClass.ScanBasedReturnServiceEligible)
                {
                    DialogResult dialogResult = MessageBox.Show(ReturnsBrandName + " labels are not available for " + new MailClass(orderLookUpRecord.MailClass.MailService).ToString() + Environment.NewLine + Environment.NewLine
                            + "Eligible mail classes are:" + Environment.NewLine + Environment.NewLine
                            + "•    Priority Mail (except Gift, Legal, Window, and Cardboard Flat Rate Envelope, Regional Rate Boxes, and Large Flat Rate Board Game Box)" + Environment.NewLine
                            + "•    Priority Mail Express (except Legal or Padded Flat Rate Envelope and Flat Rate Box)" + Environment.NewLine
                            + "•    First-Class Package (except retail Parcel)" + Environment.NewLine
                            + "•    Parcel Select Ground" + Environment.NewLine
                            + "•    Critical Mail" + Environment.NewLine
                            + Environment.NewLine
                            + "Would you like to continue generating a return shipment using pre-paid postage?",
                            AppTitle, MessageBoxButtons.YesNo, MessageBoxIcon.Information);
                    if (dialogResult == DialogResult.No)
                        return;
                    else
                        ActiveProfile.UseScanBasedReturnService = false;
                }
                // Clearing of the address and reference is suspended for the outbound print so
                // both remain on screen for the reply label. ReplyPostage false marks the first
                // label as the outbound.
                bool clearAddress = ActiveProfile.bClearAddress;
                ActiveProfile.bClearAddress = false;
                bool clearRef = ActiveProfile.bClearRefId;
                ActiveProfile.bClearRefId = false;
                orderLookUpRecord.ReplyPostage = false;


                // The outbound weight and tracking selections are captured so the form can be put
                // back after the reply prints.
                WeightClass weight = (WeightClass)WeightCB.SelectedItem;
                 ServiceOptionClass track = (ServiceOptionClass)TrackingCB.SelectedItem;

                // If the outbound fails, the three suspended profile flags are restored and no
                // reply is attempted.
                if (!OrderLookupPrintLabel())
                {
                    ActiveProfile.bClearAddress = clearAddress;
                    ActiveProfile.bClearRefId = clearRef;
                    ActiveProfile.UseScanBasedReturnService = useScanBasedReturnService;
                    return;
                }

                // Switches to the configured reply mail class by comparing each item's MailService
                // name with the profile string. A value containing "Empty" means none is set, and
                // no match leaves the current class.
                if (ActiveProfile.AutoReplyLabelMailClass.Length > 0
                    && ActiveProfile.AutoReplyLabelMailClass.IndexOf("Empty", 0) < 0)
                {
                    foreach (MailClass tmp in MailClassCB.Items)
                    {
                        if (tmp.MailService.ToString() == ActiveProfile.AutoReplyLabelMailClass)
                        {
                            MailClassCB.SelectedItem = tmp;
                            break;
                        }
                    }
                }

                // Tracking follows the same matching, but when nothing matches it falls back to
                // the first list item instead of keeping the outbound choice.
                if (ActiveProfile.AutoReplyLabelTracking.Length > 0
                    && ActiveProfile.AutoReplyLabelTracking.IndexOf("Empty", 0) < 0)
                {
                    bool foundIt = false;

                    foreach (ServiceOptionClass tmp in TrackingCB.Items)
                    {
                        if (tmp.ServiceOption.ToString() == ActiveProfile.AutoReplyLabelTracking)
                        {
                            foundIt = true;
                            TrackingCB.SelectedItem = tmp;
                            break;
                        }

                    }

                    if (!foundIt && TrackingCB.Items.Count > 0)
                    {
                        TrackingCB.SelectedIndex = 0;
                    }
                }

                bool scaleMode = WeightTabControl.SelectedTab == ScaleTabPage;

                // The reply weight is held in tenths of an ounce, e.g. 25 means 2.5 oz. Selecting
                // it from the weight list needs the list tab, so scale mode is left first and
                // restored after printing.
                if (ActiveProfile.AutoReplyLabelWeightTenths > 0)
                {
                    if (scaleMode)
                        WeightTabControl.SelectedTab = CBweightTabPage;

                    SelectWeightCBindex(ActiveProfile.AutoReplyLabelWeightTenths);
                }


                // The reply uses the profile's insurance choice; the outbound choice is restored
                // afterward.
                bool originalInsurance = UseInsuranceCBox.Checked;
                UseInsuranceCBox.Checked = ActiveProfile.AutoReplyLabelUseInsurance;

                if (ActiveProfile.AutoReplyLabelValue.Length > 0)
                    ValueTB.Text = ActiveProfile.AutoReplyLabelValue;


                // The "-R" suffix is appended for this serial number and stays in the order number
                // box after the method returns.
                if (SerialNumber == "535661")
                {
                    OrderNumberTB.Text = OrderNumberTB.Text + "-R";
                }


                // The clearing flags are restored before the reply prints, so any clearing happens
                // after the second label. The reply's success is not checked.
                orderLookUpRecord.ReplyPostage = true;
                ActiveProfile.bClearAddress = clearAddress;
                ActiveProfile.bClearRefId = clearRef;
                OrderLookupPrintLabel();

                orderLookUpRecord.ReplyPostage = false;


                if (scaleMode && ActiveProfile.AutoReplyLabelWeightTenths > 0)
                {
                    WeightTabControl.SelectedTab = ScaleTabPage;
                }

                // Casting to object makes each null test a plain reference check rather than a
                // call to any overloaded == operator. Items are matched by service value so the
                // equivalent list entry is reselected.
                if ((object)mailClass != null)
                {
                    foreach (MailClass tmp in MailClassCB.Items)
                    {
                        if (tmp.MailService == mailClass.MailService)
                        {
                            MailClassCB.SelectedItem = tmp;
                            break;
                        }
                    }
                }

                if ((object)track != null)
                {
                    foreach (ServiceOptionClass tmp in TrackingCB.Items)
                    {
                        if (tmp.ServiceOption == track.ServiceOption)
                        {
                            TrackingCB.SelectedItem = tmp;
                            break;
                        }
                    }
                }

                // The outbound weight is reselected by its tenths value.
                if ((object)weight != null)
                    SelectWeightCBindex(weight.OunceTenths);

                UseInsuranceCBox.Checked = originalInsurance;

                ActiveProfile.UseScanBasedReturnService = useScanBasedReturnService;
            }
        }

        /// <summary>
        /// Called to process a paired level return shipment (label + reply)
        /// when the outbound is International
        /// </summary>
        private void CreateInternationalReturnLabel( OrderRecord order, string countrycode)
        {
            #region Fill toAddress for Return label
            // The return label's To side copies the outbound order's address fields. The postal
            // code gains a hyphenated Plus4 only when one exists, e.g. "12345" and "6789" give
            // "12345-6789".
            InternationalReturnLabel.ToName = order.Name;
            InternationalReturnLabel.ToCompanyName = order.Company;
            InternationalReturnLabel.ToAddressLine1 = order.Address1;
            InternationalReturnLabel.ToAddressLine2 = order.Address2;
            InternationalReturnLabel.ToAddressLine3 = order.Address3;
            InternationalReturnLabel.ToAddressLine4 = order.Address4;
            InternationalReturnLabel.ToCity = order.City;
            InternationalReturnLabel.ToStateProvince = order.State;
            InternationalReturnLabel.ToPostalCode = order.PostalCode
                + (order.PostalCodePlus4.Length > 0 ? "-" + order.PostalCodePlus4 : String.Empty);
            InternationalReturnLabel.ToCountryCode = order.Country.CountryCode;
            InternationalReturnLabel.ToCountryName = order.Country.CountryName;
            InternationalReturnLabel.ToEmail = order.Email;
            InternationalReturnLabel.ToPhone = order.Phone;
            #endregion

            #region Fill fromAddress for return label
            // The From side comes from GetReturnLabelToAddress, with the country fixed to the
            // United States. Its Plus4 stays in a separate field.
            OrderRecord returnLabelToAddress = new OrderRecord();
            returnLabelToAddress = GetReturnLabelToAddress(order);
            InternationalReturnLabel.FromName = returnLabelToAddress.Name;
            InternationalReturnLabel.FromCompanyName = returnLabelToAddress.Company;
            InternationalReturnLabel.FromAddressLine1 = returnLabelToAddress.Address1;
            InternationalReturnLabel.FromAddressLine2 = returnLabelToAddress.Address2;
            InternationalReturnLabel.FromAddressLine3 = returnLabelToAddress.Address3;
            InternationalReturnLabel.FromAddressLine4 = returnLabelToAddress.Address4;
            InternationalReturnLabel.FromCity = returnLabelToAddress.City;
            InternationalReturnLabel.FromStateProvince = returnLabelToAddress.State;
            InternationalReturnLabel.FromPostalCode = returnLabelToAddress.PostalCode;
            InternationalReturnLabel.FromPostalCodePlus4 = returnLabelToAddress.PostalCodePlus4;
            InternationalReturnLabel.FromCountryCode = "US";
            InternationalReturnLabel.FromCountryName = "UNITED STATES";
            InternationalReturnLabel.FromEmail = returnLabelToAddress.Email;
            InternationalReturnLabel.FromPhone = returnLabelToAddress.Phone;
            #endregion

            #region Other fields
            // OrderLookupGetWeight runs before order.Weight is read, which presumably brings the
            // weight up to date. Tenths become whole units, e.g. 25 becomes 2.5M.
            OrderLookupGetWeight();
            InternationalReturnLabel.Weight = order.Weight.OunceTenths == 0
                ? 0M
                : (decimal)order.Weight.OunceTenths / 10M;

            InternationalReturnLabel.Length = order.PackageLength;
            InternationalReturnLabel.Width = order.PackageWidth;
            InternationalReturnLabel.Height = order.PackageHeight;

            Decimal itemValue = new decimal(0);
            try
            {
                // The declared value is parsed after "$" is removed, e.g. "$12.50" gives 12.50.
                // Text that cannot be parsed leaves 0, and a zero or negative value leaves
                // PackageValue untouched.
                itemValue = Convert.ToDecimal(ValueTB.Text.Replace("$", "").Trim());
            }
            catch { }

            if (itemValue > new decimal(0))
            {
                InternationalReturnLabel.PackageValue = itemValue;
            }

            // When parameterized queries are off, the reference is passed through
            // CleanSqlParameter first, and that changed value is written back onto the order.
            if (!ActiveProfile.bUseParameterizedQuery)
                order.ReferenceId = Utilities.CleanSqlParameter(order.ReferenceId);

            InternationalReturnLabel.ReferenceID = order.ReferenceId;

            // An empty reference falls back to the current local time in yyyyMMdd.HHmmssff form.
            if (InternationalReturnLabel.ReferenceID.Length == 0)
            {
                InternationalReturnLabel.ReferenceID = DateTime.Now.ToString("yyyyMMdd.HHmmssff");
            }

            // The previous result is cleared so the null check after creation reflects only this
            // attempt.
            InternationalReturnLabel.InternationalReturnLabel = null;
            // An order that carries a partner ID uses the partner ID of the return address record;
            // otherwise CheckPartnerId supplies one.
            if (order.PartnerId.Length > 0)
            {
                InternationalReturnLabel.PartnerID = returnLabelToAddress.PartnerId;
            }
            else
            {
                InternationalReturnLabel.PartnerID = CheckPartnerId();
            }

            InternationalReturnLabel.AccountNumber = ReturnLabelAccount.AccountNumber;
            InternationalReturnLabel.PassPhrase = ReturnLabelAccount.Password;
            InternationalReturnLabel.PostmarkDate = PostmarkDatePicker.Value;
            InternationalReturnLabel.Orderrecord = order;
           
            #endregion

            #region Create and print Shipment Label
            // Any creation error is shown in a detail dialog. The result then stays null, so the
            // PDF and save steps below are skipped.
            try
            {
                if (InternationalReturnLabel.ShowPrintDialog)
                {
                    InternationalReturnLabel.CreateShipmentLabelPdfWithDialog(this);
                }
                else
                {
                    InternationalReturnLabel.CreateShipmentLabelPdf();
                }
                
            }
            catch (Exception ex)
            {
                SLK.Utilities.DetailMessageBox detailMessage = new SLK.Utilities.DetailMessageBox("An error occurred while creating the return shipment label.", ex.Message, AppTitle);
                detailMessage.Owner = this;
                detailMessage.ShowDialog();
            }

            // The PDF is written with the Canada return directory and option for both Canada and
            // France labels, and it is named by tracking number.
            if (InternationalReturnLabel.InternationalReturnLabel != null)
            {
                GeneratePDFLabel(ActiveProfile.CanadaReturnPdfDirectory, InternationalReturnLabel.InternationalReturnLabel.TrackingNumber,
                    InternationalReturnLabel.InternationalReturnLabel.Base64LabelImage, ActiveProfile.CanadaReturnPdfOption, true);

                InternationalReturnLabel.SaveCustomsData();
                InternationalReturnLabel.SaveSettings();
            }
            #endregion
        }

        /// <summary>
        /// Called to save/write a PDF label for return shipments
        /// </summary>
        private void GeneratePDFLabel(string directory,  string fileName, string labelImage, string returnOption, bool isReturn)
        {
            // Convert.FromBase64String throws FormatException on malformed image text. The option
            // is matched against enum description strings. Automatic saving needs a non-empty
            // profile directory and an existing directory argument; otherwise, or for any
            // unmatched option, the save dialog is shown. Each branch deletes an existing file
            // before writing.
            byte[] data = Convert.FromBase64String(labelImage);
            string path;
            if (returnOption == Helper.GetEnumDescription(InternationalReturnsPdfOption.PdfAutomaticFile)
               && ActiveProfile.CanadaReturnPdfDirectory.Length > 0 && System.IO.Directory.Exists(directory))
            {
                    path = System.IO.Path.Combine(directory, fileName + ".pdf");

                    if (System.IO.File.Exists(path))
                        System.IO.File.Delete(path);

                    System.IO.File.WriteAllBytes(path, data);

            }
            else if (returnOption == Helper.GetEnumDescription(InternationalReturnsPdfOption.OpenPdf))
                {
                    // This branch names the file from the current return label's tracking number
                    // rather than the fileName argument. An empty directory means the temp folder,
                    // and Process.Start opens the PDF with its default handler.
                    path = System.IO.Path.Combine(directory.Length > 0 ? directory : System.IO.Path.GetTempPath(), InternationalReturnLabel.InternationalReturnLabel.TrackingNumber + ".pdf");

                    if (System.IO.File.Exists(path))
                        System.IO.File.Delete(path);

                    System.IO.File.WriteAllBytes(path, data);

                    Process.Start(path);
            }
            else
            {
                // The save dialog starts in the given directory, or on the desktop when none is
                // set.
                SaveFileDialog dialog = new SaveFileDialog();

                if (directory.Length > 0)
                    dialog.InitialDirectory = directory;
                else
                    dialog.InitialDirectory = System.Environment.GetFolderPath(System.Environment.SpecialFolder.Desktop);

                dialog.FileName = fileName + ".pdf";
                if (DialogResult.OK == dialog.ShowDialog())
                {
                    // For return labels, the chosen folder becomes the new default directory for
                    // later return PDFs.
                    if (isReturn == true)
                    {
                        ActiveProfile.CanadaReturnPdfDirectory = System.IO.Path.GetDirectoryName(dialog.FileName);
                    }

                    // Path.Combine with a single argument returns it unchanged, so the path is
                    // exactly the chosen file name.
                    path = System.IO.Path.Combine(dialog.FileName);
                        if (System.IO.File.Exists(path))
                            System.IO.File.Delete(path);
                        System.IO.File.WriteAllBytes(path, data);

                
                }


            }
        }

        /// <summary>
        /// Each edit first resets the status to Missing and assumes the United States with an empty
        /// country code. A country parsed from the address block switches the mail class list to
        /// international; otherwise it switches to domestic. Exceptions from parsing are swallowed
        /// so typing is never interrupted.
        /// </summary>
        private void AddressTB_TextChanged(object sender, System.EventArgs e)
        {
            orderLookUpRecord.StatusDaz = new ReadyStatusClass(ReadyStatus.Missing);
            AddressStatusLBL0.Text = Helper.GetEnumDescription(orderLookUpRecord.StatusDaz.Status);
            AddressStatusLBL1.Text = String.Empty;


            try
            {
                if (AddressTB.Text.Trim().Length > 0)
                {
                    orderLookUpRecord.Country = new Country("United States", "US");
                    orderLookUpRecord.CountryCode = String.Empty;

                    MailClass mailClass = (MailClass)MailClassCB.SelectedItem;
                    Country country = new Country();
                    country = ParseCountryFromAddressBlock(AddressTB.Text);
                    if (country.CountryCode.Length > 0)
                    {
                        orderLookUpRecord.Country = country;
                        orderLookUpRecord.CountryCode = country.CountryCode;
                        // The status here is still the Missing value set at the top of the method;
                        // only the country changed.
                        AddressStatusLBL0.Text = Helper.GetEnumDescription(orderLookUpRecord.StatusDaz.Status);

                        SetMailClassCbInternational();
                    }
                    else
                    {
                        orderLookUpRecord.StatusDaz = new ReadyStatusClass(ReadyStatus.Missing);

                        SetMailClassCbDomestic();
                    }
                }
            }
            catch
            {
            }

            // Text equal to the street caption is placeholder text, so it is shown in the grey
            // caption font.
            if (AddressTB.Text == addressStreetCaption)
            {
                AddressTB.Font = captionFont;
                AddressTB.ForeColor = Color.DarkGray;
            }
            else
            {
                AddressTB.Font = normalTextFont;
                AddressTB.ForeColor = SystemColors.WindowText;
            }

            // Weight and postage are refreshed on every edit, including edits the try block
            // aborted.
            OrderLookupGetWeight();
            UpdatePostageDisplay();
        }


        /// <summary>
        /// Shared handler for the address, city, state and ZIP boxes, told apart by comparing
        /// sender. The add-address button appears only for real street text.
        /// </summary>
        private void AddressTextBox_TextChanged(object sender, System.EventArgs e)
        {
            TextBox textBox = sender as TextBox;

            if (textBox == AddressTB)
            {
                btnAddAddress.Visible = textBox.Text.Trim().Length > 0
                    && textBox.Text != addressStreetCaption;
            }

            Country country = (Country)CountryCB.SelectedItem;

            // For non-US countries, the ZIP box's text is copied into the order's postal code
            // unless it is one of the two caption texts.
            if (country != null && country.CountryCode != "US" && textBox == this.ZipCodeTB
                && textBox.Text != this.addressZipCodeCaption && textBox.Text != this.addressPostalCodeCaption)
            {
                orderLookUpRecord.PostalCode = textBox.Text;
            }

            if (textBox.Text.Trim().Length > 0)
            {
                // Caption styling changes only while the box has non-blank text; a box cleared to
                // blanks keeps its last font and color.
                if ((textBox == AddressTB && textBox.Text == addressStreetCaption)
                    || (textBox == CityTB && textBox.Text == addressCityCaption)
                    || (textBox == StateTB && (textBox.Text == addressStateCaption || textBox.Text == addressProvinceCaption))
                    || (textBox == ZipCodeTB && (textBox.Text == addressPostalCodeCaption || textBox.Text == addressZipCodeCaption)))
                {
                    textBox.Font = captionFont;
                    textBox.ForeColor = Color.DarkGray;
                }
                else
                {
                    textBox.Font = normalTextFont;
                    textBox.ForeColor = SystemColors.WindowText;
                }
            }

            MailClass mailClass = null;
            if (this.MailClassCB.SelectedItem != null)
            {
                mailClass = (MailClass)MailClassCB.SelectedItem;
            }

            // For non-US addresses, the two Express international classes mark the address good
            // for international shipping before SetStatus recomputes it. US or unknown countries
            // always show Missing.
            if (orderLookUpRecord.Country.CountryCode.Length > 0
                && orderLookUpRecord.Country.CountryCode != "US")
            {
                if (mailClass != null)
                {
                    if (mailClass.MailService == MailService.CM_ExpressMailFlatRateEnvelope
                        || mailClass.MailService == MailService.CM_ExpressMailInternational)
                    {
                        orderLookUpRecord.StatusDaz = new ReadyStatusClass(ReadyStatus.GoodForInt);
                    }
                }

                orderLookUpRecord.SetStatus();
                AddressStatusLBL0.Text = Helper.GetEnumDescription(orderLookUpRecord.StatusDaz.Status);
            }
            else
            {
                orderLookUpRecord.StatusDaz = new ReadyStatusClass(ReadyStatus.Missing);
                AddressStatusLBL0.Text = Helper.GetEnumDescription(orderLookUpRecord.StatusDaz.Status);
                AddressStatusLBL1.Text = String.Empty;
            }

            if (textBox == AddressTB)
            {
                // The split on both newline characters with empty entries removed counts only
                // non-empty lines. Five or more show a vertical scrollbar.
                if (AddressTB.Text.Split(Environment.NewLine.ToCharArray(), StringSplitOptions.RemoveEmptyEntries).Length > 4)
                {
                    AddressTB.ScrollBars = ScrollBars.Vertical;
                }
                else
                {
                    AddressTB.ScrollBars = ScrollBars.None;
                }
            }

            // Delivery times are hidden for military addresses.
            MailClassCB.ShowDeliveryTime = !orderLookUpRecord.ApoFpo;

            UpdatePostageDisplay();
        }

        /// <summary>
        /// Lets the user pick one recipient from several matching rows. List entries are added one
        /// per row in order, so the dropdown index is also the row index.
        /// </summary>
        private DataTable MOM_Choose_Record(DataTable selectDataTable)
        {
            InputFormDropDown form = new InputFormDropDown();
            form.Owner = this;
            form.Text = "Please Choose a Recipient:";

            for (int x = 0; x < selectDataTable.Rows.Count; x++)
            {
                string name = selectDataTable.Rows[x]["sname"].ToString().Trim();
                string boxId = selectDataTable.Rows[x]["box_id"].ToString().Trim();
                string stat = selectDataTable.Rows[x]["usi_status"].ToString().ToUpper().Trim();
                // Single-letter status codes become readable text; any other code, including an
                // empty one, shows "?".
                if (stat == "R") { stat = "Ready for Shipping"; }
                else if (stat == "P") { stat = "Printed"; }
                else if (stat == "S") { stat = "Shipped"; }
                else if (stat == "V") { stat = "Voided"; }
                else { stat = "?"; }
                string shipDateStr = selectDataTable.Rows[x]["ship_date"].ToString().Trim();
                // Dates after 2000-01-01 are shown in short date form and earlier dates are
                // dropped. Text that cannot be parsed is shown as it was read.
                try
                {
                    DateTime tmpShipDateTime = Convert.ToDateTime(shipDateStr);
                    if (tmpShipDateTime > new DateTime(2000, 1, 1))
                    {
                        shipDateStr = tmpShipDateTime.ToString("d");
                    }
                    else
                    {
                        shipDateStr = "";
                    }
                }
                catch { }
                // Example entry: "Smith (Box ID: 42, Shipped, 3/4/2021)", with the date part left
                // out when empty.
                string listedItem = name + " (Box ID: " + boxId + ", " + stat;
                if (shipDateStr.Length > 0) { listedItem += ", " + shipDateStr; }
                listedItem += ")";
                form.DropDown1.Items.Add(listedItem);

            }

            if (form.DropDown1.Items.Count > 0)
            {
                form.DropDown1.SelectedIndex = 0;
            }

            if (DialogResult.OK == form.ShowDialog())
            {
                if (form.DropDown1.SelectedIndex >= 0)
                {
                    // Clone copies only the schema, so the returned table holds just the chosen
                    // row. The method returns null on cancel or when nothing is selected.
                    DataTable tmpDataTable = selectDataTable.Clone();
                    DataRow newRow = tmpDataTable.NewRow();
                    newRow.ItemArray = selectDataTable.Rows[form.DropDown1.SelectedIndex].ItemArray;

                    tmpDataTable.Rows.Add(newRow);

                    return (tmpDataTable);
                }
            }

            return (null);
        }
    }
}
