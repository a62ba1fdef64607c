/*
 * Handles the main form's postage-log and print menus. It cancels a pending web store post-back
 * for the selected log row and writes the outcome back to the log and the grid. It decides which
 * return-label menu items to enable for the selected row's destination country, and it runs the
 * print button in test or multi-copy mode by changing shared state around a PerformClick and
 * restoring it afterwards. It also copies COD settings between the active profile and an order
 * record, maps Canadian province names to two-letter codes, adds default package sizes and runs
 * the address book column chooser. Several handlers copy tool strip item state onto classic
 * MenuItem twins or forward to other handlers on the form.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using SLK.Utilities;
using TalleRel.Common;
using TalleRel.Plugins.Interfaces;

namespace Quatalix.Galaxy
{
    public partial class Form1 : System.Windows.Forms.Form
    {
        /// <summary>
        /// Static instance shared across the form; btnGridColumns_Click passes a named event string
        /// to its EventTrack method each time the column chooser is toggled.
        /// </summary>
        public static Trackerbird_4_0_1.TBClass tbClass;

        /// <summary>
        /// Return-shipment helper. editCanadaPostOptionsToolStripMenuItem_Click opens its
        /// EditOptions for the selected country's code, with this form as the owner.
        /// </summary>
        private InternationalReturnShipment.InternationalReturnShipment InternationalReturnLabel;


        
        #region serviceURL


        #endregion

        #region Controls

        #region BatchPrint
        /// <summary>
        /// testPrintLabelToolStripMenuItem_Click compares the selected tab with this one to decide
        /// whether to drive BatchPrintButton.
        /// </summary>
        private TabPage tabBatchPrintPage;
        private Button BatchPrintButton;
        #endregion

        #region OrderLookup
        /// <summary>
        /// Every item must be a Saved_Package_Size, because CreateParcelPartnerSavedBoxes
        /// enumerates the items with that type and any other item would throw InvalidCastException.
        /// </summary>
        private ComboBox PackageSizeCB;
        /// <summary>
        /// The selected item is cast to ServiceOptionClass and its text is shown in the many-copies
        /// dialog, so a selection is expected when that dialog opens.
        /// </summary>
        private ComboBox TrackingCB;


        #endregion

        #region Upper TabControl
        #endregion

        /// <summary>
        /// The test-print menu item forces this on for one batch print click, then sets it back to
        /// the user's value.
        /// </summary>
        private CheckBox TestPrintChkB;
        /// <summary>
        /// Counts as on only when it is both checked and enabled; a checked but disabled box shows
        /// "Off" in the many-copies summary.
        /// </summary>
        private CheckBox StealthPostageCB;

        /// <summary>
        /// The EnabledChanged and TextChanged handlers copy this item's state onto
        /// menuPrintReturnLabel. Its Enabled value also decides whether the many-copies dialog
        /// offers return labels.
        /// </summary>
        private ToolStripMenuItem printReturnLabelToolStripMenuItem;
        private ToolStripMenuItem testPrintLabelToolStripMenuItem;
        private ToolStripMenuItem printManyCopiesToolStripMenuItem;
        /// <summary>
        /// The test-print and many-copies handlers call PerformClick on this button after setting
        /// the profile flag or the print quantity.
        /// </summary>
        public SplitButton PrintButton;
        /// <summary>
        /// Classic menu twins of the three tool strip items. Nothing here sets them directly; the
        /// EnabledChanged and TextChanged handlers below keep them in step.
        /// </summary>
        private MenuItem menuPrintReturnLabel;
        private MenuItem menuPrintTestLabel;
        private MenuItem menuPrintManyCopies;

        
        #endregion

        #region Control Events

        #region General Events

        /// <summary>
        /// Cancels a pending web store post-back for the first selected postage log row, then
        /// writes the resulting status to the postage log and to the matching grid row. All three
        /// steps run even when one fails. If the plugin call throws, the message is shown and the
        /// original data, which holds only the IDs read from the row, is still written to the log
        /// and the grid.
        /// </summary>
        private void cancelWebStorePostBackContextMenuItem_Click(object sender, EventArgs e)
        {
            if (PostageLogDataGridView.SelectedRows.Count > 0)
            {
                try
                {
                    DataGridViewRow TheRow = PostageLogDataGridView.SelectedRows[0];
                    // A row with one cell or none has none of the named columns read below, so it
                    // is skipped without a message.
                    if (TheRow.Cells.Count <= 1)
                    {
                        return;
                    }

                    // Only the store, reference and tracking IDs are filled here; the plugin
                    // returns the object whose Status and ErrorMessage are used afterwards.
                    PluginShipmentData PostBackData = new PluginShipmentData();
                    PostBackData.StoreID = TheRow.Cells["Store_ID"].Value.ToString();
                    PostBackData.ReferenceId = TheRow.Cells["REFERENCE_ID1"].Value.ToString();
                    PostBackData.TrackingNumber = TheRow.Cells["TRACKING_ID"].Value.ToString();
                    try
                    {
                        PostBackData = BatchPrintShipmentDataPlugin.DeletePendingPostBack(PostBackData);
                    }
                    catch (Exception Exc)
                    {
                        // The cursor is reset before each modal message so the user is not left
                        // with a wait cursor while the dialog is open.
                        this.Cursor = Cursors.Default;
                        // Shows the inner exception's message when it has a non-empty one,
                        // otherwise the outer exception's message.
                        DetailMessageBox DMsg = new DetailMessageBox("An error occurred while updating the web store. The label for your order has been printed, but the order status and tracking number" + Environment.NewLine + "could not be automatically posted. You will need to manually update this order in your Web Store.",
                                                                     Exc.InnerException != null && Exc.InnerException.Message.Length > 0 ? Exc.InnerException.Message : Exc.Message,
                                                                     AppTitle);
                        DMsg.Owner = this;
                        DMsg.ShowDialog();
                    }

                    // A status of 2 from the plugin is stored as 3, and this happens before both
                    // the log update and the grid update.
                    if (PostBackData.Status == 2)
                    {
                        PostBackData.Status = 3;
                    }

                    try
                    {
                        PostageLog.UpdateWebStorePostBackStatus(PostBackData.ReferenceId, PostBackData.TrackingNumber, PostBackData.Status, PostBackData.ErrorMessage);
                    }
                    catch (Exception Exc)
                    {
                        this.Cursor = Cursors.Default;
                        DetailMessageBox DMsg = new DetailMessageBox("The postage log could not be updated with the web store post-back status.",
                                                                     Exc.ToString(),
                                                                     AppTitle);
                        DMsg.Owner = this;
                        DMsg.ShowDialog();
                    }

                    // Updates only the first grid row that belongs to a store (STORE_ID above
                    // zero), is a postage print transaction and carries the same non-empty
                    // tracking number. The break stops after that row, and
                    // ShowPostageLogItemDetail refreshes its detail view.
                    foreach (DataGridViewRow Row in PostageLogDataGridView.Rows)
                    {
                        if (Row.Cells["STORE_ID"].Value.ToString().Length > 0 && (int)Row.Cells["STORE_ID"].Value > 0 &&
                            (int)Row.Cells["TRANSACTION_TYPE"].Value == (int)TalleRel.Common.PostageTransactionType.PostagePrint &&
                            Row.Cells["TRACKING_ID"].Value.ToString().Length > 0 &&
                            Row.Cells["TRACKING_ID"].Value.ToString() == PostBackData.TrackingNumber)
                        {
                            Row.Cells["WEBSTORE_POSTBACK_STATUS"].Value = PostBackData.Status;
                            Row.Cells["WEBSTORE_POSTBACK_CANCELLED"].Value = string.Empty;
                            if (PostBackData.Status == 2) // was returned a status of error
                            {
                                Row.Cells["StatusText"].Value = "Web store update failed";
                                // The stored error text is capped at 150 characters; a
                                // 200-character message keeps only its first 150.
                                Row.Cells["ERROR_MESSAGE"].Value = PostBackData.ErrorMessage.Length > 150 ? PostBackData.ErrorMessage.Substring(0, 150) : PostBackData.ErrorMessage;
                            }
                            else // was returned a status of success
                            {
                                Row.Cells["StatusText"].Value = string.Empty;
                            }
                            ShowPostageLogItemDetail(Row.Index);
                            break;
                        }
                    }
                }
                catch (Exception Exc)
                {
                    this.Cursor = Cursors.Default;
                    DetailMessageBox DMsg = new DetailMessageBox("An error occurred while cancelling the web store post-back.",
                                                                 Exc.Message,
                                                                 AppTitle);
                    DMsg.Owner = this;
                    DMsg.ShowDialog();
                }
            }
        }

        /// <summary>
        /// Adds four default cube-shaped boxes to PackageSizeCB, with 7, 7.5, 8.5 and 9.5 on every
        /// side, each only if no existing item matches it. A match needs the same name and the same
        /// length, width and thickness. A saved "Small Box" with other dimensions therefore does
        /// not count, and the default is added beside it. Calling the method again adds nothing
        /// new.
        /// </summary>
        private void CreateParcelPartnerSavedBoxes()
        {
            // Add some default package sizes
            Saved_Package_Size sp1 = new Saved_Package_Size("Small Box", 7M, 7M, 7M);
            Saved_Package_Size sp2 = new Saved_Package_Size("Medium Box", 7.5M, 7.5M, 7.5M);
            Saved_Package_Size sp3 = new Saved_Package_Size("Large Box", 8.5M, 8.5M, 8.5M);
            Saved_Package_Size sp4 = new Saved_Package_Size("Extra Large Box", 9.5M, 9.5M, 9.5M);

            bool foundSp1 = false;
            bool foundSp2 = false;
            bool foundSp3 = false;
            bool foundSp4 = false;

            // One pass over the existing items sets a found flag for each default, so the adds
            // below never duplicate an entry.
            foreach (Saved_Package_Size csp in PackageSizeCB.Items)
            {
                if (csp.Name == sp1.Name && csp.Length == sp1.Length && csp.Thickness == sp1.Thickness && csp.Width == sp1.Width)
                {
                    foundSp1 = true;
                }
                if (csp.Name == sp2.Name && csp.Length == sp2.Length && csp.Thickness == sp2.Thickness && csp.Width == sp2.Width)
                {
                    foundSp2 = true;
                }
                if (csp.Name == sp3.Name && csp.Length == sp3.Length && csp.Thickness == sp3.Thickness && csp.Width == sp3.Width)
                {
                    foundSp3 = true;
                }
                if (csp.Name == sp4.Name && csp.Length == sp4.Length && csp.Thickness == sp4.Thickness && csp.Width == sp4.Width)
                {
                    foundSp4 = true;
                }
            }

            if (!foundSp1)
            {
                PackageSizeCB.Items.Add(sp1);
            }
            if (!foundSp2)
            {
                PackageSizeCB.Items.Add(sp2);
            }
            if (!foundSp3)
            {
                PackageSizeCB.Items.Add(sp3);
            }
            if (!foundSp4)
            {
                PackageSizeCB.Items.Add(sp4);
            }
        }

        /// <summary>
        /// Runs as the returns drop-down opens. It first narrows the grid selection to one row,
        /// then enables at most one of the two return-label items for that row. Every path sets
        /// both items' Enabled state, so nothing left over from the last opening survives.
        /// </summary>
        private void ReturnsButton_DropDownOpening(object sender, EventArgs e)
        {
            // With no row selected, the current cell's row becomes the selection.
            if (PostageLogDataGridView.SelectedRows.Count == 0 && PostageLogDataGridView.CurrentCell != null && PostageLogDataGridView.CurrentCell != null)
            {
                PostageLogDataGridView.Rows[PostageLogDataGridView.CurrentCell.OwningRow.Index].Selected = true;
            }
            else if (PostageLogDataGridView.SelectedRows.Count > 1)
            {
                // With several rows selected, only the row with the lowest index is kept, and its
                // StatusText cell becomes current. For example, rows 7, 3 and 5 leave row 3
                // selected.
                int LowestRow = int.MaxValue;
                foreach (DataGridViewRow Row in PostageLogDataGridView.SelectedRows)
                {
                    if (Row.Index < LowestRow)
                    {
                        LowestRow = Row.Index;
                    }
                }
                PostageLogDataGridView.CurrentCell = PostageLogDataGridView.Rows[LowestRow].Cells["StatusText"];
                foreach (DataGridViewRow Row in PostageLogDataGridView.SelectedRows)
                {
                    Row.Selected = (Row.Index == LowestRow);
                }
            }
            
            #region displayInternationalReturnMenus
            if (PostageLogDataGridView.SelectedRows.Count > 0)
            {
                DataGridViewRow TheRow = PostageLogDataGridView.SelectedRows[0];

                if (TheRow.Cells.Count <= 1)
                {
                    return;
                }

                // display Intl return menu if not consolidator
                if (TheRow.Cells["RETURN_LABEL_TYPE"].Value.ToString().Length == 0 &&
                    (int)TheRow.Cells["TRANSACTION_TYPE"].Value == (int)PostageTransactionType.PostagePrint)
                {
                    // Return labels are offered only for a postage print that has no return label
                    // type yet. Among those rows, a consolidator row disables both items.
                    if (TheRow.Cells["CONSOLIDATOR_LABEL_YN"].Value.ToString() == "Y")
                    {
                        DomesticReturnLabelToolStripMenuItem.Enabled = false;
                        InternationalReturnLabelToolStripMenuItem.Enabled = false;
                        return;
                    }
                    else if (TheRow.Cells["TO_COUNTRY"].Value.ToString().ToUpper() == "CANADA")
                    {
                        // Both Replace calls run, so the text reads "Canada" whether an earlier
                        // opening left "International" or "France" in it. The text is only ever
                        // rewritten by these branches, never reset. A new icon is loaded on each
                        // opening from an embedded resource named relative to Form1's namespace.
                        InternationalReturnLabelToolStripMenuItem.Text = InternationalReturnLabelToolStripMenuItem.Text.Replace("International", "Canada").Replace("France", "Canada");
                        System.Drawing.Image Image = new Bitmap(typeof(Form1), "PostageLogCanadaReturnLabelImage.png");
                        InternationalReturnLabelToolStripMenuItem.Image = Image;
                        InternationalReturnLabelToolStripMenuItem.Enabled = true;
                        DomesticReturnLabelToolStripMenuItem.Enabled = false;
                        return;
                    }
                    else if (TheRow.Cells["TO_COUNTRY"].Value.ToString().ToUpper() == "FRANCE")
                    {
                        // Mirrors the Canada branch: "International" or "Canada" left by an
                        // earlier opening becomes "France".
                        InternationalReturnLabelToolStripMenuItem.Text = InternationalReturnLabelToolStripMenuItem.Text.Replace("International", "France").Replace("Canada", "France");
                        System.Drawing.Image Image = new Bitmap(typeof(Form1), "PostageLogFranceReturnLabelImage.png");
                        InternationalReturnLabelToolStripMenuItem.Image = Image;
                        InternationalReturnLabelToolStripMenuItem.Enabled = true;
                        DomesticReturnLabelToolStripMenuItem.Enabled = false;
                        return;
                    }
                    else if (TheRow.Cells["TO_COUNTRY"].Value.ToString().ToUpper() == "USA" || TheRow.Cells["TO_COUNTRY"].Value.ToString().Length == 0)
                    {
                        // A country of "USA" in any letter case, or a blank country, enables only
                        // the domestic return label.
                        InternationalReturnLabelToolStripMenuItem.Enabled = false;
                        DomesticReturnLabelToolStripMenuItem.Enabled = true;
                        return;
                    }
                    else
                    {
                        // Any other country restores the generic "International" wording but
                        // leaves both items disabled.
                        InternationalReturnLabelToolStripMenuItem.Text = InternationalReturnLabelToolStripMenuItem.Text.Replace("France", "International").Replace("Canada", "International");
                        InternationalReturnLabelToolStripMenuItem.Enabled = false;
                        DomesticReturnLabelToolStripMenuItem.Enabled = false;
                        return;
                    }
                }
                else
                {
                    // Rows that already have a return label type, or that are not postage prints,
                    // get no return-label options.
                    InternationalReturnLabelToolStripMenuItem.Enabled = false;
                    DomesticReturnLabelToolStripMenuItem.Enabled = false;
                    return;
                }
            }

            // Reached only when no row is selected.
            InternationalReturnLabelToolStripMenuItem.Enabled = false;
            DomesticReturnLabelToolStripMenuItem.Enabled = false;
            #endregion
        }

        /// <summary>
        /// Builds the return label page URL by filling the outbound account number and web password
        /// into the template's placeholders. It then removes the tracking number parameter,
        /// including its leading ampersand, and opens the page.
        /// </summary>
        private void PrintCanadaReturnLabelMenuItem_Click(object sender, System.EventArgs e)
        {
            string URL = ServiceUrls.CanadaPostReturnLabelsUrl.Replace("$AccountNumber", OutboundAccount.AccountNumber)
                                                              .Replace("$Password", OutboundAccount.WebPassword)
                                                              .Replace("&TrackingNumber=$TrackingNumber", string.Empty);

            OpenWebPage(URL);
        }

        #region DHL GM Mailclass Checkers

        /// <summary>
        /// True when the mail service is one of the thirteen listed Bemail and Biem values. Any
        /// other service gives false, including the domestic ones checked by the next method.
        /// </summary>
        private bool IsDHLGMIntlMailclass(MailClass mailclass)
        {
            return mailclass.MailService == MailService.InnovyxPmi_Bemail_Bem ||
                    mailclass.MailService == MailService.InnovyxPmi_Bemail_Bem_Dap ||
                    mailclass.MailService == MailService.InnovyxPmi_Bemail_Dap ||
                    mailclass.MailService == MailService.InnovyxPmi_Bemail_Deur ||
                    mailclass.MailService == MailService.InnovyxPmi_Bemail_Dip ||
                    mailclass.MailService == MailService.InnovyxPmi_Bemail_Bem_Dap_Pobox ||
                    mailclass.MailService == MailService.InnovyxPmi_Bemail_Bem_Dip_Pobox ||
                    mailclass.MailService == MailService.InnovyxPmi_Biem_Dap ||
                    mailclass.MailService == MailService.InnovyxPmi_Biem_Dap_1 ||
                    mailclass.MailService == MailService.InnovyxPmi_Biem_Deur ||
                    mailclass.MailService == MailService.InnovyxPmi_Biem_Dip ||
                    mailclass.MailService == MailService.InnovyxPmi_Biem_Dip_1 ||
                    mailclass.MailService == MailService.InnovyxPmi_Biem_Bem;
        }

        /// <summary>
        /// True when the mail service is one of the sixteen listed Innpm, Inspm, Ispmd and Innpmb
        /// values. This list shares no value with the international list above, so no service
        /// counts as both.
        /// </summary>
        private bool IsDHLGMDomesticMailclass(MailClass mailclass)
        {
            return mailclass.MailService == MailService.InnovyxPmi_Innpm_Bem ||
                    mailclass.MailService == MailService.InnovyxPmi_Innpm_Bem_Dap ||
                    mailclass.MailService == MailService.InnovyxPmi_Innpm_Dap ||
                    mailclass.MailService == MailService.InnovyxPmi_Innpm_Dip ||
                    mailclass.MailService == MailService.InnovyxPmi_Inspm_Bem ||
                    mailclass.MailService == MailService.InnovyxPmi_Inspm_Bem_Dap ||
                    mailclass.MailService == MailService.InnovyxPmi_Inspm_Dap ||
                    mailclass.MailService == MailService.InnovyxPmi_Inspm_Dien ||
                    mailclass.MailService == MailService.InnovyxPmi_Inspm_Dip ||
                    mailclass.MailService == MailService.InnovyxPmi_Ispmd_Bem ||
                    mailclass.MailService == MailService.InnovyxPmi_Ispmd_Bem_Dap ||
                    mailclass.MailService == MailService.InnovyxPmi_Ispmd_Dap ||
                    mailclass.MailService == MailService.InnovyxPmi_Ispmd_Dien ||
                    mailclass.MailService == MailService.InnovyxPmi_Ispmd_Dip ||
                    mailclass.MailService == MailService.InnovyxPmi_Innpmb_Bem_Dap_Fncpo ||
                    mailclass.MailService == MailService.InnovyxPmi_Innpmb_Dap_Fncpo;
        }

        #endregion

        /// <summary>
        /// Turns a full Canadian province or territory name into its two-letter code, ignoring
        /// letter case, and returns an empty string when nothing matches. Each step replaces one
        /// name and accepts the result only if the whole string has become two characters. So
        /// "Ontario" gives "ON", while "Ontario, Canada" becomes "ON, CANADA" and is rejected. The
        /// first check returns any two-character input unchanged apart from case, so "qc" gives
        /// "QC". A null province throws on ToUpper.
        /// </summary>
        public static string GetCanadaProvinceCode(string province)
        {
            string returnStr;

            province = province.ToUpper();

            returnStr = province.Replace("ALBERTA", "AB");
            if (returnStr.Length == 2)
            {
                return returnStr;
            }
            returnStr = province.Replace("BRITISH COLUMBIA", "BC");
            if (returnStr.Length == 2)
            {
                return returnStr;
            }
            returnStr = province.Replace("MANITOBA", "MB");
            if (returnStr.Length == 2)
            {
                return returnStr;
            }
            returnStr = province.Replace("NEW BRUNSWICK", "NB");
            if (returnStr.Length == 2)
            {
                return returnStr;
            }
            // Both "NEWFOUNDLAND" and "NEWFOUNDLAND AND LABRADOR" map to NL.
            returnStr = province.Replace("NEWFOUNDLAND AND LABRADOR", "NL").Replace("NEWFOUNDLAND", "NL");
            // The longer name must be replaced first. If "NEWFOUNDLAND" went first, "NEWFOUNDLAND
            // AND LABRADOR" would become "NL AND LABRADOR" and fail the length check.
            if (returnStr.Length == 2)
            {
                return returnStr;
            }
            returnStr = province.Replace("NOVA SCOTIA", "NS");
            if (returnStr.Length == 2)
            {
                return returnStr;
            }
            returnStr = province.Replace("NORTHWEST TERRITORIES", "NT");
            if (returnStr.Length == 2)
            {
                return returnStr;
            }
            returnStr = province.Replace("NUNAVUT", "NU");
            if (returnStr.Length == 2)
            {
                return returnStr;
            }
            returnStr = province.Replace("ONTARIO", "ON");
            if (returnStr.Length == 2)
            {
                return returnStr;
            }
            returnStr = province.Replace("PRINCE EDWARD ISLAND", "PE");
            if (returnStr.Length == 2)
            {
                return returnStr;
            }
            returnStr = province.Replace("QUEBEC", "QC");
            if (returnStr.Length == 2)
            {
                return returnStr;
            }
            returnStr = province.Replace("SASKATCHEWAN", "SK");
            if (returnStr.Length == 2)
            {
                return returnStr;
            }
            returnStr = province.Replace("YUKON", "YT");
            if (returnStr.Length == 2)
            {
                return returnStr;
            }

            // No listed name matched the whole input, for example a misspelt name or a postal
            // code.
            return string.Empty;
        }

        /// <summary>
        /// Prints one test label from whichever tab is showing. It switches that tab's test flag
        /// on, clicks its print button and restores the previous flag. PerformClick runs the click
        /// handlers before it returns, so the flag is in force for exactly that print. Nothing
        /// happens on other tabs or when the button is disabled.
        /// </summary>
        private void testPrintLabelToolStripMenuItem_Click(object sender, System.EventArgs e)
        {
            if (MainTabControl.SelectedTab == tabOrderLookupPage)
            {
                if (PrintButton.Enabled)
                {
                    // The profile's own value is saved first, so a user who normally prints live
                    // labels goes back to live labels afterwards.
                    bool profileInitialTestPrint = ActiveProfile.bTestPrint;
                    ActiveProfile.bTestPrint = true;

                    PrintButton.PerformClick();

                    ActiveProfile.bTestPrint = profileInitialTestPrint;
                }
            }
            else if (MainTabControl.SelectedTab == tabBatchPrintPage)
            {
                if (BatchPrintButton.Enabled)
                {
                    bool initialTestPrint = TestPrintChkB.Checked;
                    TestPrintChkB.Checked = true;

                    BatchPrintButton.PerformClick();

                    TestPrintChkB.Checked = initialTestPrint;
                }
            }
        }

        /// <summary>
        /// Shows a summary of the current label settings in PrintCopiesDialog. On OK it prints the
        /// chosen number of copies, possibly as return labels, through one click of PrintButton.
        /// ReplyPostage and LabelPrintQuantity hold the dialog's values only for that click, then
        /// go back to false and 1, so later ordinary prints are single outbound labels.
        /// </summary>
        private void printManyCopiesToolStripMenuItem_Click(object sender, System.EventArgs e)
        {
            Country selectedCty = (Country)CountryCB.SelectedItem;
            if (selectedCty == null)
            {
                // With no country chosen, the dialog is set up as for the United States.
                selectedCty = new Country("UNITED STATES", "US");
            }

            // Return labels are offered only when the return-label menu item is enabled and the
            // destination is neither Canada ("CA") nor France ("FR").
            PrintCopiesDialog diag = new PrintCopiesDialog(printReturnLabelToolStripMenuItem.Enabled && selectedCty.CountryCode != "CA" && selectedCty.CountryCode != "FR");

            // populate the dialog fields
            diag.MailClassLabel.Text = MailClassCB.Text;

            if (StealthPostageCB.Checked && StealthPostageCB.Enabled)
            {
                diag.StealthLabel.Text = "On";
            }
            else
            {
                diag.StealthLabel.Text = "Off";
            }

            // The summary has three lines: the trimmed street, then city, state and ZIP separated
            // by spaces, then the country text.
            diag.AddressTB.Text = AddressTB.Text.Trim()
                                + Environment.NewLine + CityTB.Text
                                + " " + StateTB.Text
                                + " " + ZipCodeTB.Text
                                + Environment.NewLine + CountryCB.Text;

            ServiceOptionClass SOC = (ServiceOptionClass)TrackingCB.SelectedItem;

            diag.TrackingLabel.Text = SOC.ToString();

            // Insurance shows as the profile's insurance type followed by the declared value, but
            // only when the box is both checked and enabled.
            if (UseInsuranceCBox.Checked && UseInsuranceCBox.Enabled)
            {
                diag.InsuranceLabel.Text = ActiveProfile.InsuranceType + ": " + ValueTB.Text;
            }
            else
            {
                diag.InsuranceLabel.Text = "None";
            }

            // if the user wants to make copies, then print more
            if (diag.ShowDialog(this) == DialogResult.OK)
            {
                // The dialog is hidden before printing so it is off screen while the print runs.
                diag.Hide();
                orderLookUpRecord.ReplyPostage = diag.isReturnLabel;
                LabelPrintQuantity = diag.PrintQuantity;
                PrintButton.PerformClick();
                LabelPrintQuantity = 1;
                orderLookUpRecord.ReplyPostage = false;
            }

            // Runs whether the dialog was accepted or cancelled. Focus then returns to the order
            // number with its text selected for the next entry.
            UpdatePostageDisplay();

            OrderNumberTB.SelectAll();
            OrderNumberTB.Focus();
        }

        /// <summary>
        /// Opens the return-label options for the selected country's code; with no country
        /// selected, nothing happens.
        /// </summary>
        private void editCanadaPostOptionsToolStripMenuItem_Click(object sender, System.EventArgs e)
        {
            if (CountryCB.SelectedItem != null)
            {
                Country selectedCty = (Country)(CountryCB.SelectedItem);
                InternationalReturnLabel.EditOptions(selectedCty.CountryCode, this);
            }
        }

        /// <summary>
        /// Copies the active profile's COD settings onto the order record. SetCodOptionsInProfile
        /// below mirrors it and writes the same fields back, so a field added to one should be
        /// added to both. The profile stores the two amounts as text, and they are parsed here.
        /// </summary>
        public static void GetCodOptionsFromProfile(OrderRecord orecord)
        {
            try
            {
                // Any text Convert.ToDecimal cannot parse, such as "abc", sets the amount to 0
                // instead of failing the whole copy.
                orecord.CodAmount = Convert.ToDecimal(ActiveProfile.CodAmount);
            }
            catch
            {
                orecord.CodAmount = 0;
            }
            orecord.CodOptions.IncludeShipping = ActiveProfile.bCODIncludeShipping;
            orecord.CodOptions.IncludeCODFee = ActiveProfile.bCODIncludeCODFee;
            orecord.CodOptions.PrintEndorsement = ActiveProfile.bCODPrintEndorsement;
            orecord.CodOptions.Endorsement = ActiveProfile.CODEndorsement;
            orecord.CodOptions.PrintCODAmount = ActiveProfile.bCODPrintAmount;
            orecord.CodOptions.Print4Pages = ActiveProfile.bCODPrint4Pages;
            orecord.CodOptions.RemitPME = ActiveProfile.bCODRemitPME;
            try
            {
                // The second amount gets the same fallback to 0.
                orecord.CodOptions.USPSCA = Convert.ToDecimal(ActiveProfile.COD_USPSCA);
            }
            catch
            {
                orecord.CodOptions.USPSCA = 0;
            }
            orecord.CodOptions.UseReturnAddress = ActiveProfile.bCODUseReturnAddress;
            orecord.CodOptions.ReturnName = ActiveProfile.CODReturnName;
            orecord.CodOptions.ReturnCompany = ActiveProfile.CODReturnCompany;
            orecord.CodOptions.ReturnAddress1 = ActiveProfile.CODReturnAddress1;
            orecord.CodOptions.ReturnAddress2 = ActiveProfile.CODReturnAddress2;
            orecord.CodOptions.ReturnCity = ActiveProfile.CODReturnCity;
            orecord.CodOptions.ReturnState = ActiveProfile.CODReturnState;
            orecord.CodOptions.ReturnZIP = ActiveProfile.CODReturnZIP;
        }

        /// <summary>
        /// Writes the order record's COD settings back to the active profile. The amounts become
        /// text through decimal.ToString, which GetCodOptionsFromProfile later parses with
        /// Convert.ToDecimal. Both use the current culture, so a value written and read under the
        /// same culture comes back unchanged.
        /// </summary>
        public static void SetCodOptionsInProfile(OrderRecord orecord)
        {
            ActiveProfile.CodAmount = orecord.CodAmount.ToString();
            ActiveProfile.bCODIncludeShipping = orecord.CodOptions.IncludeShipping;
            ActiveProfile.bCODIncludeCODFee = orecord.CodOptions.IncludeCODFee;
            ActiveProfile.bCODPrintEndorsement = orecord.CodOptions.PrintEndorsement;
            ActiveProfile.CODEndorsement = orecord.CodOptions.Endorsement;
            ActiveProfile.bCODPrintAmount = orecord.CodOptions.PrintCODAmount;
            ActiveProfile.bCODPrint4Pages = orecord.CodOptions.Print4Pages;
            ActiveProfile.bCODRemitPME = orecord.CodOptions.RemitPME;
            ActiveProfile.COD_USPSCA = orecord.CodOptions.USPSCA.ToString();
            ActiveProfile.bCODUseReturnAddress = orecord.CodOptions.UseReturnAddress;
            ActiveProfile.CODReturnName = orecord.CodOptions.ReturnName;
            ActiveProfile.CODReturnCompany = orecord.CodOptions.ReturnCompany;
            ActiveProfile.CODReturnAddress1 = orecord.CodOptions.ReturnAddress1;
            ActiveProfile.CODReturnAddress2 = orecord.CodOptions.ReturnAddress2;
            ActiveProfile.CODReturnCity = orecord.CodOptions.ReturnCity;
            ActiveProfile.CODReturnState = orecord.CodOptions.ReturnState;
            ActiveProfile.CODReturnZIP = orecord.CodOptions.ReturnZIP;
        }

        /// <summary>
        /// This handler and the four below keep the classic MenuItem twins in step: each change to
        /// Enabled or Text on a tool strip item is copied to its twin.
        /// </summary>
        private void printReturnLabelToolStripMenuItem_EnabledChanged(object sender, System.EventArgs e)
        {
            menuPrintReturnLabel.Enabled = printReturnLabelToolStripMenuItem.Enabled;
        }

        private void testPrintLabelToolStripMenuItem_EnabledChanged_1(object sender, System.EventArgs e)
        {
            menuPrintTestLabel.Enabled = testPrintLabelToolStripMenuItem.Enabled;
        }

        private void testPrintLabelToolStripMenuItem_EnabledChanged(object sender, System.EventArgs e)
        {
            menuPrintTestLabel.Enabled = testPrintLabelToolStripMenuItem.Enabled;
        }

        private void printManyCopiesToolStripMenuItem_EnabledChanged(object sender, System.EventArgs e)
        {
            menuPrintManyCopies.Enabled = printManyCopiesToolStripMenuItem.Enabled;
        }

        private void printReturnLabelToolStripMenuItem_TextChanged(object sender, System.EventArgs e)
        {
            menuPrintReturnLabel.Text = printReturnLabelToolStripMenuItem.Text;
        }
        
        /// <summary>
        /// Prints a return label for the first selected postage log row through
        /// PostageLogPrintReturnLabel; with no selection, nothing happens.
        /// </summary>
        private void CanadaReturnLabelToolStripMenuItem_Click(object sender, System.EventArgs e)
        {
            if (PostageLogDataGridView.SelectedRows.Count > 0 && PostageLogDataGridView.SelectedRows[0] != null)
            {
                DataGridViewRow row = PostageLogDataGridView.SelectedRows[0];
                PostageLogPrintReturnLabel(row);
            }
        }

        /// <summary>
        /// Starts a batch label print through BatchPrintLabels.
        /// </summary>
        private void printAReturnLabelToolStripMenuItem_Click(object sender, System.EventArgs e)
        {
            BatchPrintLabels();
        }

        private void printTestLabelsToolStripMenuItem_Click(object sender, System.EventArgs e)
        {

        }

        private void MainStatusStrip_ItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {

        }

        /// <summary>
        /// When rows are selected, asks whether to export only those. A yes stores their PID values
        /// in _selectedPID as a comma-separated list before the export dialog opens. The list
        /// follows the order of SelectedRows, not the grid order.
        /// </summary>
        private void postageLogExport_Click(object sender, EventArgs e)
        {
            _selectedPID = string.Empty;
            if (PostageLogDataGridView.SelectedRows.Count != 0)
            {
                if (MessageBox.Show("Are you sure want to export only selected rows?", AppTitle, MessageBoxButtons.YesNo) == System.Windows.Forms.DialogResult.Yes)
                {
                    _selectedPID = string.Empty;
                    for (int a = 0; a < PostageLogDataGridView.SelectedRows.Count; a++)
                    {
                        _selectedPID = _selectedPID + PostageLogDataGridView.SelectedRows[a].Cells["PID"].Value + ",";
                    }
                    // Drops the trailing comma left by the loop. For example, PIDs 4, 9 and 12
                    // build "4,9,12," and end as "4,9,12". SelectedRows.Count is non-zero here, so
                    // the string is never empty at this point.
                    _selectedPID = _selectedPID.Substring(0, _selectedPID.Length - 1);
                }
                else
                {
                    _selectedPID = string.Empty;
                }
            }
            // With no rows selected _selectedPID stays empty, as it is cleared before the branch
            // above.
            ExportPostageLogForm expPostageLog = new ExportPostageLogForm();
            expPostageLog.Owner = this;
            expPostageLog.ShowDialog();
        }

        private void packageStatusToolStripMenuItem_Click(object sender, EventArgs e)
        {
            PostageLogCheckStatus();
        }

        /// <summary>
        /// Runs toolStripButton3_Click directly with a null sender, so this menu item does whatever
        /// that button does.
        /// </summary>
        private void reprintToolStripMenuItem_Click(object sender, EventArgs e)
        {
            toolStripButton3_Click(null, EventArgs.Empty);
        }

        private void refundToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Likewise runs toolStripButton2_Click with a null sender.
            toolStripButton2_Click(null, EventArgs.Empty);
        }

        private void PostageLogToolBar_ItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {

        }

        private void btnAddAddress_Click(object sender, EventArgs e)
        {

        }

        private void lstAddressBox_Click(object sender, EventArgs e)
        {

        }

        private void AddressTB_KeyUp(object sender, KeyEventArgs e)
        {
            
        }

        private void PackageSizeCB_SelectedIndexChanged(object sender, EventArgs e)
        {
            
        }

        /// <summary>
        /// Column chooser for the address book grid. Item 0 is the "Show all fields" entry, which
        /// the mouse-click handler treats as a toggle for the others. The list is filled with
        /// column headers the first time it is opened while holding only that item.
        /// </summary>
        private CheckedListBox chkGridColumns;
        private void SundayHolidayCB_CheckedChanged(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Grid whose columns the chooser shows or hides. DisplayGridColumns expects a column named
        /// "AID" and always keeps it hidden.
        /// </summary>
        private DataGridView AddressBookDataGridView;
        private void ExportPostageLogButton_Click(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Toggles the column chooser's visibility, fills it on first use and sizes it to its
        /// items.
        /// </summary>
        private void btnGridColumns_Click(object sender, EventArgs e)
        {
            if (chkGridColumns.Visible)
            {
                chkGridColumns.Visible = false;
            }
            else
            {
                chkGridColumns.Visible = true;
            }
            // Exactly one item means only the first entry is present, so the headers are added
            // once, and later clicks keep the list and its check marks. Headers that read "AID" or
            // are blank are left out, so those columns are never offered.
            if (chkGridColumns.Items.Count.Equals(1))
            {
                foreach (DataGridViewColumn col in AddressBookDataGridView.Columns)
                {
                    if (col.HeaderText.Trim() != "AID" && col.HeaderText.Trim() != "")
                    {
                        chkGridColumns.Items.Add(col.HeaderText.Trim());
                    }
                }
                CheckAllFields();
            }
            // Makes the list one row taller than its item count; six items with a 16-pixel item
            // height give 112 pixels.
            chkGridColumns.Height = chkGridColumns.GetItemHeight(0) * (chkGridColumns.Items.Count + 1);

            // Reports the click by name on every toggle, whether the list was opened or closed.
            tbClass.EventTrack(null, "Address Book Columns Selector Click", null, false);
        }

        /// <summary>
        /// Checks every item, including the first, so all listed columns start visible.
        /// </summary>
        private void CheckAllFields()
        {
            for (int i = 0; i < chkGridColumns.Items.Count; i++)
            {
                chkGridColumns.SetItemChecked(i, true);
            }
        }

        /// <summary>
        /// Leaving the list, whether by focus or by mouse (handler below), applies the check marks
        /// to the grid and hides the list.
        /// </summary>
        private void chkGridColumns_Leave(object sender, EventArgs e)
        {
            DisplayGridColumns();
        }
        /// <summary>
        /// Shows the listed columns that are checked and hides the other listed ones, found by
        /// the header text the list shows.
        /// </summary>
        private void DisplayGridColumns()
        {
            try
            {
                chkGridColumns.Visible = false;
                foreach (DataGridViewColumn col in AddressBookDataGridView.Columns)
                {
                    if (chkGridColumns.Items.Contains(col.HeaderText.Trim()))
                        col.Visible = chkGridColumns.CheckedItems.Contains(col.HeaderText.Trim());
                }
                // With nothing checked, the row headers are hidden too and ClearAddressDetails is
                // called.
                if (chkGridColumns.CheckedItems.Count.Equals(0))
                {
                    AddressBookDataGridView.RowHeadersVisible = false;
                    ClearAddressDetails();
                }
                else
                {
                    AddressBookDataGridView.RowHeadersVisible = true;
                }
                // AID is hidden last, whatever the check marks say.
                AddressBookDataGridView.Columns["AID"].Visible = false;
            }
            catch (Exception exp)
            {
                DetailMessageBox DMsg = new DetailMessageBox("An error occured while displaying the address fields", exp.ToString(), AppTitle);
                DMsg.Owner = this;
                DMsg.ShowDialog();
            }
        }
        private void ClearAddressDetails()
        {
        }
        private void chkGridColumns_MouseLeave(object sender, EventArgs e)
        {
            DisplayGridColumns();
        }
        /// <summary>
        /// Clicking "Show all fields" (matched in any letter case) sets every other item against
        /// the state item 0 reads at that moment: Checked clears them, and any other state checks
        /// them. Clicking any other item unchecks item 0. Errors, such as a click with no selected
        /// item, are shown in a message box.
        /// </summary>
        private void chkGridColumns_MouseClick(object sender, MouseEventArgs e)
        {
            try
            {
                if (chkGridColumns.SelectedItem.ToString().ToUpper().Equals("SHOW ALL FIELDS"))
                {
                    if (chkGridColumns.GetItemCheckState(0) == CheckState.Checked)
                    {
                        for (int j = 1; j < chkGridColumns.Items.Count; j++)
                        {
                            chkGridColumns.SetItemChecked(j, false);
                        }
                    }
                    else
                    {
                        for (int j = 1; j < chkGridColumns.Items.Count; j++)
                        {
                            chkGridColumns.SetItemChecked(j, true);
                        }
                    }
                }
                else
                    chkGridColumns.SetItemChecked(0, false);
            }
            catch (Exception exp)
            {
                DetailMessageBox DMsg = new DetailMessageBox("An error occured while displaying the address fields", exp.ToString(), AppTitle);
                DMsg.Owner = this;
                DMsg.ShowDialog();
            }
        }
        #endregion

        #endregion

        #region Control Variables
        /// <summary>
        /// ReturnsButton_DropDownOpening enables these return-label items: the domestic one for US
        /// or blank destinations, and the international one, retitled and given a new icon, for
        /// Canada or France.
        /// </summary>
        private ToolStripMenuItem DomesticReturnLabelToolStripMenuItem;
        private ToolStripMenuItem InternationalReturnLabelToolStripMenuItem;
        #endregion
    }
}
