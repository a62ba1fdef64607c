/*
 * Handles the postage log grid and the Order Lookup options on the main form. A right-click on a
 * log row selects it and enables the refund, return-label and web-store menu items from that row's
 * columns. Printing a return label copies a logged shipment into the Order Lookup fields and into
 * the static orderLookUpRecord, then switches to that tab. The special-contents, hazmat, delivery
 * and open-and-distribute handlers keep checkboxes, ActiveProfile and orderLookUpRecord in step,
 * then refresh control states and postage. A timer starts a background worker that can poll the
 * web-store plugin for post-back results, and a retry item re-sends one shipment and writes the
 * result to the postage log and the grid.
 */
namespace Quatalix.Galaxy
{
    using TalleRel.AddressBook;
    using TalleRel.Common;
    using TalleRel.Plugins.Interfaces;
    using Microsoft.Win32;
    using SLK.Utilities;
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Drawing;
    using System.Drawing.Imaging;
    using System.Windows.Forms;

    public partial class Form1 : Form
    {
        #region Member Fields

        #region Public fields

        /// <summary>
        /// Static plugin whose SetShipmentData is called by the retry handler to re-send a single
        /// shipment to the web store.
        /// </summary>
        public static IPluginInterface BatchPrintShipmentDataPlugin;
        /// <summary>
        /// Static web-store plugin that supplies the account number and password checked before
        /// polling, and answers GetPostBackStatus for a list of order numbers.
        /// </summary>
        public static IPluginInterface WebStorePlugin;
        /// <summary>
        /// Static postage log store, used here to test a record's optional services by PID and to
        /// save web-store post-back results.
        /// </summary>
        public static PostageLogClass PostageLog;
        /// <summary>
        /// DHLHazMatCB_CheckedChanged does nothing while this is false, so checkbox changes made
        /// before it is set leave orderLookUpRecord and SpecialContentsCB untouched.
        /// </summary>
        public bool initialize_done;
        /// <summary>
        /// Started by the status timer only while it is idle, so at most one run of this worker is
        /// in progress at a time.
        /// </summary>
        private BackgroundWorker WebStorePostbackStatusWorker;
        /// <summary>
        /// Clicked in code at the start of PostageLogPrintReturnLabel before any Order Lookup field
        /// is filled.
        /// </summary>
        private MenuItem menuItem20;
        private TabPage tabOrderLookupPage;
        private Button VerifyAddressBtn;
        public TextBox OrderNumberTB;
        private TextBox AddressTB;
        public TextBox EmailTB;
        public TextBox PhoneTB;
        private ComboBox WeightCB;
        private TextBox MailpieceLengthTB;
        private TextBox MailpieceWidthTB;
        private TextBox MailpieceHeightTB;
        private CheckBox UseInsuranceCBox;
        public TextBox ValueTB;
        private CheckBox CertifiedMailCB;
        private CheckBox ReturnReceiptCB;
        public TextBox DescriptionTB;
        public TextBox GroupCodeTB;
        public TextBox RubberStamp1TB;
        public TextBox RubberStamp2TB;
        public TextBox RubberStamp3TB;
        private TabControl MainTabControl;
        /// <summary>
        /// Shared record behind the Order Lookup tab; most handlers here write a setting both to a
        /// control and to this record so the two agree.
        /// </summary>
        public static OrderRecord orderLookUpRecord;
        private CheckBox RestrictedDeliveryCB;
        private ComboBox CountryCB;
        private TextBox ZipCodeTB;
        private TextBox StateTB;
        private TextBox CityTB;
        private CheckBox HoldForPickupCB;
        private CheckBox OpenAndDistributeCB;
        private CheckBox AdultSigReqCB;
        private CheckBox AdultSigRestrictedDelCB;
        private CheckBox SaturdayDeliveryCB;
        private CheckBox SignatureRequiredCB;
        private CheckBox HolidayDeliveryCB;
        private CheckBox SundayDeliveryCB;
        private TwoColumnComboBox MailClassCB;
        public TextBox ReferenceID2TB;
        public TextBox ReferenceID3TB;
        public TextBox ReferenceID4TB;
        private DataGridView PostageLogDataGridView;
        private ContextMenuStrip postageLogContextMenuStrip;
        private ToolStripMenuItem printReturnLabelContextMenuItem;
        private CheckBox RegisteredMailCB;
        private CheckBox CodCB;
        private CheckBox SpecialContentsCB;
        private ToolStripMenuItem retryWebStoreShipmentDataUpdateToolStripMenuItem;
        private ToolStripMenuItem cancelWebStoreShipmentDataUpdateToolStripMenuItem;
        private ToolStripMenuItem refundToolStripMenuItem;
        private CheckBox DHLHazMatCB;
        private ToolStripButton MarkUnshippedButton;

        #endregion Public fields

        #endregion Member Fields

