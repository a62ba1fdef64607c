using System;
using System.Data;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using SLK.Utilities;
using TalleRel.Common;
using System.Diagnostics;
using Quatalix.Rates;
using Xceed.Grid;

namespace Quatalix.Galaxy
{
    public partial class Form1 : System.Windows.Forms.Form
    {
        #region New Events
        /// <summary>
        /// Runs when the weight label text changes and may reselect the mail class in MailClassCB
        /// based on the weight and the four switch flags of ActiveProfile.
        /// </summary>
        private void PoundsLabel_TextChanged(object sender, EventArgs e)
        {
            // When none of the four switch flags is set, the class is left alone and only the
            // display refresh at the end runs.
            if (Form1.ActiveProfile.bSwitchPriorityToFirst || Form1.ActiveProfile.bSwitchFirstToPriority || Form1.ActiveProfile.bSwitchFirstToMedia || Form1.ActiveProfile.bSwitchMediaToFirst)
            {
                // This is the selection on entry. Every rule below tests this value, even after an
                // earlier rule has already set MailClassCB.SelectedItem.
                MailClass mailClass = (MailClass)MailClassCB.SelectedItem;

                int podPounds = 0;

                try
                {
                    // If the text does not parse, the value stays 0, so a blank pounds or ounces
                    // label counts as zero.
                    podPounds = Convert.ToInt32(this.PoundsLabel2.Text);
                }
                catch { }

                double podOunces = 0;

                try
                {
                    podOunces = Convert.ToDouble(this.OuncesLabel2.Text);
                }
                catch { }

                // The total is in ounces. For example, 1 pound and 2.5 ounces gives 1 * 16 + 2.5 =
                // 18.5, and 0 pounds with 12 ounces gives 12.
                double weight = podPounds * 16 + podOunces;

                if (ActiveProfile.bSwitchFirstToPriority)
                {
                    if (mailClass.MailService == MailService.First || mailClass.MailService == MailService.FirstClass || mailClass.MailService == MailService.FirstClassMail || mailClass.MailService == MailService.FirstClassMailInternational || mailClass.MailService == MailService.FirstClassInternational || mailClass.MailService == MailService.FirstClassPackageInternationalService || mailClass.MailService == MailService.GlobalMailBusinessFlatRate || mailClass.MailService == MailService.GlobalMailBusinessRate || mailClass.MailService == MailService.GlobalMailBusinessPrepaid || mailClass.MailService == MailService.GlobalMailBusinessMeteredRate || mailClass.MailService == MailService.GlobalMailContractDirectSacksRate || mailClass.MailService == MailService.GlobalMailContractDistributionNetworkRate || mailClass.MailService == MailService.GlobalMailContractHubNetworkRate)
                    {
                        // Only weights strictly above 13 ounces switch. A 14-ounce first-class or
                        // global piece moves to the first PriorityMail entry in
                        // DomesticMailClasses, while exactly 13.0 stays where it is.
                        if (weight > 13.0)
                        {
                            foreach (MailClass mc in DomesticMailClasses)
                            {
                                if (mc.MailService == MailService.PriorityMail)
                                {
                                    MailClassCB.SelectedItem = mc;
                                    break;
                                }
                            }
                        }
                    }
                }

                // Fires only for Priority Mail at or below 13 ounces, which is the weight computed
                // above.
                if (ActiveProfile.bSwitchPriorityToFirst && mailClass.MailService == MailService.PriorityMail && weight <= 13.0)
                {
                    // Takes the first DomesticMailClasses entry whose service is First. If none
                    // exists, the selection does not change.
                    foreach (MailClass mc in DomesticMailClasses)
                    {
                        if (mc.MailService == MailService.First)
                        {
                            MailClassCB.SelectedItem = mc;
                            break;
                        }
                    }
                }

                // Applies only to ParcelPost. The target class comes from the profile string
                // SwitchMediaToFirstClass, compared with the enum name, and values other than
                // PriorityMail or Express do nothing.
                if (ActiveProfile.bSwitchMediaToFirst && mailClass.MailService == MailService.ParcelPost)
                {
                    if (ActiveProfile.SwitchMediaToFirstClass == MailService.PriorityMail.ToString())
                    {
                        foreach (MailClass mc in DomesticMailClasses)
                        {
                            if (mc.MailService == MailService.PriorityMail)
                            {
                                // Switches only when the target is cheaper than the current class.
                                // The loop stops at the first matching entry whether or not it was
                                // cheaper, so later entries of the same service are never
                                // compared.
                                if (mc.PostageRate < mailClass.PostageRate)
                                    MailClassCB.SelectedItem = mc;
                                break;
                            }
                        }
                    }
                    else if (ActiveProfile.SwitchMediaToFirstClass == MailService.Express.ToString())
                    {
                        foreach (MailClass mc in DomesticMailClasses)
                        {
                            if (mc.MailService == MailService.Express)
                            {
                                if (mc.PostageRate < mailClass.PostageRate)
                                    MailClassCB.SelectedItem = mc;
                                break;
                            }
                        }
                    }
                }

                // The current class's enum name must equal the profile string
                // SwitchFirstClassToMedia. As above, only the first ParcelPost entry is
                // considered, and it is chosen only if its PostageRate is lower.
                if (ActiveProfile.bSwitchFirstToMedia && mailClass.MailService.ToString() == ActiveProfile.SwitchFirstClassToMedia)
                {
                    foreach (MailClass mc in DomesticMailClasses)
                    {
                        if (mc.MailService == MailService.ParcelPost)
                        {
                            if (mc.PostageRate < mailClass.PostageRate)
                                MailClassCB.SelectedItem = mc;
                            break;
                        }
                    }
                }
            }

            // Runs whether or not any switch happened, so the postage always reflects the new
            // weight.
            UpdatePostageDisplay();
            // Shows the lookup record's status as the description text of its enum value.
            AddressStatusLBL0.Text = Helper.GetEnumDescription(orderLookUpRecord.Status.Status);
        }

