/*
 * Prints shipping labels for the rows selected in the orders grid, as one batch. Several
 * validation passes run first over the same sorted row list, and any of them can stop the run with
 * a message before anything prints. Canada and France return labels for reply shipments are then
 * printed up front. A final pass sorts ready records into print jobs, split by layout path,
 * partner id and a size limit. Each job goes to PrintElsOrderList in the ELS, Walmart and CNSBP
 * modes, and otherwise to PrintOrderList as a numbered XML file in a freshly cleared folder, with
 * PrintElsOrderList as the fallback. Auto postback or the XML hand-off follows.
 */
using System;
using System.IO;
using System.Drawing;
using System.Drawing.Imaging;
using System.Windows.Forms;
using System.Xml.Serialization;
using System.Collections.Generic;

using Xceed.Grid;
using Xceed.Grid.Collections;

using TalleRel.Common;
using TalleRel.AddressBook;
using TalleRel.Plugins.Interfaces;

namespace Quatalix.Galaxy
{
    public partial class Form1 : System.Windows.Forms.Form
    {
        /// <summary>
        /// Takes no arguments and returns nothing. Its input is the grid selection, the
        /// ReplyPostageChkB checkbox, ActiveProfile and AppMode. Its output is printed jobs,
        /// dialogs, and changes made in place to the selected OrderRecord objects.
        /// </summary>
        void BatchPrintLabels()
        {
            // Numbers the jobs and is incremented before each print call, so the first XML file is
            // "Print Job 1.xml". Reply labels also take a number, even in modes where no XML file
            // is written for them.
            int iJobs = 0;
            // Counts the records in the pending job. It is compared with maxSize at the split test
            // and reset to 1 whenever a new job starts with the current record.
            int iBatchCount = 0;
            // The default job size. It is recomputed from the selection count once validation is
            // done.
            int maxSize = 24;
            // Holds the result of the latest PrintElsOrderList call on the batch path. It stays
            // false when every job went through PrintOrderList successfully, which keeps the
            // GlobalPost popup at the end from showing.
            bool bDoneWithElsPrintQueue = false;

            // Batch printing runs only on NT-family Windows, or on Unix under Mono.
            if (System.Environment.OSVersion.Platform != PlatformID.Win32NT && System.Environment.OSVersion.Platform != PlatformID.Unix)
                return;

            // migrating users will not have stealth post on and if they check their quatalix rates hey will get caught off gaurd when the stealth post is applied and pay more.
            if(OutboundAccount.EMS_AccountMigrated  && StealthPostageCB.Enabled && !StealthPostageCB.Checked)
            {
                // force it to be checked
                StealthPostageCB.Checked = true; // this will trigger the apply changes
                // The checkbox has already been checked and applied by this point, so pressing
                // Cancel stops only this batch and leaves stealth postage on.
                if (DialogResult.OK != MessageBox.Show("Stealth Postage has been turned on for your account since it is required to receive Quatalix Rates.", AppTitle, MessageBoxButtons.OKCancel, MessageBoxIcon.Asterisk))
                {
                    return;
                }
            }

            // Clear output directory if it exists!
            string sOutputDir = Path.Combine(AppDataDirectory, "XML Files for Printing");
            // Deleting the whole folder means no job file from an earlier run is left beside the
            // newly numbered ones.
            if (Directory.Exists(sOutputDir) == true)
            {
                try
                {
                    // This is a recursive delete. Any exception, such as a file held open
                    // elsewhere, lands in the bare catch and ends the run before any label is
                    // printed.
                    Directory.Delete(sOutputDir, true);
                }
                catch
                {
                    MessageBox.Show("The output XML folder could not be cleared for the new print job.", AppTitle, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
            }
            // Runs in both cases, so the folder exists, empty, before the first PrintOrderList
            // call writes into it.
            Directory.CreateDirectory(sOutputDir);

            // Every pass below reuses this one sorted list, so validation and printing see the
            // rows in the same order, and print jobs follow the grid's current sort.
            ReadOnlyDataRowList alltherows = OrdersGrid.GetSortedDataRows(true);          
            foreach (DataRow ordershipment in alltherows)
            {
                // Unselected rows are skipped in each pass. Only selected rows are ever validated
                // or printed.
                if (ordershipment.IsSelected == false) continue;
                OrderRecord rec = (OrderRecord)ordershipment.SourceObject;
                // Matches First-Class Mail International or First-Class Package International
                // records that have exactly one customs content entry of type Documents and a
                // postmark on or after the constant's date. It matches only while the reminder has
                // not been dismissed.
                if ((rec.MailClass.MailService == MailService.FirstClassMailInternational || rec.MailClass.MailService == MailService.FirstClassPackageIntl) && rec.CustomsContentTypes.Count == 1 && rec.CustomsContentTypes[0].ContentType == CustomsContentTypeOption.Documents && rec.PostmarkDate >= Rates.RateDll.PostageRateJan2018 && !CheckReminder("FCI Docs Fraud Warning Dismissed"))
                {
                    ContentDocFraudWarningForm form = new ContentDocFraudWarningForm();
                    form.Owner = this;
                    // OK stores the reminder, so later batches skip this form. Any other result
                    // aborts the whole run.
                    if (DialogResult.OK == form.ShowDialog())
                    {
                        SaveReminder("FCI Docs Fraud Warning Dismissed", true);
                    }
                    else
                        return;
                    // The break shows the warning at most once per run, even when several selected
                    // records match.
                    break;
                }
            }
            // The second pass stops the whole batch on the first selected record carrying either
            // First-Class Mail International status, before anything prints.
            foreach (DataRow ordershipment in alltherows)
            {
                if (ordershipment.IsSelected == false) continue;

                OrderRecord rec = (OrderRecord)ordershipment.SourceObject;
                if (rec.StatusCustoms.Status == ReadyStatus.FirstClassMailIntlDocumentRequired)
                {
                    string s = "Due to a USPS rules change, First-Class Mail International Letters, Large Envelopes, and Flats can only be used to send documents." +
                        System.Environment.NewLine + System.Environment.NewLine + "Please use First-Class Package International Service to send items other than documents.";

                    // The button pressed is not read. The method returns after the message in both
                    // cases.
                    System.Windows.Forms.MessageBox.Show(s, "Contents Restriction", System.Windows.Forms.MessageBoxButtons.OKCancel, MessageBoxIcon.Asterisk);

                    return;
                }


                // The same pass catches the weight-restricted status in the same way.
                if (rec.StatusCustoms.Status == ReadyStatus.FirstClassMailIntlRestricted)
                {
                    string s = "When using First-Class Mail International Large Envelopes/Flats to send documents, weight cannot exceed 15.994 oz.";

                    MessageBox.Show(s, AppTitle, MessageBoxButtons.OKCancel, MessageBoxIcon.Asterisk);

                    return;
                }
            }


            // The third pass stops the batch for any Open and Distribute record whose address
            // fails IsOpenAndDistributeAddress, or that lacks enclosed values.
            foreach (DataRow ordershipment in alltherows)
            {
                if (ordershipment.IsSelected == false) continue;

                OrderRecord rec = (OrderRecord)ordershipment.SourceObject;
                if (rec.OpenAndDistribute)
                {
                    if (!rec.IsOpenAndDistributeAddress)
                    {
                        MessageBox.Show("The first line of an Open and Distribute address must start with \"SCF\", \"NDC\", \"ADC\", \"ASF\", or \"DDU\".", AppTitle, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        return;
                    }

                    // A None in either enclosed field is enough to block, even when the other
                    // field is set.
                    if (rec.MailClassEnclosed.MailClassEnclosed == OpenAndDistributeMailClassEnclosed.None || rec.MailpieceEnclosed.MailpieceEnclosed == OpenAndDistributeMailpieceEnclosed.None)
                    {
                        MessageBox.Show("Please select valid Mail Class Enclosed and Mailpiece Enclosed values for Open and Distribute shipments.", AppTitle, MessageBoxButtons.OKCancel, MessageBoxIcon.Asterisk);
                        return;
                    }
                }
            }

            // iSelectedCount, iReprints, listCountryCodes and orderListIntlReturns are all filled
            // by the fourth pass and read after it ends.
            int iSelectedCount = 0;
            int iReprints = 0;
            List<string> listCountryCodes = new List<string>();
            OrdersList orderListIntlReturns = new OrdersList();
            foreach (DataRow ordershipment in alltherows)
            {
                if (ordershipment.IsSelected == false) continue;

                // iSelectedCount is the number of selected orders. It later sets the batch size and
                // shows whether every order was an international return.
                iSelectedCount++;  //Counting records to print test pagers

                // The grid's Printed cell is cast straight to bool. The count of true values
                // decides whether the reprint prompt is offered later.
                if ((bool)ordershipment.Cells["Printed"].Value == true)
                {
                    iReprints++;
                }

                DataRow rowDataSelected = ordershipment;

                OrderRecord rec = (OrderRecord)rowDataSelected.SourceObject;

                // A linear scan keeps listCountryCodes free of duplicates in first-seen order. For
                // example, rows for US, CA, US leave [US, CA].
                bool sameCountryCode = false;
                foreach (string country in listCountryCodes)
                {
                    if (country == rec.Country.CountryCode)
                    {
                        sameCountryCode = true;
                        break;
                    }
                }
                if (!sameCountryCode)
                {
                    listCountryCodes.Add(rec.Country.CountryCode);
                }
                // Overwrites the reply flag on the record object itself from the checkbox. Every
                // later check reads this value, and the printing pass sets it again the same way.
                rec.ReplyPostage = ReplyPostageChkB.Checked;

                // catch to make sure only intl Up back open shipments are printed first
                if (rec.ReplyPostage && (rec.Country.CountryCode == "CA" || rec.Country.CountryCode == "FR"))
                {
                    // These Canada and France reply records are kept for the up-front loop that
                    // calls CreateInternationalReturnLabel.
                    orderListIntlReturns.Add(rec);
                }


                // remove apo fpo for any Returns
                if (rec.ReplyPostage && rec.ApoFpo)
                    rec.ApoFpo = false;

                // The return-label checks below apply to reply records. When the profile prints a
                // reply label after each outgoing label, they apply to every record.
                if (rec.ReplyPostage || ActiveProfile.bPrintLabelPlusReply)
                {
                    // ToUpper makes the compare ignore case. Any value other than "true" in any
                    // case counts as not prepaid and routes Canada returns to the sign-up form
                    // outside the CNSBP modes.
                    if(AppMode != "CNSBP" && AppMode != "CNSBPCAT" && rec.Country.CountryCode == "CA" && (ReturnLabelAccount.CanadaPostFeatures.ReturnLabels.Prepaid.ToUpper() != "TRUE"))
                    {
                        // The form is shown and the run then returns whatever the user picks. The
                        // IsBusy guard matters because BackgroundWorker.RunWorkerAsync throws
                        // InvalidOperationException when the worker is already running.
                        NewCanadaReturnFeaturesForm form = new NewCanadaReturnFeaturesForm(this);
                        form.ShowDialog();
                        SessionReminders.CanadaReturnsIntroDisplayed = true;
                        CanadaReturnsReminderDismissed = form.DoNotRemindMeAgain;
                        if (form.SignUpPageDisplayed == true && !AccountInfoWorker.IsBusy)
                        {
                            AccountInfoWorker.RunWorkerAsync();
                        }
                        return;
                    }


                    // Consolidator mail classes are refused return labels in every AppMode, before
                    // the mode-specific rules below.
                    if (rec.MailClass.ConsolidatorMailClass)
                    {
                        MessageBox.Show("Return labels are not available for " + rec.MailClass.ToString(), AppTitle, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        return;
                    }

                    // Eligibility depends on AppMode. The ELS and Walmart modes, the CNSBP modes
                    // and all other modes each have their own branch.
                    if (AppMode == "ELS" || AppMode == "Walmart")
                    {
                        // If SBR, check for mailclass eligibility
                        if (ActiveProfile.UseScanBasedReturnService && ReturnLabelAccount.ScanBasedReturnLabels)
                        {
                            // The empty then-branch is the passing case. Canada, or a
                            // scan-based-eligible class, without return receipt passes; everything
                            // else shows the eligible-class list and returns.
                            if ((rec.Country.CountryCode == "CA" || rec.MailClass.ScanBasedReturnServiceEligible) && rec.ReturnReceipt != true)
                            {
                            }
                            else
                            {
                                MessageBox.Show("Return labels are not available for international mail (except Canada) or shipments with Return ReceiptEligible mail classes are:" +
                                    System.Environment.NewLine + System.Environment.NewLine +
                                    "•    Priority Mail (except Gift, Legal, Window, and Cardboard Flat Rate Envelope, Regional Rate Boxes, and Large Flat Rate Board Game Box)" +
                                    System.Environment.NewLine +
                                    "•    First-Class Package (except retail Parcel)" +
                                    System.Environment.NewLine +
                                    "•    Parcel Select Ground" +
                                    System.Environment.NewLine +
                            "•    Critical Mail" + System.Environment.NewLine, AppTitle, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                                return;
                            }
                        }
                        else
                        {
                            // && binds tighter than ||, so this blocks international mail outside
                            // Canada, and any record with return receipt. For example, a Canada
                            // record with return receipt is blocked, while a domestic one without
                            // it passes.
                            if (rec.MailClass.International && rec.Country.CountryCode != "CA" || rec.ReturnReceipt == true)
                            {
                                MessageBox.Show("Return labels are not available for international mail (except Canada), Priority Mail Express, or with Return Receipt.", AppTitle, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                                return;
                            }
                        }
                    }
                    else if (AppMode == "CNSBP" || AppMode == "CNSBPCAT")
                    {
                        // If SBR, check for mailclass eligibility
                        if (rec.MailClass.ScanBasedReturnServiceEligible && rec.ReturnReceipt != true)
                        {
                        }
                        else
                        {
                            // In the CNSBP modes only scan-based-eligible classes without return
                            // receipt pass. Canada gets no exception here.
                            MessageBox.Show("Return labels are not available for international mail, Priority Mail Express, or with Return Receipt.", AppTitle, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                            return;
                        }
                    }
                    else
                    {
                        // All other modes block only international mail outside Canada.
                        if (rec.MailClass.International && rec.Country.CountryCode != "CA")
                        {
                            MessageBox.Show("Return labels are not available for international mail (except Canada).", AppTitle, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                            return;
                        }
                    }

                    // For the two consolidator First-Class services, insurance on the record
                    // blocks. For outgoing records whose auto reply uses mail class "Empty" with
                    // insurance, the auto reply blocks as well.
                    if (rec.MailClass.MailService == MailService.FcmConsolidatorFlatRateEnvelope || rec.MailClass.MailService == MailService.FcmConsolidatorLetter)
                    {
                        if (rec.Insurance == true)
                        {
                            MessageBox.Show("Critical Mail Return labels are not available with insurance.", AppTitle, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                            return;
                        }

                        if (rec.ReplyPostage == false && ActiveProfile.bPrintLabelPlusReply == true && ActiveProfile.AutoReplyLabelMailClass == "Empty" && ActiveProfile.AutoReplyLabelUseInsurance == true)
                        {
                            MessageBox.Show("The Critical Mail Return label which will be automatically printed after the outgoing label is not available with insurance." +
                                System.Environment.NewLine + System.Environment.NewLine +
                                "Automatic return labels can be turned off in Preferences.", AppTitle, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                            return;
                        }
                    }
                    else if (ActiveProfile.AutoReplyLabelMailClass == TalleRel.Common.MailService.FcmConsolidatorFlatRateEnvelope.ToString()
                        || ActiveProfile.AutoReplyLabelMailClass == TalleRel.Common.MailService.FcmConsolidatorLetter.ToString())
                    {
                        if (ActiveProfile.AutoReplyLabelUseInsurance == true)
                        {
                            MessageBox.Show("The Critical Mail Return label which will be automatically printed after the outgoing label is not available with insurance." +
                                System.Environment.NewLine + System.Environment.NewLine +
                                "Automatic return labels can be turned off in Preferences.", AppTitle, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                            return;
                        }
                    }

                    // The scan-based return checks below apply only when both the profile and the
                    // return account enable them.
                    if (ActiveProfile.UseScanBasedReturnService && ReturnLabelAccount.ScanBasedReturnLabels)
                    {
                        // Canada with prepaid returns asks once unless the reminder was dismissed.
                        // Yes continues with a prepaid label, and any other answer aborts the run.
                        if (rec.Country.CountryCode == "CA" && (ReturnLabelAccount.CanadaPostFeatures.ReturnLabels.Prepaid.ToUpper() == "TRUE"))
                        {
                            if (!(CheckReminder("Pay-on-Use Canada Returns")))
                            {
                                YesNoRemindMsgBox canadadialog = new YesNoRemindMsgBox(base.Icon,
                                    "Pay-on-Use Return labels are not available for Canada Returns." +
                                    System.Environment.NewLine + System.Environment.NewLine +
                                    "Would you like to continue creating a pre-paid return shipment label?",
                                    "Canada Returns",
                                    "Pay-on-Use Canada Returns");
                                canadadialog.Owner = this;
                                if (canadadialog.ShowDialog() != DialogResult.Yes)
                                {
                                    return;
                                }
                            }
                        }
                        else if (ActiveProfile.AutoReplyLabelMailClass == "Empty" && !(rec.MailClass.ScanBasedReturnServiceEligible))
                        {
                            MessageBox.Show(ReturnsBrandName + " labels are not available for " + new MailClass(rec.MailClass.MailService).ToString() + "." +
                                System.Environment.NewLine + System.Environment.NewLine +
                                "Eligible mail classes are:" +
                                System.Environment.NewLine + System.Environment.NewLine +
                                "•    Priority Mail (except Gift, Legal, Window, and Cardboard Flat Rate Envelope, Regional Rate Boxes, and Large Flat Rate Board Game Box)" +
                                System.Environment.NewLine +
                                "•    First-Class Package (except retail Parcel)" +
                                System.Environment.NewLine +
                                "•    Parcel Select Ground" +
                                System.Environment.NewLine +
                        "•    Critical Mail" + System.Environment.NewLine, AppTitle, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                            return;
                        }

                        // This reads as rec.Insurance || (bPrintLabelPlusReply &&
                        // AutoReplyLabelUseInsurance), so an outgoing label's own insurance also
                        // triggers the check.
                        if (rec.Insurance || ActiveProfile.bPrintLabelPlusReply && ActiveProfile.AutoReplyLabelUseInsurance)
                        {
                            // The compare is exact and case-sensitive against the two allowed
                            // InsuranceType strings.
                            if (ActiveProfile.InsuranceType != "Quatalix" && ActiveProfile.InsuranceType != "USPS")
                            {
                                MessageBox.Show("Only Quatalix or USPS insurance is allowed with " + ReturnsBrandName + " labels.", AppTitle, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                                return;
                            }
                        }
                        // Certified Mail, COD and Hold For Pickup count only when their Enabled
                        // flags are also set. Signature Required counts only when USPS insurance
                        // is not on and none of COD, hold for pickup or either adult signature is
                        // set.
                        if (rec.Tracking.ServiceOption == ServiceOption.SignatureRequired || rec.AdultSignatureRequired ||
                            rec.AdultSignatureRestrictedDelivery || (rec.CertifiedMail == true && rec.CertifiedMailEnabled == true) || 
                            (rec.Cod == true && rec.CodEnabled == true) || (rec.HoldForPickup == true && rec.HoldForPickupEnabled == true) 
                            || rec.HolidayDelivery == true || rec.OpenAndDistribute == true || rec.RegisteredMail == true || rec.RestrictedDelivery == true 
                            || rec.ReturnReceipt == true || rec.DeliverBy1030am || rec.SaturdayDelivery == true ||
                            ((rec.SignatureRequired == true) && (rec.Insurance == false || ActiveProfile.InsuranceType != "USPS") && (rec.Cod == false && rec.HoldForPickup == false && rec.AdultSignatureRequired == false && rec.AdultSignatureRestrictedDelivery == false))
                            || rec.SundayDelivery == true)
                        {
                            // Builds a ", "-separated list from every set option. Signature
                            // Required is listed whenever its flag is set, without the extra
                            // conditions used in the test above.
                            string s = "";
                            s += rec.Tracking.ServiceOption == ServiceOption.SignatureRequired ? "Signature Confirmation, " : "";
                            s += rec.AdultSignatureRequired == true ? "Adult Signature Required, " : "";
                            s += rec.AdultSignatureRestrictedDelivery == true ? "Adult Signature Restricted, " : "";
                            s += rec.CertifiedMail == true && rec.CertifiedMailEnabled ? "Certified Mail, " : "";
                            s += rec.Cod == true && rec.CodEnabled ? "COD, " : "";
                            s += rec.HoldForPickup == true && rec.HoldForPickupEnabled == true ? "Hold For Pickup, " : "";
                            s += rec.HolidayDelivery == true ? "Holiday Delivery, " : "";
                            s += rec.OpenAndDistribute == true ? "Open and Distribute, " : "";
                            s += rec.RegisteredMail == true ? "Registered Mail, " : "";
                            s += rec.RestrictedDelivery == true ? "Restricted Delivery, " : "";
                            s += rec.ReturnReceipt == true ? "Return Receipt, " : "";
                            s += rec.DeliverBy1030am ? "Deliver By 1030am, " : ""; 
                            s += rec.SaturdayDelivery == true ? "Saturday Delivery, " : "";
                            s += rec.SignatureRequired == true ? "Signature Required, " : "";
                            s += rec.SundayDelivery == true ? "Sunday Delivery, " : "";
                            // Trim drops the trailing space, and Trim(',') drops the comma. For
                            // example, "COD, Saturday Delivery, " becomes "COD, Saturday
                            // Delivery".
                            s = s.Trim().Trim(',');
                            MessageBox.Show("The selected optional services are not compatible with " + ReturnsBrandName + " labels." +
                                System.Environment.NewLine + System.Environment.NewLine +
                                "Services: " + s, AppTitle, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                            return;
                        }
                    }
                }
            }

            // Runs only when the checkbox is checked and CA is among the codes. A batch with
            // France returns but no Canada record skips this, and those France records print in
            // the main pass instead.
            if (ReplyPostageChkB.Checked && listCountryCodes.Contains("CA"))
            {
                // want to make sure the US record is existent
                if(listCountryCodes.Contains("US") && DialogResult.OK != MessageBox.Show(AppTitle + " will process the international return shipments first before printing the other labels.", AppTitle, MessageBoxButtons.OKCancel, MessageBoxIcon.Asterisk) )
                {
                    return;
                }
                // Each collected Canada or France return is printed here with its own country
                // code, before the reprint prompt and before the buttons are disabled.
                foreach(OrderRecord rec in orderListIntlReturns)
                {
                    CreateInternationalReturnLabel(rec, rec.Country.CountryCode);
                }
                // When every selected record was such a return, nothing is left to print. For
                // example, 3 selected Canada returns give Count 3 == 3. The buttons need no reset
                // because they have not been disabled yet.
                if (orderListIntlReturns.Count == iSelectedCount)
                {
                    return;
                }
            }

            bool isPrintingAgain = true;

            // Asks only when some selected row is already marked printed and the reminder is not
            // dismissed. Declining prints nothing from this pass.
            if (iReprints > 0 && !CheckReminder("Reprint batch records"))
            {
                YesNoRemindMsgBox reminddialog = new YesNoRemindMsgBox(base.Icon,
                    "Some of the selected records may have already been printed.  Continue printing?",
                   AppTitle,
                   "Reprint batch records");
                reminddialog.Owner = this;
                DialogResult answer = reminddialog.ShowDialog();
                if (answer != System.Windows.Forms.DialogResult.Yes)
                {
                    // The retrieve button goes back to bProAccountConfirmed rather than to true.
                    // Every later exit does the same.
                    BatchPrintRetrieveButton.Enabled = bProAccountConfirmed;
                    BatchPrintButton.Enabled = true;
                    return;
                } 
            }
            // The buttons are disabled so another batch can't be started while jobs are built.
            // Refresh repaints them before the long loop holds the UI thread.
            BatchPrintRetrieveButton.Enabled = false;
            BatchPrintButton.Enabled = false;

            this.Refresh();

            if (ActiveProfile.bLimitBatchPrintSize == false)
            {
                // With batch limiting off, every selected order can go into a single job, because
                // iBatchCount can never reach iSelectedCount before the list is flushed.
                maxSize = iSelectedCount;
            }
            else if (iSelectedCount > maxSize * 2)
            {
                // With the limit on and more than 48 records, the job size becomes half the count.
                // For example, 100 selected gives 50.
                maxSize = iSelectedCount / 2;
                // Rounds down to a multiple of 4. 50 becomes 48, and 300 selected gives 150, then
                // 148, then the cap of 120. With the limit on and 30 selected (not over 48),
                // maxSize stays 24, giving jobs of 24 and 6.
                maxSize -= maxSize % 4;
                if (maxSize > 120)
                    maxSize = 120;
            }



            // Holds the records of the job being built until a split condition or the end of the
            // loop flushes it.
            OrdersList ordListPrintJob = new OrdersList();
            // Every exit after this point calls OrdersGrid.EndInit before returning, including the
            // printer and dialog aborts, so the grid leaves its init state on all paths.
            OrdersGrid.BeginInit();

            bool bContainsDomesticCod = false;
            bool bB2BWarningShown = false;
            bool bContainsEPacket = false;
            bool displayGlobalPostMessage = false;
            bool bContainsQuatalixGlobal = false;
            Cursor.Current = Cursors.WaitCursor;
            foreach (Xceed.Grid.Row row in alltherows)
            {               
                // Group header rows carry no order, and skipping them makes the DataRow cast below
                // hold.
                if (row is Xceed.Grid.GroupManagerRow) continue;

                {                  
                    if (row.IsSelected == false) continue;

                    DataRow rowDataSelected = (DataRow)row;

                    OrderRecord rec = (OrderRecord)rowDataSelected.SourceObject;

                    rec.ReplyPostage = ReplyPostageChkB.Checked;
                    // Skips the Canada and France returns already printed up front. The test
                    // matches the same checkbox, CA-present and country conditions used to collect
                    // them.
                    if (rec.ReplyPostage && listCountryCodes.Contains("CA") && (rec.Country.CountryCode == "CA" || rec.Country.CountryCode == "FR")) continue;
                   
                    if(rec.MailClass.MailService == MailService.QuatalixGlobalPriorityCallTags || rec.MailClass.MailService == MailService.QuatalixGlobalReturnServices)
                    {
                        // For the Quatalix Global services, only ready records or the mailbox-fit
                        // status are accepted. Any other status stops the print loop for the
                        // remaining rows, but rows already queued are still flushed after the
                        // loop.
                        if(rec.Status != new ReadyStatusClass(ReadyStatus.ReadyForPostage) && rec.Status != new ReadyStatusClass(ReadyStatus.ZPSMailpieceWontFitInMailbox) )
                        {                            
                            MessageBox.Show("Order number " + rec.ReferenceId + " has status:" + System.Environment.NewLine +
                                            "\"" + rec.Status + "\"" + System.Environment.NewLine +
                                            "which must be corrected before printing.", AppTitle, MessageBoxButtons.OK, MessageBoxIcon.Error);
                            break;
                        }
                    }

                    // && binds before ||, so ReadyForPostageCrid is accepted only for outgoing
                    // labels, while the other listed statuses are accepted for both. A record with
                    // any other status is skipped without a message.
                    if (rec.Status == new ReadyStatusClass(ReadyStatus.ReadyForPostageCrid) && rec.ReplyPostage == false ||
                          rec.Status == new ReadyStatusClass(ReadyStatus.ReadyForPostage) ||
                          rec.Status == new ReadyStatusClass(ReadyStatus.ReadyForPostageWithWarning) ||
                          rec.Status == new ReadyStatusClass(ReadyStatus.ZPSMailpieceWontFitInMailbox) ||
                          rec.Status == new ReadyStatusClass(ReadyStatus.AddressHasBeenObjectNotified) ||
                          rec.Status == new ReadyStatusClass(ReadyStatus.AddressHasBeenObjectNotifiedCR) ||
                          rec.Status == new ReadyStatusClass(ReadyStatus.PMExpressInsuranceFeeNotSupported) ||
                          rec.Status == new ReadyStatusClass(ReadyStatus.ZPSPackageWontFitInMailbox) ||
                          // what address verification sets for a found address, or when it is bypassed
                          rec.Status == new ReadyStatusClass(ReadyStatus.Address_and_plus4) ||
                          rec.Status == new ReadyStatusClass(ReadyStatus.Address_verified_correct) ||
                          rec.Status == new ReadyStatusClass(ReadyStatus.GoodAddress) ||
                          rec.Status == new ReadyStatusClass(ReadyStatus.GoodForInt))
                    {
                        // Records with zero or negative FinalPostage are skipped silently unless
                        // their class is a consolidator class.
                        if (rec.FinalPostage > 0 || rec.MailClass.ConsolidatorMailClass)
                        {
                            if ((rec.Printed && isPrintingAgain != false) || (rec.Printed == false))
                            {
                                // These flags stay set once an order of that kind is seen. Later
                                // records in the same batch therefore repeat the printer check,
                                // but the B2B notice is guarded by bB2BWarningShown so it is shown
                                // at most once.
                                if (rec.Cod && !(rec.MailClass.International))
                                    bContainsDomesticCod = true;

                                if (rec.MailClass.MailService == MailService.CommercialEPacket)
                                    bContainsEPacket = true;

                                if (rec.MailClass.MailService == MailService.QuatalixGlobalPriorityCallTags || rec.MailClass.MailService == MailService.QuatalixGlobalReturnServices)
                                    bContainsQuatalixGlobal = true;

                                if (MailClass.IsGlobalPost(rec.MailClass.MailService))
                                    displayGlobalPostMessage = true;
                                
                                // Label-plus-reply mode prints outgoing US and Canada records one
                                // by one as single-record jobs, each followed by its reply label.
                                // Other countries fall through to normal batching.
                                if (ActiveProfile.bPrintLabelPlusReply)
                                {
                                    if ((rec.Country.CountryCode == "US" || rec.Country.CountryCode == "CA") && rec.ReplyPostage == false)
                                    {
                                        OrdersList ordListPlusReply = new OrdersList();
                                        ordListPlusReply.Add(rec);
                                        iJobs++;
                                        // In the listed modes this is the PrintElsOrderList
                                        // result. Otherwise it stays true when PrintOrderList
                                        // succeeds, or takes the fallback's result when it fails.
                                        bool bWasSuccessful = true;
                                        if (AppMode == "ELS" || AppMode == "Walmart" || AppMode == "CNSBP" || AppMode == "CNSBPCAT")
                                        {
                                            bWasSuccessful = PrintElsOrderList(ordListPlusReply, false);
                                        }
                                        else if (!PrintOrderList(ordListPlusReply, Path.Combine(sOutputDir, "Print Job " + iJobs.ToString() + ".xml")))
                                        {
                                            bWasSuccessful = PrintElsOrderList(ordListPlusReply, true);
                                        }
                                        // Clearing lets the same list carry the reply copy as the
                                        // next job.
                                        ordListPlusReply.Clear();

                                        if (bWasSuccessful)
                                        {
                                            // The reply label is a new OrderRecord filled by Copy
                                            // from the outgoing record.
                                            // CopyOrderRecordAsReplyLabel's return value then
                                            // replaces it.
                                            OrderRecord replyRec = new OrderRecord();
                                            replyRec.Copy(rec);
                                            replyRec = CopyOrderRecordAsReplyLabel(replyRec);

                                            ordListPlusReply.Add(replyRec);
                                            iJobs++;

                                            // A reply addressed to Canada or France goes to
                                            // CreateInternationalReturnLabel. The list is not
                                            // printed in that case, though iJobs was already
                                            // advanced.
                                            if (replyRec.Country.CountryCode == "CA" || replyRec.Country.CountryCode == "FR")
                                            {
                                                CreateInternationalReturnLabel(replyRec, replyRec.Country.CountryCode);
                                            }
                                            else if (AppMode == "ELS" || AppMode == "Walmart" || AppMode == "CNSBP" || AppMode == "CNSBP" || AppMode == "CNSBPCAT")
                                            {
                                                PrintElsOrderList(ordListPlusReply, false);
                                            }
                                            else if (!PrintOrderList(ordListPlusReply, Path.Combine(sOutputDir, "Print Job " + iJobs.ToString() + ".xml")))
                                            {
                                                PrintElsOrderList(ordListPlusReply, true);
                                            }
                                        }
                                        ordListPlusReply.Clear();

                                        // The record does not join the batch. The printer,
                                        // global-service, COD and ePacket checks below are also
                                        // not run for it.
                                        continue;
                                    }
                                }

                                // The global services and GlobalPost classes need the printer name
                                // in ActiveProfile.ElsPrinterName. With none set, the user must
                                // pick one or the run ends.
                                if (rec.MailClass.MailService == MailService.QuatalixGlobalPriorityCallTags || rec.MailClass.MailService == MailService.QuatalixGlobalReturnServices || MailClass.IsGlobalPost(rec.MailClass.MailService))
                                {
                                    if (ActiveProfile.ElsPrinterName.Trim().Length == 0)
                                    {
                                        if (DialogResult.OK == MessageBox.Show("Please select a printer for the shipping label.", AppTitle, MessageBoxButtons.OKCancel, MessageBoxIcon.Asterisk))
                                        {
                                            ElsPrinterForm els_printer_form = new ElsPrinterForm();
                                            els_printer_form.EGSPrinterSetup = true;
                                            els_printer_form.Icon = this.Icon;
                                            els_printer_form.Owner = this;
                                            DialogResult selected = els_printer_form.ShowDialog();
                                            // The name is read again after the dialog closes, so a
                                            // dialog that returns OK without a printer set still
                                            // aborts.
                                            if (selected != DialogResult.OK || ActiveProfile.ElsPrinterName.Trim().Length == 0)
                                            {
                                                // The abort path sends nothing pending in
                                                // ordListPrintJob. Jobs already flushed stay
                                                // printed.
                                                OrdersGrid.EndInit();
                                                BatchPrintRetrieveButton.Enabled = bProAccountConfirmed;
                                                BatchPrintButton.Enabled = true;
                                                return;
                                            }
                                        }
                                        else
                                        {
                                            OrdersGrid.EndInit();
                                            BatchPrintRetrieveButton.Enabled = bProAccountConfirmed;
                                            BatchPrintButton.Enabled = true;
                                            return;
                                        }
                                    }

                                    if ((rec.MailClass.MailService == MailService.QuatalixGlobalPriorityCallTags || rec.MailClass.MailService == MailService.QuatalixGlobalReturnServices))
                                    {
                                        // Display notification about B2B
                                        if (!(CheckReminder("ShowEGSWarningForB2B")))
                                        {
                                            // bB2BWarningShown limits the consumer-use dialog to
                                            // one per run, even across many global-service
                                            // records.
                                            if (bContainsQuatalixGlobal == true && bB2BWarningShown == false)
                                            {
                                                bB2BWarningShown = true;

                                                YesNoRemindMsgBox B2Bdialog = new YesNoRemindMsgBox(base.Icon,
                                                "You have at least one shipment using the Quatalix Global Service. Please make sure that this shipment is being sent to a consumer and not to a business. This service does not allow B2B shipments or any goods sent to an individual for resale. It is strictly reserved for B2C shipments to individuals for personal use." +
                                                System.Environment.NewLine + System.Environment.NewLine +
                                                    "Do you agree that this shipment is going to a consumer?",
                                                    AppTitle,
                                                    "ShowEGSWarningForB2B");

                                                // Any answer but Yes aborts the remaining batch.
                                                if (DialogResult.Yes != B2Bdialog.ShowDialog())
                                                {
                                                    OrdersGrid.EndInit();
                                                    BatchPrintRetrieveButton.Enabled = bProAccountConfirmed;
                                                    BatchPrintButton.Enabled = true;
                                                    return;
                                                }
                                            }
                                        }
                                    }
                                }

                                // Once set, bContainsDomesticCod stays true, so the printer check
                                // and COD reminder repeat for each later record until a printer is
                                // set or the reminder is dismissed.
                                if (bContainsDomesticCod == true)
                                {
                                    if (ActiveProfile.ElsPrinterName.Trim().Length == 0)
                                    {
                                        if (DialogResult.OK == MessageBox.Show("Please select a printer for the shipping label and COD forms.", AppTitle, MessageBoxButtons.OKCancel, MessageBoxIcon.Asterisk))
                                        {
                                            ElsPrinterForm els_printer_form = new ElsPrinterForm();
                                            els_printer_form.Icon = this.Icon;
                                            els_printer_form.Owner = this;
                                            DialogResult selected = els_printer_form.ShowDialog();
                                            if (selected != DialogResult.OK || ActiveProfile.ElsPrinterName.Trim().Length == 0)
                                            {
                                                OrdersGrid.EndInit();
                                                BatchPrintRetrieveButton.Enabled = bProAccountConfirmed;
                                                BatchPrintButton.Enabled = true;
                                                return;
                                            }
                                        }
                                        else
                                        {
                                            OrdersGrid.EndInit();
                                            BatchPrintRetrieveButton.Enabled =bProAccountConfirmed;
                                            BatchPrintButton.Enabled = true;
                                            return;
                                        }
                                    }

                                    // The reminder shows only when DoNotUseCODIntegratedForms is
                                    // true. Only No aborts; any other result continues printing.
                                    if (!(CheckReminder("COD")) && DoNotUseCODIntegratedForms)
                                    {
                                        YesNoRemindMsgBox reminddialog2 = new YesNoRemindMsgBox(base.Icon,
                                        "COD mail must be presented to a retail employee at a post office or a rural carrier and Form 3816 MUST be attached to the package." +
                                        System.Environment.NewLine + System.Environment.NewLine +
                                        "Would you like to continue printing this label with COD?",
                                        AppTitle,
                                        "COD");
                                        reminddialog2.Owner = this;
                                        if (reminddialog2.ShowDialog() == DialogResult.No)
                                        {
                                            OrdersGrid.EndInit();
                                            BatchPrintRetrieveButton.Enabled = bProAccountConfirmed;
                                            BatchPrintButton.Enabled = true;
                                            return;
                                        }
                                    }
                                }

                                // Commercial ePacket needs the same printer name, with the same
                                // OK-then-recheck and abort handling.
                                if (bContainsEPacket== true)
                                {
                                    if (ActiveProfile.ElsPrinterName.Trim().Length == 0)
                                    {
                                        if (DialogResult.OK == MessageBox.Show("Please select a printer for the Commercial ePacket shipping label.", AppTitle, MessageBoxButtons.OKCancel, MessageBoxIcon.Asterisk))
                                        {
                                            ElsPrinterForm els_printer_form = new ElsPrinterForm();
                                            els_printer_form.Icon = this.Icon;
                                            els_printer_form.Owner = this;
                                            DialogResult selected = els_printer_form.ShowDialog();
                                            if (selected != DialogResult.OK || ActiveProfile.ElsPrinterName.Trim().Length == 0)
                                            {
                                                OrdersGrid.EndInit();
                                                BatchPrintRetrieveButton.Enabled = bProAccountConfirmed;
                                                BatchPrintButton.Enabled = true;
                                                return;
                                            }
                                        }
                                        else
                                        {
                                            OrdersGrid.EndInit();
                                            BatchPrintRetrieveButton.Enabled = bProAccountConfirmed;
                                            BatchPrintButton.Enabled = true;
                                            return;
                                        }
                                    }
                                }
                                
                                

                                // With one grid row selected, the record is printed at once as its
                                // own job. The list is cleared, so the final flush finds nothing.
                                if (OrdersGrid.SelectedRows.Count == 1)
                                {
                                    ordListPrintJob.Add(rec);
                                    iJobs++;
                                    if (AppMode == "ELS" || AppMode == "Walmart" || AppMode == "CNSBP" || AppMode == "CNSBPCAT")
                                    {
                                        bDoneWithElsPrintQueue = PrintElsOrderList(ordListPrintJob, false);
                                    }
                                    else if (!PrintOrderList(ordListPrintJob, Path.Combine(sOutputDir, "Print Job " + iJobs.ToString() + ".xml")))
                                    {
                                        bDoneWithElsPrintQueue = PrintElsOrderList(ordListPrintJob, true);
                                    }
                                    ordListPrintJob.Clear();
                                }
                                else if (ordListPrintJob.Count > 0)
                                {
                                    // A job is split when the layout path or partner id differs
                                    // from the last queued record, or when the size limit is
                                    // reached. With maxSize 24, records 1 to 24 raise iBatchCount
                                    // to 24, and the 25th flushes those 24 and starts a new job.
                                    if (rec.DAZzleLayoutPath != ordListPrintJob[ordListPrintJob.Count - 1].DAZzleLayoutPath || rec.PartnerId != ordListPrintJob[ordListPrintJob.Count - 1].PartnerId || iBatchCount >= maxSize)
                                    {
                                        iJobs++;
                                        if (AppMode == "ELS" || AppMode == "Walmart" || AppMode == "CNSBP" || AppMode == "CNSBPCAT")
                                        {
                                            bDoneWithElsPrintQueue = PrintElsOrderList(ordListPrintJob, false);
                                        }
                                        else if (!PrintOrderList(ordListPrintJob, Path.Combine(sOutputDir, "Print Job " + iJobs.ToString() + ".xml")))
                                        {
                                            bDoneWithElsPrintQueue = PrintElsOrderList(ordListPrintJob, true);
                                        }
                                        ordListPrintJob.Clear();
                                        // A 250 ms pause separates consecutive job submissions.
                                        Wait(250);
                                        // Set to 1, not 0, because the current record is the first
                                        // member of the new job.
                                        iBatchCount = 1;
                                        ordListPrintJob.Add(rec);
                                    }
                                    else
                                    {
                                        iBatchCount++;
                                        ordListPrintJob.Add(rec);
                                    }
                                }
                                else
                                {
                                    // The first record of the first job lands here, taking
                                    // iBatchCount from 0 to 1.
                                    iBatchCount++;
                                    ordListPrintJob.Add(rec);
                                }
                            }
                        }
                    }
                }
            }
            
            // Ends grid init before the last flush. It also runs when the global-service status
            // check broke out of the loop early.
            OrdersGrid.EndInit();
            // Sends the last partial job, including any records queued before a status break.
            if (ordListPrintJob.Count > 0)
            {
                iJobs++;
                if (AppMode == "ELS" || AppMode == "Walmart" || AppMode == "CNSBP" || AppMode == "CNSBPCAT")
                {
                    bDoneWithElsPrintQueue = PrintElsOrderList(ordListPrintJob, false);
                }
                else if (!PrintOrderList(ordListPrintJob, Path.Combine(sOutputDir, "Print Job " + iJobs.ToString() + ".xml")))
                {
                    bDoneWithElsPrintQueue = PrintElsOrderList(ordListPrintJob, true);
                }

                // In that mode a short Wait(100) follows the last job before the post-print steps.
                if (UsingDazzleMode())
                    Wait(100);
            }

            // The GlobalPost info popup needs a GlobalPost record to have been queued and the last
            // PrintElsOrderList call to have returned true. Its reminder can suppress it.
            if (displayGlobalPostMessage == true && bDoneWithElsPrintQueue == true)
            {
                if (!(CheckReminder("GlobalPost Info")))
                {
                    GlobalPostInfoPopup passportPopup = new GlobalPostInfoPopup(base.Icon, "GlobalPost Info");
                    passportPopup.ShowDialog();
                }
            }
            // The listed modes run postback. All other modes hand off the XML job files in one
            // call instead.
            if (AppMode == "ELS" || AppMode == "CNSBP" || AppMode == "CNSBPCAT" || AppMode == "Walmart")
            {
                if (ActiveProfilePostBackOptions.bAutoPostBack == true)
                {
                    // With no postback plugin and no DSN, the map wizard runs first. Postback then
                    // happens only if the wizard left a non-empty DSN.
                    if (ActiveProfile.PostBackShipmentDataPlugin == null && ActiveProfile.PostBackDSN.Length == 0)
                    {
                        RunPostBackMapWizard();

                        if (ActiveProfile.PostBackDSN.Length > 0)
                        {
                            Cursor.Current = Cursors.WaitCursor;
                            Postback.DoAutoPostback();
                            Cursor.Current = Cursors.Default;
                        }
                    }
                    else
                    {
                        Cursor.Current = Cursors.WaitCursor;
                        Postback.DoAutoPostback();
                        Cursor.Current = Cursors.Default;                       
                    }
                }
            }
            else
            {
                // Runs after every job file for this batch has been written to the output folder.
                SendXmlFilesToDAZzle();
            }

            // The normal exit restores both buttons the same way the early aborts do.
            BatchPrintRetrieveButton.Enabled = bProAccountConfirmed;
            BatchPrintButton.Enabled = true;
        }
    }
}