        /// <summary>
        /// Right-click handler: selects the row under the mouse, shows its detail, sets which
        /// context menu items are enabled and shows the menu at the mouse point.
        /// </summary>
        private void PostageLogDataGridView_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button == System.Windows.Forms.MouseButtons.Right)
            {
                DataGridView.HitTestInfo hti = this.PostageLogDataGridView.HitTest(e.X, e.Y);
                // RowIndex is negative when the click is on the column header or on empty space
                // below the rows, so no menu appears there.
                if (hti.RowIndex >= 0)
                {
                    if (hti.Type == DataGridViewHitTestType.Cell || hti.Type == DataGridViewHitTestType.RowHeader)
                    {
                        this.PostageLogDataGridView.ClearSelection();
                        this.PostageLogDataGridView.Rows[hti.RowIndex].Selected = true;
                        DataGridViewRow selectedrow = this.PostageLogDataGridView.Rows[hti.RowIndex];

                        // A row with one cell or fewer does not carry the named columns read
                        // below, so the method returns before the menu is shown.
                        if (selectedrow.Cells.Count <= 1)
                        {
                            return;
                        }
                        // Moves the current cell onto the selected row so that the current row and
                        // the selection agree; this can also raise CellEnter, which shows the row
                        // detail.
                        this.PostageLogDataGridView.CurrentCell = this.PostageLogDataGridView.Rows[hti.RowIndex].Cells[this.PostageLogDataGridView.FirstDisplayedScrollingColumnIndex];
                        this.ShowPostageLogItemDetail(hti.RowIndex);

                        // Cancel is enabled only for a web-store row (STORE_ID not null and not
                        // "0") that is a postage print with post-back status exactly 0. For
                        // example STORE_ID 5, PostagePrint, status 0 enables it; status 2 or a
                        // null status disables it. The && order keeps the casts from running on a
                        // null STORE_ID.
                        this.cancelWebStoreShipmentDataUpdateToolStripMenuItem.Enabled =
                        (selectedrow.Cells["STORE_ID"].Value != System.DBNull.Value &&
                         selectedrow.Cells["STORE_ID"].Value.ToString() != "0" &&
                         ((int)selectedrow.Cells["TRANSACTION_TYPE"].Value) == (int)PostageTransactionType.PostagePrint &&
                         ((selectedrow.Cells["WEBSTORE_POSTBACK_STATUS"].Value != System.DBNull.Value) &&
                          ((int)selectedrow.Cells["WEBSTORE_POSTBACK_STATUS"].Value) == 0));

                        // Retry needs the same store and print conditions, but a status of 2 or 3,
                        // so cancel and retry are never both enabled for the same row.
                        this.retryWebStoreShipmentDataUpdateToolStripMenuItem.Enabled =
                        (selectedrow.Cells["STORE_ID"].Value != System.DBNull.Value &&
                         selectedrow.Cells["STORE_ID"].Value.ToString() != "0" &&
                         ((int)selectedrow.Cells["TRANSACTION_TYPE"].Value) == (int)PostageTransactionType.PostagePrint &&
                         (((selectedrow.Cells["WEBSTORE_POSTBACK_STATUS"].Value != System.DBNull.Value) &&
                           ((int)selectedrow.Cells["WEBSTORE_POSTBACK_STATUS"].Value) == 2) ||
                          ((selectedrow.Cells["WEBSTORE_POSTBACK_STATUS"].Value != System.DBNull.Value) &&
                           ((int)selectedrow.Cells["WEBSTORE_POSTBACK_STATUS"].Value) == 3)));

                        // A return label is offered only when the row has no return label type, is
                        // not refunded, is a postage print, and its country is Canada, France or
                        // USA in any letter case, or blank. For example "USA" passes; "Germany"
                        // does not.
                        this.printReturnLabelContextMenuItem.Enabled =
                        (selectedrow.Cells["RETURN_LABEL_TYPE"].Value.ToString().Length == 0 &&
                         selectedrow.Cells["REFUNDED_YN"].Value.ToString() != "Y" &&
                         ((int)selectedrow.Cells["TRANSACTION_TYPE"].Value) == (int)PostageTransactionType.PostagePrint &&
                         ((selectedrow.Cells["TO_COUNTRY"].Value.ToString().ToLower() == "canada" ||
                           selectedrow.Cells["TO_COUNTRY"].Value.ToString().ToLower() == "france" ||
                           selectedrow.Cells["TO_COUNTRY"].Value.ToString().ToLower() == "usa" ||
                           selectedrow.Cells["TO_COUNTRY"].Value.ToString().Length == 0)));
                        // Consolidator labels never get a return label, whatever the checks above
                        // decided.
                        if (selectedrow.Cells["CONSOLIDATOR_LABEL_YN"].Value.ToString() == "Y")
                        {
                            this.printReturnLabelContextMenuItem.Enabled = false;
                        }
                        // The icon and caption follow the country only when the item is enabled; a
                        // disabled item always shows the domestic icon and caption. The bitmaps
                        // are loaded as embedded resources scoped to Form1's namespace, and a new
                        // one is created on each right-click.
                        if ((this.printReturnLabelContextMenuItem.Enabled) &&
                            (selectedrow.Cells["TO_COUNTRY"].Value.ToString().ToLower() == "canada"))
                        {
                            this.printReturnLabelContextMenuItem.Image = new Bitmap(typeof(Form1), "PostageLogCanadaReturnLabelImage.png");
                            this.printReturnLabelContextMenuItem.Text = "Create Canada Returns Shipment";
                        }
                        else if ((this.printReturnLabelContextMenuItem.Enabled) &&
                                (selectedrow.Cells["TO_COUNTRY"].Value.ToString().ToLower() == "france"))
                        {
                            this.printReturnLabelContextMenuItem.Image = new Bitmap(typeof(Form1), "PostageLogFranceReturnLabelImage.png");
                            this.printReturnLabelContextMenuItem.Text = "Create France Returns Shipment";
                        }
                        else
                        {
                            this.printReturnLabelContextMenuItem.Image = new Bitmap(typeof(Form1), "PostageLogDomesticReturnLabelImage.png");
                            this.printReturnLabelContextMenuItem.Text = "Print Return Label";
                        }
                        // Refund is disabled only for rows whose return label type is FPP or FPS;
                        // every other row, including one that is not a postage print, leaves
                        // refund enabled.
                        if ((selectedrow.Cells["RETURN_LABEL_TYPE"].Value.ToString() == "FPP") ||
                            (selectedrow.Cells["RETURN_LABEL_TYPE"].Value.ToString() == "FPS"))
                        {
                            this.refundToolStripMenuItem.Enabled = false;
                        }
                        else
                        {
                            this.refundToolStripMenuItem.Enabled = true;
                        }
                        this.postageLogContextMenuStrip.Show(this.PostageLogDataGridView, e.X, e.Y);
                    }
                }
            }
        }

        /// <summary>
        /// Runs when the keyboard or mouse moves into a cell. It shows that row's detail first,
        /// before the column-count check, so the detail call also runs for a row with one cell or
        /// fewer.
        /// </summary>
        private void PostageLogDataGridView_CellEnter(object sender, DataGridViewCellEventArgs e)
        {
            ShowPostageLogItemDetail(e.RowIndex);
            DataGridViewRow selectedrow = PostageLogDataGridView.Rows[e.RowIndex];
            if (selectedrow.Cells.Count <= 1)
            {
                return;
            }
            // Marking unshipped is allowed only for web-store rows, i.e. STORE_ID neither null nor
            // "0".
            this.MarkUnshippedButton.Enabled = (selectedrow.Cells["STORE_ID"].Value != System.DBNull.Value) &&
                                                (selectedrow.Cells["STORE_ID"].Value.ToString() != "0");
        }

        /// <summary>
        /// Copies one logged shipment into the Order Lookup tab so that a return label can be made
        /// from it. After the optional confirmation it sets the mail class, weight, tracking
        /// option, address, references, dimensions and extra services, switches tabs, and runs
        /// address verification for US addresses.
        /// </summary>
        private void PostageLogPrintReturnLabel(DataGridViewRow row)
        {
            // The same key is given to CheckReminder and to the prompt dialog; while CheckReminder
            // returns false the prompt is shown, and any answer but Yes stops before anything is
            // changed.
            if (CheckReminder("Postage Log Print Return Label") == false)
            {
                // The wording matches the caption the context menu gives the same country,
                // compared here in upper case.
                string returnlabeldescription = "Print Return Label";
                if (row.Cells["TO_COUNTRY"].Value.ToString().ToUpper() == "CANADA")
                {
                    returnlabeldescription = "Create Canada Returns Shipment";
                }
                else if (row.Cells["TO_COUNTRY"].Value.ToString().ToUpper() == "FRANCE")
                {
                    returnlabeldescription = "Create France Returns Shipment";
                }
                YesNoRemindMsgBox dlg = new YesNoRemindMsgBox(this.Icon, "The address will be transferred to the Order Lookup tab." +
                                                               "  Click " + returnlabeldescription +
                                                               " on the File menu when you are ready to print the label." +
                                                               Environment.NewLine + Environment.NewLine + 
                                                               "Would you like to continue?",
                                                               "Print Return Label", "Postage Log Print Return Label");
                dlg.Owner = this;
                if (DialogResult.Yes != dlg.ShowDialog())
                {
                    return;
                }
            }
            // PerformClick runs menuItem20's Click handler at once, so it finishes before any
            // field below is filled and the row's values are the last ones written.
            this.menuItem20.PerformClick();

            // Chooses the record's mail class by comparing the text of a MailClass built from each
            // entry's service with the MAILCLASS cell; the first match wins, and no match leaves
            // the previous mail class.
            foreach (MailClass mcl in orderLookUpRecord.MailClasses)
            {
                if (new MailClass(mcl.MailService).ToString() == row.Cells["MAILCLASS"].Value.ToString())
                {
                    orderLookUpRecord.MailClass = mcl;
                    break;
                }
            }

            // The combo box is matched separately in the same way, so both the record and the
            // visible selection end up on the logged mail class.
            foreach (MailClass mclitem in this.MailClassCB.Items)
            {
                if (new MailClass(mclitem.MailService).ToString() == row.Cells["MAILCLASS"].Value.ToString())
                {
                    this.MailClassCB.SelectedItem = mclitem;
                    break;
                }
            }

            // Any failure to read WEIGHT as a decimal, such as a null cell, falls back to zero,
            // which then selects the first weight class in the list.
            decimal weightvalue = new decimal(0);
            try { weightvalue = (decimal)row.Cells["WEIGHT"].Value; }
            catch { weightvalue = new decimal(0); }
            // Takes the first weight class, in list order, whose OunceTenths is at least ten times
            // the logged weight. For example weight 3.25 gives 32.5; with classes 10, 20 and 40 in
            // that order, 40 is chosen. If none is large enough the selection stays as it was.
            foreach (WeightClass w in this.WeightCB.Items)
            {
                if (weightvalue * 10 <= w.OunceTenths)
                {
                    this.WeightCB.SelectedItem = w;
                    break;
                }
            }

            // The record's weight is chosen by the same rule from its own Weights list,
            // independently of the combo box.
            foreach (WeightClass w in orderLookUpRecord.Weights)
            {
                if (weightvalue * 10 <= w.OunceTenths)
                {
                    orderLookUpRecord.Weight = w;
                    break;
                }
            }

            // The tracking option comes from the log: option 512 gives SCAN_BASED_RETURN_RECEIPT
            // when CountryCB reads "UNITED STATES" and SDR otherwise, option 8192 gives RRM, and
            // anything else gives None. CountryCB is read here, before the row's country is
            // selected further down.
            ServiceOptionClass serviceOption;
            if (PostageLog.CheckOptionalService((int)row.Cells["PID"].Value, 512) == true)
            {
                if (this.CountryCB.Text.ToUpper() == "UNITED STATES")
                {
                    serviceOption = new ServiceOptionClass(ServiceOption.SCAN_BASED_RETURN_RECEIPT);
                }
                else
                {
                    serviceOption = new ServiceOptionClass(ServiceOption.SDR);
                }
            }
            else if (PostageLog.CheckOptionalService((int)row.Cells["PID"].Value, 8192) == true)
            {
                serviceOption = new ServiceOptionClass(ServiceOption.RRM);
            }
            else
            {
                serviceOption = new ServiceOptionClass(ServiceOption.None);
            }
            this.SelectTrackingCbItem(serviceOption);

            // Joins the non-empty name, company and address lines with newlines, and Trim drops
            // the trailing newline. For example name "A", empty company and address1 "1 Main" give
            // "A", a newline, then "1 Main".
            string resultstring = string.Empty;
            if (row.Cells["TO_NAME"].Value.ToString().Length > 0)
            {
                resultstring = resultstring + row.Cells["TO_NAME"].Value.ToString() + Environment.NewLine;
            }
            if (row.Cells["TO_COMPANY"].Value.ToString().Length > 0)
            {
                resultstring = resultstring + row.Cells["TO_COMPANY"].Value.ToString() + Environment.NewLine;
            }
            if (row.Cells["TO_ADDRESS1"].Value.ToString().Length > 0)
            {
                resultstring = resultstring + row.Cells["TO_ADDRESS1"].Value.ToString() + Environment.NewLine;
            }
            if (row.Cells["TO_ADDRESS2"].Value.ToString().Length > 0)
            {
                resultstring = resultstring + row.Cells["TO_ADDRESS2"].Value.ToString() + Environment.NewLine;
            }
            if (row.Cells["TO_ADDRESS3"].Value.ToString().Length > 0)
            {
                resultstring = resultstring + row.Cells["TO_ADDRESS3"].Value.ToString() + Environment.NewLine;
            }
            if (row.Cells["TO_ADDRESS4"].Value.ToString().Length > 0)
            {
                resultstring = resultstring + row.Cells["TO_ADDRESS4"].Value.ToString() + Environment.NewLine;
            }
            this.AddressTB.Text = resultstring.Trim();

            this.CityTB.Text = row.Cells["TO_CITY"].Value.ToString();
            this.StateTB.Text = row.Cells["TO_STATE_PROVINCE"].Value.ToString();
            this.ZipCodeTB.Text = row.Cells["TO_POSTALCODE"].Value.ToString();

            // Selects the country whose name matches the logged country ignoring case; with no
            // match the previous selection stays.
            foreach (Country c in this.CountryCB.Items)
            {
                if (c.CountryName.ToUpper() == row.Cells["TO_COUNTRY"].Value.ToString().ToUpper())
                {
                    this.CountryCB.SelectedItem = c;
                    break;
                }
            }
            this.EmailTB.Text = row.Cells["TO_EMAIL"].Value.ToString();
            this.PhoneTB.Text = row.Cells["TO_PHONE"].Value.ToString();

            // DECLARED_VALUE must hold a decimal, as there is no fallback here as for WEIGHT; "c2"
            // formats it as currency in the current culture with two decimals.
            this.ValueTB.Text = ((decimal)row.Cells["DECLARED_VALUE"].Value).ToString("c2");
            this.DescriptionTB.Text = row.Cells["DESCRIPTION"].Value.ToString();
            this.OrderNumberTB.Text = row.Cells["REFERENCE_ID1"].Value.ToString();
            this.ReferenceID2TB.Text = row.Cells["REFERENCE_ID2"].Value.ToString();
            this.ReferenceID3TB.Text = row.Cells["REFERENCE_ID3"].Value.ToString();
            this.ReferenceID4TB.Text = row.Cells["REFERENCE_ID4"].Value.ToString();
            this.GroupCodeTB.Text = row.Cells["GROUPCODE"].Value.ToString();
            // When the first rubber stamp is empty, the tracking ID is put in its place.
            this.RubberStamp1TB.Text = (row.Cells["RUBBERSTAMP1"].Value.ToString().Length == 0)
                                       ? row.Cells["TRACKING_ID"].Value.ToString()
                                       : row.Cells["RUBBERSTAMP1"].Value.ToString();
            this.RubberStamp2TB.Text = row.Cells["RUBBERSTAMP2"].Value.ToString();
            this.RubberStamp3TB.Text = row.Cells["RUBBERSTAMP3"].Value.ToString();

            // "f2" writes each dimension with two decimals, for example 12.5 becomes "12.50".
            this.MailpieceLengthTB.Text = ((decimal)row.Cells["LENGTH"].Value).ToString("f2");
            this.MailpieceWidthTB.Text = ((decimal)row.Cells["WIDTH"].Value).ToString("f2");
            this.MailpieceHeightTB.Text = ((decimal)row.Cells["HEIGHT"].Value).ToString("f2");

            // Every extra service is cleared on both the record and its checkbox first, so none
            // from a previous order survive; the log values below set only the checkboxes.
            orderLookUpRecord.AdultSignatureRequired = false;
            this.AdultSigReqCB.Checked = false;
            orderLookUpRecord.AdultSignatureRestrictedDelivery = false;
            this.AdultSigRestrictedDelCB.Checked = false;
            orderLookUpRecord.CertifiedMail = false;
            this.CertifiedMailCB.Checked = false;
            orderLookUpRecord.Cod = false;
            this.CodCB.Checked = false;
            orderLookUpRecord.HoldForPickup = false;
            this.HoldForPickupCB.Checked = false;
            orderLookUpRecord.HolidayDelivery = false;
            this.HolidayDeliveryCB.Checked = false;
            orderLookUpRecord.OpenAndDistribute = false;
            this.OpenAndDistributeCB.Checked = false;
            orderLookUpRecord.RegisteredMail = false;
            this.RegisteredMailCB.Checked = false;
            orderLookUpRecord.RestrictedDelivery = false;
            this.RestrictedDeliveryCB.Checked = false;
            orderLookUpRecord.ReturnReceipt = false;
            this.ReturnReceiptCB.Checked = false;
            orderLookUpRecord.SaturdayDelivery = false;
            this.SaturdayDeliveryCB.Checked = false;
            orderLookUpRecord.SignatureRequired = false;
            this.SignatureRequiredCB.Checked = false;
            orderLookUpRecord.SundayDelivery = false;
            this.SundayDeliveryCB.Checked = false;

            // turn on these services as indicated
            this.AdultSigReqCB.Checked = PostageLog.CheckOptionalService((int)row.Cells["PID"].Value, 131072);
            this.AdultSigRestrictedDelCB.Checked = PostageLog.CheckOptionalService((int)row.Cells["PID"].Value, 262144);
            this.CertifiedMailCB.Checked = PostageLog.CheckOptionalService((int)row.Cells["PID"].Value, 4);
            this.CodCB.Checked = PostageLog.CheckOptionalService((int)row.Cells["PID"].Value, 2048);
            this.HoldForPickupCB.Checked = PostageLog.CheckOptionalService((int)row.Cells["PID"].Value, 524288);
            this.OpenAndDistributeCB.Checked = PostageLog.CheckOptionalService((int)row.Cells["PID"].Value, 65536);
            this.RegisteredMailCB.Checked = PostageLog.CheckOptionalService((int)row.Cells["PID"].Value, 1);
            this.RestrictedDeliveryCB.Checked = PostageLog.CheckOptionalService((int)row.Cells["PID"].Value, 8);
            this.ReturnReceiptCB.Checked = PostageLog.CheckOptionalService((int)row.Cells["PID"].Value, 128);

            // Insurance is checked whenever the logged INSURANCE_TYPE is above zero.
            this.UseInsuranceCBox.Checked = (int)row.Cells["INSURANCE_TYPE"].Value > 0;

            this.MainTabControl.SelectedTab = this.tabOrderLookupPage;

            // Address verification runs automatically only when the selected country's code is
            // "US".
            Country testcountry = (Country)this.CountryCB.SelectedItem;
            if (testcountry.CountryCode == "US")
            {
                this.VerifyAddressBtn.PerformClick();
            }
        }

        /// <summary>
        /// File-menu handler. When nothing is selected it selects the current cell's row first,
        /// then passes the first selected row to PostageLogPrintReturnLabel; with no current cell
        /// and no selection it does nothing.
        /// </summary>
        private void DomesticReturnLabelToolStripMenuItem_Click(object sender, EventArgs e)
        {
            ToolStripMenuItem clicked = (ToolStripMenuItem)sender;

            if (this.PostageLogDataGridView.SelectedRows.Count == 0)
            {
                if (this.PostageLogDataGridView.CurrentCell != null)
                {
                    if (this.PostageLogDataGridView.CurrentCell != null)
                    {
                        this.PostageLogDataGridView.Rows[this.PostageLogDataGridView.CurrentCell.OwningRow.Index].Selected = true;
                    }
                }
            }
            if (this.PostageLogDataGridView.SelectedRows.Count > 0)
            {
                if (this.PostageLogDataGridView.SelectedRows[0] != null)
                {
                    this.PostageLogPrintReturnLabel(this.PostageLogDataGridView.SelectedRows[0]);
                }
            }
        }

        /// <summary>
        /// Context-menu handler with the same selection fallback as the File-menu handler above, so
        /// both routes start the same return-label flow.
        /// </summary>
        private void printReturnLabelContextMenuItem_Click(object sender, EventArgs e)
        {
            ToolStripMenuItem clicked = (ToolStripMenuItem)sender;

            if (this.PostageLogDataGridView.SelectedRows.Count == 0)
            {
                if (this.PostageLogDataGridView.CurrentCell != null)
                {
                    if (this.PostageLogDataGridView.CurrentCell != null)
                    {
                        this.PostageLogDataGridView.Rows[this.PostageLogDataGridView.CurrentCell.OwningRow.Index].Selected = true;
                    }
                }
            }
            if (this.PostageLogDataGridView.SelectedRows.Count > 0)
            {
                if (this.PostageLogDataGridView.SelectedRows[0] != null)
                {
                    this.PostageLogPrintReturnLabel(this.PostageLogDataGridView.SelectedRows[0]);
                }
            }
        }

        /// <summary>
        /// Writes the reply postage choice straight to the record; this handler does not refresh
        /// the postage display.
        /// </summary>
        private void ReplyPostageChkB_CheckedChanged(object sender, EventArgs e)
        {
            orderLookUpRecord.ReplyPostage = ReplyPostageChkB.Checked;
        }

        /// <summary>
        /// Control states are updated before the postage is recalculated.
        /// </summary>
        private void DeliverBy1030CB_CheckedChanged(object sender, EventArgs e)
        {
            EnableDisableServiceOptionControls();
            UpdatePostageDisplay();
        }

        /// <summary>
        /// Opens the hazmat dialog for the selected mail class; on OK it checks DHLHazMatCB and
        /// saves the code and phone to the profile and the record. Checking the box can run
        /// DHLHazMatCB_CheckedChanged first, which copies the old profile values, and the lines
        /// after it then overwrite them with the dialog's values. Cancel changes nothing.
        /// </summary>
        private void DHLHazMatLinkLabel_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            DHLeCommHazMatForm HazMatDlg = new DHLeCommHazMatForm();
            HazMatDlg.Owner = this;
            HazMatDlg.mailclass = (MailClass)this.MailClassCB.SelectedItem;
            if (DialogResult.OK == HazMatDlg.ShowDialog())
            {
                this.DHLHazMatCB.Checked = true;
                orderLookUpRecord.SpecialContentsType = SpecialContentType.dhl_ecommerce_hazmat;

                ActiveProfile.HazMatDescription = HazMatDlg.HazMatCode;
                orderLookUpRecord.HazMatDescription = ActiveProfile.HazMatDescription;

                ActiveProfile.HazMatPhone = HazMatDlg.HazMatPhone;
                orderLookUpRecord.HazMatPhone = ActiveProfile.HazMatPhone;

                EnableDisableServiceOptionControls();
                UpdatePostageDisplay();
            }
        }

        /// <summary>
        /// Keeps the hazmat checkbox, SpecialContentsCB and the record in step once initialize_done
        /// is true; this handler updates control states but does not recalculate postage.
        /// </summary>
        private void DHLHazMatCB_CheckedChanged(object sender, EventArgs e)
        {
            if (initialize_done)
            {
                if (DHLHazMatCB.Checked)
                {
                    this.SpecialContentsCB.Enabled = false;

                    orderLookUpRecord.SpecialContentsType = SpecialContentType.dhl_ecommerce_hazmat;

                    // An empty profile value is not copied, so the record keeps whatever
                    // description or phone it already had.
                    if (ActiveProfile.HazMatDescription.Length > 0)
                    {
                        orderLookUpRecord.HazMatDescription = ActiveProfile.HazMatDescription;
                    }

                    if (ActiveProfile.HazMatPhone.Length > 0)
                    {
                        orderLookUpRecord.HazMatPhone = ActiveProfile.HazMatPhone;
                    }
                }
                else
                {
                    // Unchecking SpecialContentsCB can run its own handler, which sets the profile
                    // flag off, sets the type to None and refreshes postage, before the record's
                    // hazmat fields are cleared here.
                    this.SpecialContentsCB.Enabled = true;
                    this.SpecialContentsCB.Checked = false;
                    orderLookUpRecord.SpecialContentsType = SpecialContentType.None;
                    orderLookUpRecord.HazMatDescription = string.Empty;
                    orderLookUpRecord.HazMatPhone = string.Empty;
                }

                this.EnableDisableServiceOptionControls();
            }
        }

        /// <summary>
        /// On OK the chosen type is saved to the profile as its enum name. The checkbox and the
        /// record are set only while SpecialContentsCB is enabled, which is not the case while the
        /// hazmat box is checked.
        /// </summary>
        private void SpecialContentsLinkLabel_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            SpecialContentsForm specialform = new SpecialContentsForm();
            specialform.Owner = this;
            if (DialogResult.OK == specialform.ShowDialog())
            {
                ActiveProfile.SpecialContentType = specialform.SpecialContentsType.ToString();
                if (this.SpecialContentsCB.Enabled == true)
                {
                    SpecialContentsCB.Checked = true;
                    orderLookUpRecord.SpecialContentsType = specialform.SpecialContentsType;
                }
                EnableDisableServiceOptionControls();
                UpdatePostageDisplay();
            }
        }

        /// <summary>
        /// The dialog saves the container, mail class enclosed and mailpiece enclosed to the
        /// profile, which the rating and the label's order read.
        /// </summary>
        private void OpenAndDistributeOptionsLinkLabel_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            OpenAndDistributeOptionsForm optionsform = new OpenAndDistributeOptionsForm();
            optionsform.Owner = this;
            if (DialogResult.OK == optionsform.ShowDialog())
            {
                // Postage is recalculated only when the dialog closes with OK.
                UpdatePostageDisplay();
            }
        }

        /// <summary>
        /// Turns the profile's special-content type string back into the record's enum by comparing
        /// it with each enum name. For example "dangerous_corrosive" gives dangerous_corrosive; an
        /// unknown or empty string, or an unchecked box, gives None.
        /// </summary>
        private void SpecialContentsCB_CheckedChanged(object sender, EventArgs e)
        {
            ActiveProfile.bSpecialContents = this.SpecialContentsCB.Checked;
            if (this.SpecialContentsCB.Checked == true)
            {
                if (ActiveProfile.SpecialContentType == SpecialContentType.dangerous_radioactive.ToString())
                {
                    orderLookUpRecord.SpecialContentsType = SpecialContentType.dangerous_radioactive;
                }
                else if (ActiveProfile.SpecialContentType == SpecialContentType.dangerous_corrosive.ToString())
                {
                    orderLookUpRecord.SpecialContentsType = SpecialContentType.dangerous_corrosive;
                }
                else if (ActiveProfile.SpecialContentType == SpecialContentType.dangerous_other.ToString())
                {
                    orderLookUpRecord.SpecialContentsType = SpecialContentType.dangerous_other;
                }
                else if (ActiveProfile.SpecialContentType == SpecialContentType.dhl_ecommerce_hazmat.ToString())
                {
                    orderLookUpRecord.SpecialContentsType = SpecialContentType.dhl_ecommerce_hazmat;
                }
                else if (ActiveProfile.SpecialContentType == SpecialContentType.dangerous_toxicinfectioussubstances.ToString())
                {
                    orderLookUpRecord.SpecialContentsType = SpecialContentType.dangerous_toxicinfectioussubstances;
                }
                else if (ActiveProfile.SpecialContentType == SpecialContentType.dangerous_lithiumbatteries.ToString())
                {
                    orderLookUpRecord.SpecialContentsType = SpecialContentType.dangerous_lithiumbatteries;
                }
                else
                {
                    orderLookUpRecord.SpecialContentsType = SpecialContentType.None;
                }
            }
            else
            {
                orderLookUpRecord.SpecialContentsType = SpecialContentType.None;
            }
            EnableDisableServiceOptionControls();
            UpdatePostageDisplay();
        }

        /// <summary>
        /// Opens a fixed web page for scheduling a package pickup through OpenWebPage.
        /// </summary>
        private void SchedulePickupMenuItem_Click(object sender, EventArgs e)
        {
            OpenWebPage("https://tools.usps.com/go/ScheduleAPickupAction!input.action");
        }

        /// <summary>
        /// Opens a fixed web page for ordering shipping supplies through OpenWebPage.
        /// </summary>
        private void OrderAdditionalPackagingMenuItem_Click(object sender, EventArgs e)
        {
            OpenWebPage("https://store.usps.com/store/browse/category.jsp?categoryId=catGetMailingShippingSupplies&categoryNavIds=catGetMailingShippingSupplies");
        }

        /// <summary>
        /// Clears the group box to the control color and redraws only its caption at offset (5, 0)
        /// in a fixed blue (0, 94, 157), so no frame line is left around the box.
        /// </summary>
        private void PaintBorderlessGroupBox(object sender, PaintEventArgs p)
        {
            Color color = new Color();
            color = Color.FromArgb(0, 94, 157);

            GroupBox groupBox = (GroupBox)sender;
            p.Graphics.Clear(SystemColors.Control);
            p.Graphics.DrawString(groupBox.Text, groupBox.Font, new SolidBrush(color), 5, 0);
        }

        /// <summary>
        /// Shows the response files dialog modally with the form's icon.
        /// </summary>
        private void ViewResponseFilesMenuItem_Click(object sender, EventArgs e)
        {
            CpmsResponseFilesForm dlg = new CpmsResponseFilesForm();
            dlg.Owner = this;
            dlg.Icon = this.Icon;
            dlg.ShowDialog();
        }

        private void AddressStatusLBL1_TextChanged(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Collects each distinct order number of web-store postage prints that have no post-back
        /// result yet and belong to the plugin's account, asks the plugin for their statuses, and
        /// writes each answer to the postage log and to every grid row with that order number.
        /// </summary>
        private void CheckWebStorePostBackStatus()
        {
            List<string> internalcontrolnumbers = new List<string>();
            foreach (DataGridViewRow row in this.PostageLogDataGridView.Rows)
            {
                if ((row.Cells["STORE_ID"] != null) &&
                    (row.Cells["TRANSACTION_TYPE"] != null) &&
                    (row.Cells["WEBSTORE_POSTBACK_STATUS"] != null) &&
                    (row.Cells["ACCOUNT_NUM"] != null) &&
                    (row.Cells["REFERENCE_ID1"] != null))
                {
                    if ((row.Cells["STORE_ID"].Value != System.DBNull.Value) &&
                        ((int)row.Cells["STORE_ID"].Value > 0) &&
                        ((int)row.Cells["TRANSACTION_TYPE"].Value == (int)PostageTransactionType.PostagePrint))
                    {
                        // A null or 0 post-back status counts as still pending; rows in any other
                        // state are not queried again.
                        if ((row.Cells["WEBSTORE_POSTBACK_STATUS"].Value == System.DBNull.Value) ||
                            ((int)row.Cells["WEBSTORE_POSTBACK_STATUS"].Value == 0))
                        {
                            // The Contains check keeps each order number once, so two pending rows
                            // for the same order produce a single entry in the request.
                            if ((row.Cells["ACCOUNT_NUM"].Value.ToString() == Form1.WebStorePlugin.AccountNumber) &&
                                (internalcontrolnumbers.Contains(row.Cells["REFERENCE_ID1"].Value.ToString()) == false))
                            {
                                internalcontrolnumbers.Add(row.Cells["REFERENCE_ID1"].Value.ToString());
                            }
                        }
                    }
                }
            }
            // No request is made when nothing is pending or when the plugin's account number or
            // password is empty.
            if ((internalcontrolnumbers.Count > 0) &&
                (Form1.WebStorePlugin.AccountNumber.Length > 0) &&
                (Form1.WebStorePlugin.AccountPassword.Length > 0))
            {
                List<PluginShipmentData> postBackStatuses = new List<PluginShipmentData>();
                postBackStatuses = Form1.WebStorePlugin.GetPostBackStatus(internalcontrolnumbers);
                foreach (PluginShipmentData i in postBackStatuses)
                {
                    // Matching is by REFERENCE_ID1 alone, so every grid row with that order number
                    // takes the returned status, whatever its store or transaction type.
                    foreach (DataGridViewRow row in this.PostageLogDataGridView.Rows)
                    {
                        if (row.Cells["REFERENCE_ID1"].Value.ToString() == i.ReferenceId)
                        {
                            Form1.PostageLog.UpdateWebStorePostBackStatus(row.Cells["REFERENCE_ID1"].Value.ToString(),
                                                                          row.Cells["TRACKING_ID"].Value.ToString(),
                                                                          i.Status, i.ErrorMessage);

                            // The grid cell is updated too, so the right-click menu rules read the
                            // new status without reloading the log.
                            row.Cells["WEBSTORE_POSTBACK_STATUS"].Value = i.Status;
                            if (i.Status == 2)
                            {
                                row.Cells["StatusText"].Value = "Web store update failed";
                                row.Cells["ERROR_MESSAGE"].Value = i.ErrorMessage;
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// RunWorkerAsync cannot be called while the worker is busy, so ticks that arrive during a
        /// run are skipped.
        /// </summary>
        private void WebStorePostbackStatusCheckTimer_Tick(object sender, EventArgs e)
        {
            if (this.WebStorePostbackStatusWorker.IsBusy == false)
            {
                this.WebStorePostbackStatusWorker.RunWorkerAsync();
            }
        }

        private void retryWebStorePostBackContextMenuItem_Click(object sender, EventArgs e)
        {
            // Does nothing when no row is selected; unlike the return-label handlers it does not
            // fall back to the current cell.
            if (this.PostageLogDataGridView.SelectedRows.Count > 0)
            {
                try
                {
                    DataGridViewRow row = this.PostageLogDataGridView.SelectedRows[0];
                    if (row.Cells.Count <= 1)
                    {
                        return;
                    }

                    PluginShipmentData postbackshipmentdata = new PluginShipmentData();
                    postbackshipmentdata.StoreID = row.Cells["Store_ID"].Value.ToString();
                    postbackshipmentdata.ReferenceId = row.Cells["REFERENCE_ID1"].Value.ToString();
                    postbackshipmentdata.TrackingNumber = row.Cells["TRACKING_ID"].Value.ToString();
                    try
                    {
                        // If SetShipmentData throws, the error is shown and neither the postage
                        // log nor the grid is changed.
                        postbackshipmentdata = BatchPrintShipmentDataPlugin.SetShipmentData(postbackshipmentdata);
                    }
                    catch (Exception ex)
                    {
                        this.Cursor = Cursors.Default;
                        // The detail text is the inner exception's message when it has one and is
                        // not empty, otherwise the exception's own message.
                        DetailMessageBox storepostbackdlg = new DetailMessageBox("An error occurred while updating the web store. The label for your order has been printed, but the order status and tracking number"
                                                                                  + Environment.NewLine + "could not be automatically posted. You will need to manually update this order in your Web Store.",
                                                                                  (ex.InnerException != null) && (ex.InnerException.Message.Length > 0)
                                                                                      ? ex.InnerException.Message
                                                                                      : ex.Message,
                                                                                  Form1.AppTitle);
                        storepostbackdlg.Owner = this;
                        storepostbackdlg.ShowDialog();
                        return;
                    }

                    // A failure to save the status is shown, but the grid below is still updated
                    // with the plugin's result.
                    try
                    {
                        PostageLog.UpdateWebStorePostBackStatus(postbackshipmentdata.ReferenceId,
                                                                postbackshipmentdata.TrackingNumber,
                                                                postbackshipmentdata.Status,
                                                                postbackshipmentdata.ErrorMessage);
                    }
                    catch (Exception ex)
                    {
                        this.Cursor = Cursors.Default;
                        DetailMessageBox dpostagelogupdatedlg = new DetailMessageBox("The postage log could not be updated with the new web store post-back status.",
                                                                                     ex.ToString(),
                                                                                     Form1.AppTitle);
                        dpostagelogupdatedlg.Owner = this;
                        dpostagelogupdatedlg.ShowDialog();
                    }

                    // Updates every web-store postage print whose tracking ID equals the returned
                    // one, and clears its cancelled mark. A null STORE_ID gives empty text, so the
                    // first test stops the int cast from running on it.
                    foreach (DataGridViewRow row1 in this.PostageLogDataGridView.Rows)
                    {
                        if ((row1.Cells["STORE_ID"].Value.ToString().Length > 0) &&
                            ((int)row1.Cells["STORE_ID"].Value > 0) &&
                            ((int)row1.Cells["TRANSACTION_TYPE"].Value == (int)PostageTransactionType.PostagePrint) &&
                            (row1.Cells["TRACKING_ID"].Value.ToString().Length > 0) &&
                            (row1.Cells["TRACKING_ID"].Value.ToString() == postbackshipmentdata.TrackingNumber))
                        {
                            row1.Cells["WEBSTORE_POSTBACK_STATUS"].Value = postbackshipmentdata.Status;
                            row1.Cells["WEBSTORE_POSTBACK_CANCELLED"].Value = string.Empty;
                            // Status 2 shows the failure text; any other status clears it.
                            if (postbackshipmentdata.Status == 2)
                            {
                                row1.Cells["StatusText"].Value = "Web store update failed";
                            }
                            else
                            {
                                row1.Cells["StatusText"].Value = string.Empty;
                            }
                        }
                    }

                    // Refreshes the detail pane so that it shows the updated status of the current
                    // row.
                    if (this.PostageLogDataGridView.CurrentRow != null)
                    {
                        this.ShowPostageLogItemDetail(this.PostageLogDataGridView.CurrentRow.Index);
                    }
                }
                catch (Exception ex)
                {
                    // Any other error, including one reading the row's cells, ends the retry with
                    // a general message.
                    this.Cursor = Cursors.Default;
                    DetailMessageBox dpostagelogupdatedlg = new DetailMessageBox("An error occurred while posting back to the web store.", ex.Message, Form1.AppTitle);
                    dpostagelogupdatedlg.Owner = this;
                    dpostagelogupdatedlg.ShowDialog();
                }
            }
        }
    }
}