        /// <summary>
        /// Keeps OversizeCB and BalloonCB from both being checked. Checking Oversize while Balloon
        /// is checked sets Balloon to false, which raises BalloonCB_CheckedChanged; that handler
        /// then sets Oversize to !false = true, which changes nothing, and the display is refreshed
        /// by both handlers.
        /// </summary>
        private void OversizeCB_CheckedChanged(object sender, EventArgs e)
        {
            if (OversizeCB.Enabled && BalloonCB.Enabled && BalloonCB.Checked)
            {
                BalloonCB.Checked = !OversizeCB.Checked;
            }
            UpdatePostageDisplay();
        }

        private void ReturnReceiptCB_CheckedChanged(object sender, EventArgs e)
        {
            // The record flag is true only when the box is both enabled and checked. The service
            // matrix copies below take Checked alone, even when the box is disabled.
            orderLookUpRecord.ReturnReceipt = (ReturnReceiptCB.Enabled && ReturnReceiptCB.Checked) ? true : false;
            MailClass mc = (MailClass)this.MailClassCB.SelectedItem;
            // When the selected class has no service matrix, only the record flag and the
            // signature rule below apply.
            if (mc.MailClassServiceMatrix != null)
            {
                mc.MailClassServiceMatrix.ReturnReceipt = ReturnReceiptCB.Checked;

                // Updates both the combo item's matrix and the record's mail-class matrix, because
                // the two need not be the same object. The option controls are then re-enabled or
                // disabled to match.
                orderLookUpRecord.MailClass.MailClassServiceMatrix.ReturnReceipt = ReturnReceiptCB.Checked;
                EnableDisableServiceOptionControls();
            }

            if (ReturnReceiptCB.Checked)
            {
                // For these EMI and return classes, checking Return Receipt also enables and
                // checks SignatureRequiredCB. Unchecking Return Receipt leaves the signature box
                // as it is.
                if (mc.MailService == MailService.EMI || mc.MailService == MailService.EMIMail || mc.MailService == MailService.Priority_Returns || mc.MailService == MailService.EMI_Return || mc.MailService == MailService.PriorityMailReturnService)
                {
                    SignatureRequiredCB.Enabled = true;
                    SignatureRequiredCB.Checked = true;
                }
            }

            UpdatePostageDisplay();
        }

        /// <summary>
        /// A new insurance choice can change which other service options are allowed, so the
        /// controls are updated before the postage.
        /// </summary>
        private void InsuranceCB2_SelectedIndexChanged(object sender, EventArgs e)
        {
            EnableDisableServiceOptionControls();
            UpdatePostageDisplay();
        }

        // DAZZLE
        private void menuItem28_Click(object sender, EventArgs e)
        {
            try
            {
                // Build the full path to the file we want to launch.
                Process dazzleLaunchExe = new Process();
                // Builds the executable path from DAZzleExeDirectory. A missing directory or file
                // surfaces as an exception from Start.
                dazzleLaunchExe.StartInfo.FileName = System.IO.Path.Combine(DAZzleExeDirectory, "dazzle.exe");
                dazzleLaunchExe.Start();
            }
            catch (Exception exc)
            {
                // The detail box gets the full exception text, including the stack trace, under a
                // short headline.
                DetailMessageBox dmb = new DetailMessageBox("Error launching DAZzle!", exc.ToString(), Form1.AppTitle);
                dmb.Owner = this;
                dmb.ShowDialog();
            }
        }

        // keyData is "an integer that represents the key that was pressed combined with modifier flags (like SHIFT, CTRL, or ALT)".
        private void Form1_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            // These shortcuts work only on the order-lookup tab. On the batch tab, Ctrl+A is the
            // only shortcut handled here.
            if (MainTabControl.SelectedTab == tabOrderLookupPage)
            {
                // Ctrl+P always prints. F2 through F8 print only when the profile's
                // bPrintWhenF2F8keysPressed is set, and neither works while PrintButton is
                // disabled.
                if (PrintButton.Enabled && ((e.KeyData == (Keys.P | Keys.Control)) || (ActiveProfile.bPrintWhenF2F8keysPressed && (e.KeyData == Keys.F2 || e.KeyData == Keys.F3 || e.KeyData == Keys.F4 || e.KeyData == Keys.F5 || e.KeyData == Keys.F6 || e.KeyData == Keys.F7 || e.KeyData == Keys.F8))))
                {
                    if (PrintButton.Enabled)
                    {
                        PrintButton.PerformClick();
                        return;
                    }
                } // end if
                // Alt+O selects the whole order number so typing replaces it.
                if (e.KeyData == (Keys.O | Keys.Alt))
                {
                    OrderNumberTB.SelectAll();
                    OrderNumberTB.Focus();
                    return;
                }
                else if (e.KeyData == (Keys.M | Keys.Alt))
                {
                    MailClassCB.Focus();
                    return;
                }
                else if (e.KeyData == (Keys.W | Keys.Alt))
                {
                    // Switches to the combo-based weight tab first so that WeightCB is visible
                    // when it takes focus.
                    WeightTabControl.SelectedTab = CBweightTabPage;
                    WeightCB.SelectAll();
                    WeightCB.Focus();
                    return;
                }
                else if (e.KeyData == (Keys.D | Keys.Alt))
                {
                    PackageSizeCB.Focus();
                    // Alt+D focuses the package-size list and opens its drop-down.
                    PackageSizeCB.DroppedDown = true;
                    return;
                }
                else if (e.KeyData == (Keys.Q | Keys.Control))
                {
                    // Ctrl+Q closes the form through the normal Close path.
                    Close();
                    return;
                }
            }
            else if (MainTabControl.SelectedTab == tabBatchPrintPage && (e.KeyData == (Keys.A | Keys.Control)))
            {
                // Ctrl+A marks every data row in OrdersGrid as selected.
                foreach (Xceed.Grid.DataRow row in OrdersGrid.DataRows)
                {
                    row.IsSelected = true;
                }
            }
        }

        /// <summary>
        /// Print menu command. It clicks whichever print button belongs to the active tab, and only
        /// when that button is enabled.
        /// </summary>
        private void menuItem8_Click(object sender, EventArgs e)
        {
            if (MainTabControl.SelectedTab == tabOrderLookupPage)
            {
                if (PrintButton.Enabled)
                {
                    PrintButton.PerformClick();
                    // After a lookup print, the order number is selected and focused so the next
                    // order can be typed straight away.
                    OrderNumberTB.SelectAll();
                    OrderNumberTB.Focus();
                    return;
                }
            }
            else if (MainTabControl.SelectedTab == tabBatchPrintPage)
            {
                if (BatchPrintButton.Enabled)
                {
                    BatchPrintButton.PerformClick();
                }
            }
        }

        /// <summary>
        /// Mirror of OversizeCB_CheckedChanged. Checking Balloon clears Oversize when both are
        /// enabled.
        /// </summary>
        private void BalloonCB_CheckedChanged(object sender, EventArgs e)
        {
            if (OversizeCB.Enabled && BalloonCB.Enabled && OversizeCB.Checked)
            {
                OversizeCB.Checked = !BalloonCB.Checked;
            }
            UpdatePostageDisplay();
        }

        private void menuItem1_Click(object sender, EventArgs e)
        {

        }

        private void groupBox4_Enter(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Applies a new postmark date. It can switch the rate set used by RateDll, and it then
        /// propagates the date and rebuilds the weight list for the selected class.
        /// </summary>
        private void PostmarkDatePicker_ValueChanged(object sender, EventArgs e)
        {
            // The rate-set switch is attempted only when UspsRate is already positive.
            if (UspsRate > 0)
            {
                int x = 18;
                // x is 18 for dates before the threshold held by RateDll and 25 on or after it.
                if (PostmarkDatePicker.Value >= RateDll.PostageRateJune2019)
                {
                    x = 25;
                }

                // The flag is true whenever the new value is 18 or the old UspsRate is 18. For
                // example, going from 25 to 18 or from 18 to 25 both set it.
                bool wasUsingJan16Rates = (x == 18 || UspsRate == 18);

                // RateDll is reloaded only when the value actually changes, so picking another
                // date on the same side of the threshold skips the reload.
                if (x != UspsRate)
                {
                    UspsRate = x;

                    // The date is passed to RateDll as a MM/dd/yyyy string.
                    string pmd = PostmarkDatePicker.Value.ToString("MM/dd/yyyy");
                    RateDll.SetRateVersion2015(pmd);
                    if (wasUsingJan16Rates)
                        DiscontinuedMailClassAvailability(PostmarkDatePicker.Value);
                }
            }
            // sets the postmark date on the order record and the outbound account
            orderLookUpRecord.PostmarkDate = PostmarkDatePicker.Value;
            // The outbound account gets the same date, so record and account stay in step.
            OutboundAccount.PostmarkDate = PostmarkDatePicker.Value;

            // Option availability can depend on the date, so the controls are re-evaluated before
            // the postage is redrawn.
            EnableDisableServiceOptionControls();
            UpdatePostageDisplay();

            // add it to the orders
            foreach (OrderRecord orderRec in Orders)
            {
                orderRec.PostmarkDate = PostmarkDatePicker.Value;
            }

            // Every mail class in the combo gets the date, not just the selected one.
            foreach (MailClass mClass in MailClassCB.Items)
            {
                mClass.PostmarkDate = PostmarkDatePicker.Value;
            }

            // With no mail class selected, the weight list is left unchanged.
            MailClass mclass = (MailClass)this.MailClassCB.SelectedItem;
            if (mclass != null)
            {
                bUpdatingPostage = true;
                // bUpdatingPostage is true only while the weight list is cleared, refilled and
                // reselected.
                WeightCB.Items.Clear();

                foreach (WeightClass myWeight in mclass.Weights)
                {
                    // Adds new WeightClass objects built from each weight's OunceTenths and
                    // DisplayText, rather than the class's own instances.
                    WeightCB.Items.Add(new WeightClass(myWeight.OunceTenths, myWeight.DisplayText));
                }
               
                // Reselects the entry matching the lookup record's weight, so the user's weight
                // survives the rebuild.
                this.SelectWeightCBindex(orderLookUpRecord.Weight.OunceTenths);
                bUpdatingPostage = false;
            }
        }

        /// <summary>
        /// Rebuilds the mail-class list for the current country after a rate-set change, restores
        /// the previous selections by value, stamps the postmark date on every grid order, and
        /// warns once if any selection or order uses one of the listed discontinued classes.
        /// </summary>
        private void DiscontinuedMailClassAvailability(DateTime postmarkdate)
        {
            bool FoundMailClassPriorityMailCriticalItem = false;
            MailClass myMailClass = null;
            // Captures the current selections before the data source is replaced. When nothing is
            // selected, FirstClassLetter is used as a placeholder so the comparisons below have a
            // value.
            if (this.MailClassCB.SelectedItem != null)
            {
                myMailClass = (MailClass)this.MailClassCB.SelectedItem;
            }
            else
            {
                myMailClass = new MailClass(MailService.FirstClassLetter);
            }

            // The current selection counts as affected if it is one of these six services.
            if (myMailClass.MailService == MailService.CriticalMail ||
                myMailClass.MailService == MailService.PriorityMailRegionalFlatRateBoxC ||
                myMailClass.MailService == MailService.GlobalMailContractHubNetworkRate ||
                myMailClass.MailService == MailService.PriorityMailReturnService ||
                myMailClass.MailService == MailService.EMIMailFlatRate ||
                myMailClass.MailService == MailService.ExpressMailFlatRateBox)
            {
                FoundMailClassPriorityMailCriticalItem = true;
            }

            ServiceOptionClass myTracking = null;
            if (this.TrackingCB.SelectedItem != null)
            {
                myTracking = (ServiceOptionClass)this.TrackingCB.SelectedItem;
            }
            else
            {
                // Placeholder used when no tracking option is selected, so the reselect loop below
                // has something to compare.
                myTracking = new ServiceOptionClass(ServiceOption.Insurance);
            }

            WeightClass myWeight = null;
            if (this.WeightCB.SelectedItem != null)
            {
                myWeight = (WeightClass)this.WeightCB.SelectedItem;
            }
            else
            {
                // Placeholder weight of 0 with empty text when nothing is selected.
                myWeight = new WeightClass(0, "");
            }

            Country myCountry;
            if (CountryCB.SelectedItem != null)
            {
                myCountry = (Country)this.CountryCB.SelectedItem;
            }
            else
            {
                // With no country selected, the code proceeds as a domestic shipment.
                myCountry = new Country("UNITED STATES", "US");
            }

            // Refreshes the mail-class collections for the country before one of them is bound to
            // the combo.
            AddItemsToMailclassCollections(myCountry);

            // Domestic versus international is decided by the country name string alone.
            if (myCountry.CountryName == "UNITED STATES")
            {
                // The consolidator list is used only when the account has consolidator info and
                // the profile is in consolidator label mode. Otherwise the regular domestic list
                // is bound.
                if (OutboundAccount.DomesticConsolidatorInfo != null && ActiveProfile.bConsolidatorLabelMode == true)
                {
                    this.MailClassCB.DataSource = DomesticConsolidatorMailClasses;
                }
                else
                {
                    this.MailClassCB.DataSource = DomesticMailClasses;
                }
            }
            else
            {
                if (OutboundAccount.InternationalConsolidatorInfo != null && ActiveProfile.bConsolidatorLabelMode == true)
                {
                    this.MailClassCB.DataSource = InternationalConsolidatorMailClasses;
                }
                else
                {
                    this.MailClassCB.DataSource = InternationalMailClasses;
                }
            }

            // Reselects by MailService rather than by reference, because after rebinding the combo
            // may hold different MailClass objects. If no entry matches, the combo keeps the item
            // chosen by the binding.
            foreach (MailClass mc in this.MailClassCB.Items)
            {
                if (myMailClass.MailService == mc.MailService)
                {
                    this.MailClassCB.SelectedItem = mc;
                    break;
                }
            }

            // The tracking choice is restored by ServiceOption value in the same way.
            foreach (ServiceOptionClass so in this.TrackingCB.Items)
            {
                if (myTracking.ServiceOption == so.ServiceOption)
                {
                    this.TrackingCB.SelectedItem = so;
                    break;
                }
            }

            // The weight is restored by its OunceTenths value.
            this.SelectWeightCBindex(myWeight.OunceTenths);

            // Grid orders are checked only when the batch grid has rows.
            if (OrdersGrid.DataRows.Count > 0)
            {
                // we are looking at the orders grid, lets update values,
                  Xceed.Grid.Collections.ReadOnlyDataRowList sortedOrderRows = this.OrdersGrid.GetSortedDataRows(true);

                  foreach (Xceed.Grid.DataRow orderRow in sortedOrderRows)
                  {
                      // EndEdit commits any pending cell edit so that SourceObject reflects what
                      // the user typed.
                      orderRow.EndEdit();
                      OrderRecord orderRec = (OrderRecord)orderRow.SourceObject;
                      if (orderRec.MailClass.MailService == MailService.CriticalMail ||
                          orderRec.MailClass.MailService == MailService.PriorityMailRegionalFlatRateBoxC ||
                          orderRec.MailClass.MailService == MailService.GlobalMailContractHubNetworkRate ||
                          orderRec.MailClass.MailService == MailService.ExpressMailFlatRateBox ||
                          orderRec.MailClass.MailService == MailService.PriorityMailReturnService ||
                          orderRec.MailClass.MailService == MailService.EMIMailFlatRate)
                      {
                          // Any single grid order in a listed class is enough to trigger the
                          // warning.
                          FoundMailClassPriorityMailCriticalItem = true;
                      }

                    // Every row gets the new postmark date, whatever its class.
                    orderRec.PostmarkDate = postmarkdate;
                }
            }

            // One message is shown, however many selections or orders were affected.
            if (FoundMailClassPriorityMailCriticalItem)
            {
                MessageBox.Show("Effective Jan. 17, 2016 the USPS will discontinue Critical Mail, Priority Mail Regional Rate Box C, and Express Mail Flat Rate Box. Please select another package type.", AppTitle, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
        }

        #endregion 
        /// <summary>
        /// Lets through only digits, the period, backspace (8) and delete (127). Setting Handled
        /// drops every other key.
        /// </summary>
        private void PoundsCB_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
            string validChars = "1234567890." + (char)127 + (char)8;
            if (validChars.IndexOf(e.KeyChar) == -1)
                e.Handled = true;
        }

        /// <summary>
        /// Same filter as the pounds box.
        /// </summary>
        private void OuncesCB_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
            string validChars = "1234567890." + (char)127 + (char)8;
            if (validChars.IndexOf(e.KeyChar) == -1)
                e.Handled = true;
        }

        /// <summary>
        /// Test-print command. It prints through the normal button with the test flag forced on for
        /// that one click.
        /// </summary>
        private void menuItem7_Click_1(object sender, EventArgs e)
        {
            if (MainTabControl.SelectedTab == tabOrderLookupPage)
            {
                if (PrintButton.Enabled)
                {
                    // THIS WILL MAKE EASIER TO TEST THE USER USER INTERFACE AS WE DO NOT HAVE TO ACCESS THE API
                    bool bSaveSetting = ActiveProfile.bTestPrint;

                    // PerformClick runs the button's Click handler before returning, so the saved
                    // setting is restored after the print path has read the forced value.
                    ActiveProfile.bTestPrint = true;
                    PrintButton.PerformClick();
                    ActiveProfile.bTestPrint = bSaveSetting;
                }
            }
            else if (MainTabControl.SelectedTab == tabBatchPrintPage)
            {
                if (BatchPrintButton.Enabled)
                {
                    // THIS WILL MAKE EASIER TO TEST THE USER USER INTERFACE AS WE DO NOT HAVE TO ACCESS THE API
                    bool bSaveSetting = TestPrintChkB.Checked;

                    // On the batch tab, the test state travels through TestPrintChkB instead of
                    // the profile flag.
                    TestPrintChkB.Checked = true;
                    BatchPrintButton.PerformClick();
                    TestPrintChkB.Checked = bSaveSetting;
                }
            }
        }


        /// <summary>
        /// Opens the batch print window, or brings the existing one forward and restores it if it
        /// is minimized, so only one is created while bShippingListFormOpen is set.
        /// </summary>
        private void menuItem16_Click_1(object sender, EventArgs e)
        {
            // The wait cursor covers the time it takes to build the new form.
            Cursor.Current = Cursors.WaitCursor;

            if (bShippingListFormOpen)
            {
                batchPrintForm.Focus();
                if (batchPrintForm.WindowState == FormWindowState.Minimized)
                    batchPrintForm.WindowState = FormWindowState.Normal;
            }
            else
            {
                batchPrintForm = new BatchPrintForm(this);
                batchPrintForm.Show();
            }
        }

        /// <summary>
        /// Return-label command. It checks account setup and eligibility for the current mode, then
        /// prints with ReplyPostage set, or in the Canada and France case hands off to
        /// CreateInternationalReturnLabel.
        /// </summary>
        private void menuItem17_Click(object sender, EventArgs e)
        {
            if (MainTabControl.SelectedTab == tabOrderLookupPage)
            {
                if (PrintButton.Enabled)
                {
                    // The destination comes from CountryCB; this path expects a selected country.
                    Country myDestination = (Country)CountryCB.SelectedItem;

                    // add a check to check if it is international
                    if (AppMode != "CNSBP" && AppMode != "CNSBPCAT")
                    {
                        // Outside the CNSBP modes, Canada and France get their own return flow and
                        // never reach the generic print path below.
                        if (myDestination.CountryCode == "CA" || myDestination.CountryCode == "FR")
                        {
                            if (myDestination.CountryCode == "CA")
                            {
                                // The Prepaid flag is a string compared case-insensitively with
                                // "TRUE". If it is not enabled, the user sees the Canada returns
                                // intro and the command ends without a label.
                                if (ReturnLabelAccount.CanadaPostFeatures.ReturnLabels.Prepaid.ToUpper() != "TRUE")
                                {
                                    NewCanadaReturnFeaturesForm dlg = new NewCanadaReturnFeaturesForm(this);
                                    dlg.ShowDialog();

                                    // Records that the intro was shown this session and whether
                                    // the user asked not to be reminded.
                                    SessionReminders.CanadaReturnsIntroDisplayed = true;
                                    CanadaReturnsReminderDismissed = dlg.DoNotRemindMeAgain;
                                    if (dlg.SignUpPageDisplayed)
                                    {
                                        // If the sign-up page was shown, account info is refreshed
                                        // in the background, unless a refresh is already running.
                                        if (!AccountInfoWorker.IsBusy)
                                            AccountInfoWorker.RunWorkerAsync();
                                    }
                                    return;
                                }

                                // When pay-on-use returns are active and this reminder has not
                                // been dismissed, the user must confirm with Yes to continue with
                                // a prepaid label. Any other answer ends the command.
                                if (ActiveProfile.UseScanBasedReturnService && ReturnLabelAccount.ScanBasedReturnLabels && CheckReminder("Pay-on-Use Canada Returns") == false)
                                {
                                    YesNoRemindMsgBox ynrmb = new YesNoRemindMsgBox(this.Icon, "Pay-on-Use Return labels are not available for Canada Returns." + System.Environment.NewLine + System.Environment.NewLine +
                                        "Would you like to continue creating a pre-paid return shipment label?", "Canada Returns", "Pay-on-Use Canada Returns");
                                    ynrmb.Owner = this;

                                    if (ynrmb.ShowDialog() != DialogResult.Yes)
                                    {
                                        return;
                                    }
                                }
                            }
                            else if (myDestination.CountryCode == "FR")
                            {
                                // Same Prepaid string check for France. Without it, an information
                                // message is shown and nothing is printed.
                                if (ReturnLabelAccount.FranceAscendiaFeatures.ReturnLabels.Prepaid.ToUpper() != "TRUE")
                                {
                                    System.Windows.Forms.MessageBox.Show("For more information about France Returns, please contact Quatalix at support@postage-help.example. Thanks for your interest.", "France Returns", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                                    return;
                                }

                                if (ActiveProfile.UseScanBasedReturnService && ReturnLabelAccount.ScanBasedReturnLabels && CheckReminder("Pay-on-Use France Returns") == false)
                                {
                                    YesNoRemindMsgBox ynrmb = new YesNoRemindMsgBox(this.Icon, "Pay-on-Use Return labels are not available for France Returns." + System.Environment.NewLine + System.Environment.NewLine +
                                        "Would you like to continue creating a pre-paid return shipment label?", "France Returns", "Pay-on-Use France Returns");
                                    ynrmb.Owner = this;

                                    if (ynrmb.ShowDialog() != DialogResult.Yes)
                                    {
                                        return;
                                    }
                                }
                            }

                            // A new record replaces the previous lookup record, so every field
                            // below comes from the form as it stands.
                            orderLookUpRecord = new OrderRecord();
                            orderLookUpRecord.PostmarkDate = PostmarkDatePicker.Value;

                            // With parameterized queries, the raw order number is kept. Otherwise
                            // it is cleaned by CleanSqlParameter and written back so the box shows
                            // what will be used.
                            if (ActiveProfile.bUseParameterizedQuery == true)
                            {
                                orderLookUpRecord.ReferenceId = this.OrderNumberTB.Text;
                            }
                            else
                            {
                                orderLookUpRecord.ReferenceId = Utilities.CleanSqlParameter(OrderNumberTB.Text);
                                OrderNumberTB.Text = orderLookUpRecord.ReferenceId;
                            }

                            // Placeholder caption text counts as empty input.
                            string lines = this.AddressTB.Text == addressStreetCaption ? string.Empty : this.AddressTB.Text.Trim();
                            string[] aryAddress = lines.Split(System.Environment.NewLine.ToCharArray(), StringSplitOptions.RemoveEmptyEntries);

                            if (aryAddress.Length > 0)
                                orderLookUpRecord.Name = aryAddress[0].Trim();
                            if (aryAddress.Length > 1)
                                orderLookUpRecord.Address1 = aryAddress[1].Trim();
                            if (aryAddress.Length > 2)
                                orderLookUpRecord.Address2 = aryAddress[2].Trim();
                            if (aryAddress.Length > 3)
                                orderLookUpRecord.Address3 = aryAddress[3].Trim();
                            if (aryAddress.Length > 4)
                                orderLookUpRecord.Address4 = aryAddress[4].Trim();
                            if (aryAddress.Length > 5)
                                orderLookUpRecord.Address5 = aryAddress[5].Trim();

                            orderLookUpRecord.City = this.CityTB.Text == addressCityCaption ? string.Empty : this.CityTB.Text.Trim();
                            // The state box can hold either the postal-code or the province
                            // caption as placeholder, and both count as empty.
                            orderLookUpRecord.State = (this.StateTB.Text == addressPostalCodeCaption || this.StateTB.Text == addressProvinceCaption) ? string.Empty : this.StateTB.Text.Trim();
                            orderLookUpRecord.PostalCode = this.ZipCodeTB.Text == addressPostalCodeCaption ? string.Empty : this.ZipCodeTB.Text.Trim();

                            orderLookUpRecord.Country = (Country)CountryCB.SelectedItem;
                            orderLookUpRecord.Email = this.EmailTB.Text;
                            // Periods are removed before CleanNumberString is applied to the phone
                            // text.
                            orderLookUpRecord.Phone = Utilities.CleanNumberString(this.PhoneTB.Text.Replace(".", string.Empty));

                            orderLookUpRecord.MailClass = (MailClass)this.MailClassCB.SelectedItem;
                            // OrderLookupGetWeight fills the record's weight from the weight
                            // controls.
                            OrderLookupGetWeight();

                            try
                            {
                                // A dimension or value that fails to parse leaves the record's
                                // default in place without telling the user.
                                orderLookUpRecord.PackageHeight = Convert.ToDecimal(this.MailpieceHeightTB.Text);
                            }
                            catch { }

                            try
                            {
                                orderLookUpRecord.PackageLength = Convert.ToDecimal(this.MailpieceLengthTB.Text);
                            }
                            catch { }

                            try
                            {
                                orderLookUpRecord.PackageWidth = Convert.ToDecimal(this.MailpieceWidthTB.Text);
                            }
                            catch { }

                            try
                            {
                                orderLookUpRecord.Value = Convert.ToDecimal(Utilities.CleanNumberString(this.ValueTB.Text));
                            }
                            catch { }

                            orderLookUpRecord.RubberStamp1 = this.RubberStamp1TB.Text.Trim();
                            orderLookUpRecord.RubberStamp2 = this.RubberStamp2TB.Text.Trim();
                            orderLookUpRecord.RubberStamp3 = this.RubberStamp3TB.Text.Trim();

                            // The return here keeps the Canada and France flow from also running
                            // the generic print below.
                            this.CreateInternationalReturnLabel(orderLookUpRecord, myDestination.CountryCode);
                            return;
                        }
                    }

                    // The CNSBP modes need a returns permit. When it is missing, the user can
                    // enter it in the account dialog or cancel.
                    if (AppMode == "CNSBP" || AppMode == "CNSBPCAT")
                    {
                        if (OutboundAccount.CpmsReturnsPermit.Length == 0)
                        {
                            if (MessageBox.Show("Please enter your Returns Permit Number on the Account Setup dialog.", AppTitle, MessageBoxButtons.OKCancel, MessageBoxIcon.Asterisk) == DialogResult.Cancel)
                            {
                                return;
                            }

                            CpmsAccountForm dlg = new CpmsAccountForm();
                            dlg.Owner = this;
                            // Continues only if the dialog returns OK and the profile now holds a
                            // permit. Otherwise the command ends.
                            if (DialogResult.OK == dlg.ShowDialog() && ActiveProfile.CpmsAcctReturnsPermit.Length > 0)
                            {
                                // An empty or Production environment gets fresh service URLs for
                                // the matching CNSBP server. Any other named environment is loaded
                                // by name.
                                if (ActiveProfile.ServerEnvironment.Length == 0 || ActiveProfile.ServerEnvironment == "Production")
                                {
                                    ServiceUrls = new TalleRel.Common.ServiceUrlsClass();
                                    ServiceUrls.AppVersion = AppVersion;
                                    ActiveProfile.ServerEnvironment = ServiceUrls.EnvironmentName;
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

                                // The permit is copied to both the outbound and return accounts,
                                // then the profile is saved so it persists.
                                OutboundAccount.CpmsReturnsPermit = ActiveProfile.CpmsAcctReturnsPermit;
                                ReturnLabelAccount.CpmsReturnsPermit = ActiveProfile.CpmsAcctReturnsPermit;
                                SaveGalaxyProfile();
                            }
                            else
                                return;
                            // A final guard in case the permit is still empty after setup.
                            if (OutboundAccount.CpmsReturnsPermit.Length == 0)
                                return;
                        }
                    }

                    // Eligibility differs by mode. In ELS and Jalvavia, international mail other
                    // than Canada and France, or mail with Return Receipt, is refused only when
                    // scan-based returns are not in use.
                    if ((AppMode == "ELS" || AppMode == "Jalvavia"))
                    {
                        if (!ActiveProfile.UseScanBasedReturnService || !ReturnLabelAccount.ScanBasedReturnLabels)
                        {
                            // make an exception for Canada and France
                            if ((orderLookUpRecord.MailClass.International && (orderLookUpRecord.Country.CountryCode != "CA" && orderLookUpRecord.Country.CountryCode != "FR")) || orderLookUpRecord.ReturnReceipt)
                            {
                                MessageBox.Show("Return labels are not available for international mail (except Canada and France), or with Return Receipt.", AppTitle, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                                return;
                            }
                        }
                    }
                    else if (AppMode == "CNSBP" || AppMode == "CNSBPCAT")
                    {
                        // The CNSBP modes require a class marked ScanBasedReturnServiceEligible
                        // and no Return Receipt.
                        if (!orderLookUpRecord.MailClass.ScanBasedReturnServiceEligible || orderLookUpRecord.ReturnReceipt)
                        {
                            MessageBox.Show("Return labels are not available for international mail, or with Return Receipt.", AppTitle, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                            return;
                        }
                    }
                    else
                    {
                        // In all other modes, only international mail outside Canada and France is
                        // refused. Return Receipt is allowed.
                        if (orderLookUpRecord.MailClass.International && (orderLookUpRecord.Country.CountryCode != "CA" && orderLookUpRecord.Country.CountryCode != "FR"))
                        {
                            // make an exception for Canada and France
                            MessageBox.Show("Return labels are not available for international mail (except Canada and France).", AppTitle, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                            return;
                        }
                    }

                    // ReplyPostage is true only for the duration of the print click and is reset
                    // afterwards.
                    orderLookUpRecord.ReplyPostage = true;
                    PrintButton.PerformClick();
                    orderLookUpRecord.ReplyPostage = false;
                }
            }
            else if (MainTabControl.SelectedTab == tabBatchPrintPage)
            {
                if (BatchPrintButton.Enabled)
                {
                    // On the batch tab, the return request travels through ReplyPostageChkB, which
                    // is restored after the click.
                    bool bSaveSetting = ReplyPostageChkB.Checked;

                    ReplyPostageChkB.Checked = true;
                    BatchPrintButton.PerformClick();
                    ReplyPostageChkB.Checked = bSaveSetting;
                }
            }
        }

        /// <summary>
        /// Keeps both stealth boxes in step and refreshes the insurance choices, which can depend
        /// on the stealth setting.
        /// </summary>
        private void StealthPostageCB_CheckedChanged(object sender, EventArgs e)
        {
            if (StealthPostageCB.Enabled)
            {
                // StealthSelected records the user's choice only while the box is enabled, so
                // programmatic changes made while it is disabled do not overwrite it.
                StealthSelected = StealthPostageCB.Checked;
            }

            // The second box copies the state even when the first is disabled.
            StealthPostageCB2.Checked = StealthPostageCB.Checked;
            SetInsuranceCbChoices();
            UpdatePostageDisplay();
        }

        private void HideMainForm()
        {
            this.Hide();
        }

        private void AppExit()
        {
            // Environment.Exit ends the process at once with exit code 0, without going through
            // the form's normal Close path.
            System.Environment.Exit(0);
        }

        private void ThisFocus()
        {
            this.Focus();
        }
    }
}
