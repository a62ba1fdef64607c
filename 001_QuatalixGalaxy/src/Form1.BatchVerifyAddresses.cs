/*
 * Runs the orders grid on the batch tab and changes the form when the active tab changes. The post
 * office and country columns get read-only combo box editors, and each works in three steps.
 * Activation fills the list and attaches a selection handler. Each selection writes the chosen
 * object into the current row's OrderRecord. Deactivation sets an empty value to the first option
 * and detaches the handler. VerifyAddresses walks the selected rows in their displayed order,
 * sends each one to a verifier chosen by mail service and country, and updates a progress bar.
 * Between rows it calls Application.DoEvents, so a request that sets bStopDaz can end the run
 * early.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.ServiceModel;
using System.Web;
using System.Windows.Forms;
using System.Net.Mail;
using System.Security.Cryptography;
using System.Security.Cryptography.Xml;
using System.Drawing.Printing;
using System.Drawing.Drawing2D;

using Quatalix;

using TalleRel.Common;
using TalleRel.AddressBook;
using Microsoft.Win32;

using System.Security.Permissions;
using System.Security.Policy;
using System.Security.Principal;

using TalleRel.Plugins.Interfaces;

namespace Quatalix.Galaxy 
{ 
    /// <summary>
    /// Summary description for Form1.
    /// </summary>
    public partial class Form1 : System.Windows.Forms.Form
    {
        /// <summary>
        /// Builds one editor that every cell of the PostOffice column shares. The template list
        /// starts empty because each order has its own PostOfficeOptions, so items are loaded per
        /// row at activation. The read-only text area and AllowFreeText false mean only a listed
        /// PostOffice object can be chosen.
        /// </summary>
        private void ConfigurePostOfficeComboBoxEditor()
        {
            Xceed.Grid.Editors.ComboBoxEditor PostOfficeComboBoxEditor = new Xceed.Grid.Editors.ComboBoxEditor();

            //  Get a reference to the list control of the editor
            Xceed.Editors.WinComboBox PostOfficeList = PostOfficeComboBoxEditor.TemplateControl;

            // Disable free text in edit area
            PostOfficeList.TextBoxArea.ReadOnly = true;

            // Disallow free text in list control
            PostOfficeList.AllowFreeText = false;

            // Add columns
            PostOfficeList.Columns.Add(new Xceed.Editors.ColumnInfo("PostOffice", typeof(PostOffice)));

            // ValueMember points at the single "PostOffice" column added above, so the editor's
            // value is the PostOffice object itself, not its text.
            PostOfficeComboBoxEditor.ValueMember = "PostOffice";

            // Set the combo box for this grid column
            OrdersGrid.Columns["PostOffice"].CellEditorManager = PostOfficeComboBoxEditor;

            // Handle the editor events
            OrdersGrid.Columns["PostOffice"].CellEditorManager.ActivatingControl += new Xceed.Grid.Editors.CellEditorEventHandler(PostOfficeCell_ActivatingControl);
            // Activation attaches PostOfficeCellCB_SelectedValueChanged and deactivation detaches
            // it, so the selection handler is attached only while a cell is being edited.
            OrdersGrid.Columns["PostOffice"].CellEditorManager.DeactivatingControl += new Xceed.Grid.Editors.CellEditorEventHandler(PostOfficeCell_DeactivatingControl);
        }

        /// <summary>
        /// Runs when the editor control is shown for a cell and rebuilds the list from that row's
        /// order. Cells that are not DataCells are skipped.
        /// </summary>
        void PostOfficeCell_ActivatingControl(object sender, Xceed.Grid.Editors.CellEditorEventArgs e)
        {
            //
            // Add the drop down options into the combo box
            //
            Xceed.Grid.DataCell dc = e.Cell as Xceed.Grid.DataCell;

            if (dc != null)
            {
                Xceed.Editors.WinComboBox PostOfficeList = (Xceed.Editors.WinComboBox) e.Control;
                PostOfficeList.SelectedValueChanged += PostOfficeCellCB_SelectedValueChanged;

                // EndEdit commits any pending edit on the row before its SourceObject is read.
                Xceed.Grid.DataRow DataRecord = (Xceed.Grid.DataRow) dc.ParentRow;

                //Commit changes
                DataRecord.EndEdit();

                OrderRecord order = (OrderRecord)DataRecord.SourceObject;

                PostOfficeList.Items.Clear();
                // The drop-down height matches the option count, so every option shows at once.
                // For example, three offices give three visible rows.
                PostOfficeList.MaxDropDownItems = order.PostOfficeOptions.Count;

                foreach (PostOffice office in order.PostOfficeOptions)
                {
                    PostOfficeList.Items.Add(office);
                }
            }
        }

        /// <summary>
        /// The sender is the combo box, not the cell, so the row is taken from
        /// OrdersGrid.CurrentRow, which is the row being edited.
        /// </summary>
        void PostOfficeCellCB_SelectedValueChanged(object sender, EventArgs e)
        {
            Xceed.Grid.DataRow DataRecord = (Xceed.Grid.DataRow)OrdersGrid.CurrentRow;
            if (DataRecord != null)
            {
                //Commit changes
                DataRecord.EndEdit();

                OrderRecord order = (OrderRecord)DataRecord.SourceObject;
                Xceed.Editors.WinComboBox PostOfficeList = (Xceed.Editors.WinComboBox)sender;
                // SelectedValue is the PostOffice object because of the ValueMember set in
                // ConfigurePostOfficeComboBoxEditor.
                order.PostOffice = (PostOffice)PostOfficeList.SelectedValue;
            }
        }

        /// <summary>
        /// Runs when editing of the cell ends.
        /// </summary>
        void PostOfficeCell_DeactivatingControl(object sender, Xceed.Grid.Editors.CellEditorEventArgs e)
        {
            //
            // If the user did not select a post office, the records postoffice property is set to the first in the list
            //
            Xceed.Grid.DataCell dc = e.Cell as Xceed.Grid.DataCell;

            if (dc != null)
            {
                Xceed.Grid.DataRow DataRecord = (Xceed.Grid.DataRow)dc.ParentRow;

                //Commit changes
                DataRecord.EndEdit();

                OrderRecord order = (OrderRecord)DataRecord.SourceObject;

                // The first option is used only when nothing was chosen and at least one option
                // exists. With an empty option list, PostOffice stays null.
                if ((order.PostOffice == null) && (order.PostOfficeOptions.Count > 0))
                {
                    order.PostOffice = (PostOffice)order.PostOfficeOptions[0];
                }

                Xceed.Editors.WinComboBox PostOfficeList = (Xceed.Editors.WinComboBox)e.Control;
                // Detaches the handler attached at activation, so a later activation does not add
                // a second copy.
                PostOfficeList.SelectedValueChanged -= PostOfficeCellCB_SelectedValueChanged;
            }
        }

        /// <summary>
        /// Same structure as the post office editor, but the list comes from the form-wide
        /// CountryListArray, which is the same for every row.
        /// </summary>
        private void ConfigureCountryComboBoxEditor()
        {
            Xceed.Grid.Editors.ComboBoxEditor CountryComboBoxEditor = new Xceed.Grid.Editors.ComboBoxEditor();

            //  Get a reference to the list control of the editor
            Xceed.Editors.WinComboBox CountryList = CountryComboBoxEditor.TemplateControl;

            // Disable free text in edit area
            CountryList.TextBoxArea.ReadOnly = true;

            // Disallow free text in list control
            CountryList.AllowFreeText = false;

            // Add columns
            CountryList.Columns.Add(new Xceed.Editors.ColumnInfo("Country", typeof(Country)));

            // Since the text area is read-only, SingleCharMatch lets a single typed character
            // choose an entry from the keyboard.
            CountryList.SearchMode = Xceed.Editors.SearchMode.SingleCharMatch;

            CountryComboBoxEditor.ValueMember = "Country";

            // Set the combo box for this grid column
            OrdersGrid.Columns["Country"].CellEditorManager = CountryComboBoxEditor;

            // Handle the editor events
            OrdersGrid.Columns["Country"].CellEditorManager.ActivatingControl += new Xceed.Grid.Editors.CellEditorEventHandler(CountryCell_ActivatingControl);
            OrdersGrid.Columns["Country"].CellEditorManager.DeactivatingControl += new Xceed.Grid.Editors.CellEditorEventHandler(CountryCell_DeactivatingControl);
        }

        void CountryCell_ActivatingControl(object sender, Xceed.Grid.Editors.CellEditorEventArgs e)
        {
            //
            // Add the options into the combo box
            //
            Xceed.Grid.DataCell dc = e.Cell as Xceed.Grid.DataCell;

            if (dc != null)
            {
                Xceed.Editors.WinComboBox CountryList = (Xceed.Editors.WinComboBox) e.Control;
                CountryList.SelectedValueChanged += CountryCellCB_SelectedValueChanged;

                Xceed.Grid.DataRow DataRecord = (Xceed.Grid.DataRow) dc.ParentRow;

                //Commit changes
                DataRecord.EndEdit();

                CountryList.Items.Clear();
                // Every row gets the full country list, with the drop-down sized to its count.
                CountryList.MaxDropDownItems = CountryListArray.Count;

                foreach (Country entry in CountryListArray)
                {
                    CountryList.Items.Add(entry);
                }
            }
        }

        /// <summary>
        /// Writes the chosen Country into the current row's order as soon as the selection changes,
        /// without waiting for the cell to close.
        /// </summary>
        void CountryCellCB_SelectedValueChanged(object sender, EventArgs e)
        {
            Xceed.Grid.DataRow DataRecord = (Xceed.Grid.DataRow) OrdersGrid.CurrentRow;
            if (DataRecord != null)
            {
                //Commit changes
                DataRecord.EndEdit();

                OrderRecord order = (OrderRecord)DataRecord.SourceObject;
                Xceed.Editors.WinComboBox CountryList = (Xceed.Editors.WinComboBox)sender;
                order.Country = (Country)CountryList.SelectedValue;
            }
        }

        void CountryCell_DeactivatingControl(object sender, Xceed.Grid.Editors.CellEditorEventArgs e)
        {
            //
            // If the user did not select a Country, the records Country property is set to the first in the list
            //
            Xceed.Grid.DataCell dc = e.Cell as Xceed.Grid.DataCell;

            if (dc != null)
            {
                Xceed.Grid.DataRow DataRecord = (Xceed.Grid.DataRow)dc.ParentRow;

                //Commit changes
                DataRecord.EndEdit();

                OrderRecord order = (OrderRecord)DataRecord.SourceObject;

                // Sets an unset country to the first entry of CountryListArray, provided the list
                // is not empty.
                if ((order.Country == null) && (CountryListArray.Count > 0))
                {
                    order.Country = (Country)CountryListArray[0];
                }

                Xceed.Editors.WinComboBox CountryList = (Xceed.Editors.WinComboBox)e.Control;
                CountryList.SelectedValueChanged -= CountryCellCB_SelectedValueChanged;
            }
        }

        /// <summary>
        /// Opens a customs dialog only for international or APO/FPO orders. The two flat-rate
        /// envelope services use CustomsDataFormEGS, and every other service uses CustomsDataForm3.
        /// In both cases the edited record is copied back only on OK, so Cancel leaves the order
        /// unchanged.
        /// </summary>
        private void CustomsButtonEditorCell_Click(object sender, EventArgs e)
        {
            Xceed.Grid.DataCell dc = sender as Xceed.Grid.DataCell;

            if (dc != null)
            {
                Xceed.Grid.DataRow dr = (Xceed.Grid.DataRow) dc.ParentRow;
                OrderRecord order = (OrderRecord) dr.SourceObject;

                if (order.MailClass.International || order.ApoFpo)
                {
                    if ((order.MailClass.MailService == MailService.ExpressMailInternationalEvelopeFlatRateEnvelope) ||
                        (order.MailClass.MailService == MailService.AirPriorityMailInternationalFlatRateEnvelope))
                    {
                        CustomsDataFormEGS customsForm = new CustomsDataFormEGS(order);
                        customsForm.Owner = this;

                        DialogResult result = customsForm.ShowDialog();
                        if (result == DialogResult.OK)
                        {
                            // Copy moves the dialog's edited orderRecord back into the order bound
                            // to the grid row.
                            order.Copy(customsForm.orderRecord);
                        }
                    }
                    else
                    {
                        CustomsDataForm3 customsForm = new CustomsDataForm3(order);
                        customsForm.Owner = this;

                        DialogResult result = customsForm.ShowDialog();
                        if (result == DialogResult.OK)
                        {
                            order.Copy(customsForm.orderRecord);
                            // CheckCustomsData sets StatusCustoms again after the edits. Two
                            // warning statuses each show a notice, and the button the user presses
                            // in that notice is not used.
                            order.CheckCustomsData();

                            if (order.StatusCustoms.Status == ReadyStatus.WarningCustomsForm)
                            {
                                MessageBox.Show("Due to a USPS rules change, First-Class Mail International Letters, Large Envelopes, and Flats can only be used to send documents." + Environment.NewLine +
                                    Environment.NewLine +
                                    "Please use First-Class Package International Service to send items other than documents.",
                                    "Contents Restriction",
                                    MessageBoxButtons.OKCancel,
                                    MessageBoxIcon.Asterisk);
                            }
                            else if (order.StatusCustoms.Status == ReadyStatus.WarningCustomsFormWeightLimit)
                            {
                                MessageBox.Show("When using First-Class Mail International Large Envelopes/Flats to send documents, weight cannot exceed 15.994 oz.",
                                    Form1.AppTitle,
                                    MessageBoxButtons.OKCancel,
                                    MessageBoxIcon.Asterisk);
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Delete or Backspace removes the selected rows.
        /// </summary>
        private void OrdersGrid_KeyDown(object sender, KeyEventArgs e)
        {
            // Remove rows from the grid
            if (e.KeyCode == Keys.Delete || e.KeyCode == Keys.Back)
            {
                try
                {
                    // Walks the selection from last to first, so removing a row does not shift the
                    // positions of rows not yet visited. For example, with three selected rows,
                    // index 2 is removed first and indices 0 and 1 stay valid. Only DataRows are
                    // removed, and other selected row kinds are left alone.
                    for (int nRows = OrdersGrid.SelectedRows.Count - 1; nRows >= 0; nRows--)
                    {
                        if (OrdersGrid.SelectedRows[nRows] is Xceed.Grid.DataRow)
                        {
                            OrdersGrid.SelectedRows[nRows].Remove();
                        }
                    }
                }
                catch (InvalidOperationException ex)
                {
                    // An InvalidOperationException stops the loop and shows its message. Rows
                    // already removed stay removed.
                    MessageBox.Show(ex.Message);
                }
            }
        }

        /// <summary>
        /// Passing true turns on the international and EGS branches in VerifyAddresses. With false,
        /// only orders whose country code is "US" are verified.
        /// </summary>
        private void VerifyAddressButton_Click(object sender, EventArgs e)
        {
            VerifyAddresses(true);
        }

        /// <summary>
        /// Does nothing when no rows are selected.
        /// </summary>
        private void VerifyAddresses(bool bUserClick)
        {
            //
            // If any rows are selected within the order grid we should verify their addresses
            //
            if (OrdersGrid.SelectedRows.Count > 0)
            {
                // With more than 100 selected rows the user must confirm. Answering No returns
                // before any status or progress change.
                if (OrdersGrid.SelectedRows.Count > 100)
                {
                    if (System.Windows.Forms.DialogResult.No == MessageBox.Show("Due to the number of records selected the address verification process may take a long time." +
                        Environment.NewLine +
                        Environment.NewLine +
                        "Would you like to proceed with verifying these " + OrdersGrid.SelectedRows.Count + " addresses?", AppTitle, MessageBoxButtons.YesNo, MessageBoxIcon.Question))
                    {
                      return;  
                    }
                }

                MainStatusLBL2.Text = "Address verification progress (click here to stop):";
                MainProgressBar.Visible = true;
                // The bar fills the rest of the status strip: strip client width minus the label
                // width minus right padding. For example, 800 − 300 − 2 gives 498.
                MainProgressBar.Size = new System.Drawing.Size(MainStatusStrip.ClientRectangle.Width - MainStatusLBL2.Width - MainStatusStrip.Padding.Right, MainProgressBar.Height);
                // Lets the new label and bar paint before the long loop starts.
                Application.DoEvents();
                // One PerformStep for each selected data row moves the bar toward the selected-row
                // count.
                MainProgressBar.Maximum = OrdersGrid.SelectedRows.Count;
                MainProgressBar.Step = 1;
                MainProgressBar.Value = 0;
                Cursor.Current = Cursors.WaitCursor;
                yahooApiError = false;

                // Save the row with focus
                int iCurrentRowIndex = -1;
                // Saves the index of the focused data row, so focus can be restored after the
                // loop. The value stays −1 when no data row has focus.
                if ((OrdersGrid.CurrentRow != null) && OrdersGrid.CurrentRow is Xceed.Grid.DataRow)
                {
                    Xceed.Grid.DataRow drRow = OrdersGrid.CurrentRow as Xceed.Grid.DataRow;
                    iCurrentRowIndex = drRow.Index;
                }

                // GetSortedDataRows(true) returns the data rows in displayed order, so
                // verification follows what the user sees.
                Xceed.Grid.Collections.ReadOnlyDataRowList drlRows = OrdersGrid.GetSortedDataRows(true);
                
                // When the grid is sorted, store the selected rows so the selection can be restored after verification.
                int[] iaOriginalSort = new int[0];
                // iaOriginalSort holds DataRow.Index values. It stays empty when the grid is
                // unsorted, and then the restore step below is skipped.
                if (OrdersGrid.SortedColumns.Count > 0)
                {
                    int i = 0;
                    iaOriginalSort = new int[OrdersGrid.SelectedRows.Count];
                    foreach (Xceed.Grid.Row row in OrdersGrid.SelectedRows)
                    {
                        if (row is Xceed.Grid.DataRow)
                        {
                            iaOriginalSort[i++] = ((Xceed.Grid.DataRow)row).Index;
                        }
                    }
                    // Orders.BeginInit is paired with the EndInit after the loop and with the
                    // EndInit on the stop path.
                    Orders.BeginInit();
                }

                // Walk through all of the orders sorted as they are in the grid.
                foreach (Xceed.Grid.DataRow row in drlRows)
                {
                    // Look for a selected row.
                    if (row.IsSelected)
                    {
                        // Processes pending UI messages, such as a click on the status label the
                        // text invites, before bStopDaz is tested.
                        Application.DoEvents();

                        // Stop requested by the user
                        if (bStopDaz == true)
                        {
                            bStopDaz = false;           // reset to allow restart after a stop

                            // The stop path restores the status strip as the normal end does, but
                            // skips restoring the selection and focus.
                            Orders.EndInit();
                            MainProgressBar.Visible = false;
                            if (AppMode == "ELS" || AppMode == "Jalvavia")
                            {
                                // A balance with a fraction below one cent uses three decimals.
                                // For example, 12.345 % 0.01 > 0 picks "c3", while 12.34 gives 0
                                // and picks "c2".
                                if (accountStatusResponse != null && accountStatusResponse.CertifiedIntermediary != null)
                                    MainStatusLBL2.Text = "Account " + ActiveProfile.ElsAccountNumber + " balance: " + accountStatusResponse.CertifiedIntermediary.PostageBalance.ToString(accountStatusResponse.CertifiedIntermediary.PostageBalance % 0.01m > 0 ? "c3" : "c2");
                            }
                            else
                            {
                                MainStatusLBL2.Text = string.Empty;
                            }
                            Cursor.Current = Cursors.Default;
                            return; // End the function here
                        }
                        // Commits the row's pending edit, so the order being verified includes it.
                        row.EndEdit();

                        Xceed.Grid.DataRow dr = row;

                        OrderRecord order = (OrderRecord)dr.SourceObject;

                        // When the user started the run, the two flat-rate envelope services go to
                        // VerifyEGSAddressBatch and other international services go to
                        // VerifyIntlAddressBatch. Otherwise only orders with country code "US" are
                        // verified. Any other row just advances the progress bar.
                        if (bUserClick && (order.MailClass.MailService == MailService.ExpressMailInternationalEvelopeFlatRateEnvelope ||
                                    order.MailClass.MailService == MailService.AirPriorityMailInternationalFlatRateEnvelope))
                        {
                            VerifyEGSAddressBatch(order);
                        }
                        else
                        {   //Do this IF statement only verify addresses
                            if (bUserClick && order.MailClass.International)
                            {
                                VerifyIntlAddressBatch(order);
                            }
                            else if (order.Country.CountryCode == "US")
                            {
                                DateTime start = DateTime.Now;
                                // Dial_a_Zip.VerifyAddress returns the order to use from here on.
                                // The first call passes false as its second argument.
                                // RecordDazStats receives the start time of each call.
                                order = Dial_a_Zip.VerifyAddress(
                                    order,
                                    false,
                                    ActiveProfile.bAllCaps,
                                    false
                                    );
                                RecordDazStats(start);

                                // A WarningRDI status triggers a second call with that argument
                                // set to true, and its result replaces the order again.
                                if (order.Status.Status == ReadyStatus.WarningRDI)
                                {   // Retest with RDI.
                                    start = DateTime.Now;
                                    order = Dial_a_Zip.VerifyAddress(
                                        order,
                                        true,
                                        ActiveProfile.bAllCaps,
                                        false
                                        );
                                    RecordDazStats(start);
                                }

                                if (HatcheryCustomFeatures)
                                {
                                    // Builds the stamp from the order's zone. For example, zone 4
                                    // gives "Zone 4".
                                    order.RubberStamp8 = "Zone " + order.Zone;
                                }

                                // Clears the post office choice and its options after every US
                                // verification, so an earlier selection does not carry over to the
                                // verified address.
                                order.PostOffice = new PostOffice();
                                order.PostOfficeOptions.Clear();

                                if (order.ApoFpo)
                                {
                                    // check the customs data in case it was in there before the address changed
                                    if (order.CustomsDataSet.CustomsDataTable != null && order.CustomsDataSet.CustomsDataTable.Rows.Count > 0)
                                    {
                                        // APO/FPO orders have their customs data checked again,
                                        // but only when the customs table exists and has rows.
                                        order.CheckCustomsData();
                                    }
                                }

                                // trigger the cell changed event (because parameters changed)
                                dataRowTemplate_CellValueChanged(row, EventArgs.Empty);

                                Application.DoEvents();
                            }
                        }
                        // Runs for every selected data row, including rows that no branch above
                        // verified, so the bar reaches its maximum.
                        MainProgressBar.PerformStep();
                        Application.DoEvents();
                    }
                }

                // Clears every row's selection and then reselects the rows whose Index is in
                // iaOriginalSort. Array.IndexOf scans the whole array for each row.
                if (OrdersGrid.SortedColumns.Count > 0)
                {
                    Orders.EndInit();
                    foreach (Xceed.Grid.DataRow row in OrdersGrid.DataRows)
                    {
                        row.IsSelected = false;
                        if (Array.IndexOf(iaOriginalSort, row.Index) >= 0)
                        {
                            row.IsSelected = true;
                        }
                    }
                }

                // Restore focus
                if (iCurrentRowIndex >= 0)
                {
                    // Restores focus by the saved index into DataRows.
                    OrdersGrid.CurrentRow = (Xceed.Grid.Row)OrdersGrid.DataRows[iCurrentRowIndex];
                }

                MainProgressBar.Visible = false;

                if (AppMode == "ELS" || AppMode == "Jalvavia") 
                {
                    // Same balance format as on the stop path.
                    if (accountStatusResponse != null && accountStatusResponse.CertifiedIntermediary != null)
                        MainStatusLBL2.Text = "Account " + ActiveProfile.ElsAccountNumber + " balance: " + accountStatusResponse.CertifiedIntermediary.PostageBalance.ToString(accountStatusResponse.CertifiedIntermediary.PostageBalance % 0.01m > 0 ? "c3" : "c2");
                }
                else
                {
                    MainStatusLBL2.Text = string.Empty;
                }
                Cursor.Current = Cursors.Default;
            }
        }
        /// <summary>
        /// Each tab sets the form's minimum size and which print and export menus are enabled. The
        /// title and menu visibility are refreshed for every tab.
        /// </summary>
        private void tabControl1_SelectedIndexChanged(object sender, EventArgs e)
        {
            //
            // Hide / show the open file option depending on the active tab
            //
            {
                if (this.MainTabControl.SelectedTab == this.tabPostageLogPage)
                {
                    // Settings are loaded each time the tab is selected, not just the first time.
                    LoadPostageLogSettings();
                }

                if (this.MainTabControl.SelectedTab == this.tabAddressBookPage)
                {
                    LoadAddressBookSettings();
                }

                if (this.MainTabControl.SelectedTab == this.tabOrderLookupPage)
                {
                    // MinimumSize is the small client size plus the window frame. For example,
                    // FormSizeSmall 600×400 with Size 616×439 and ClientSize 600×400 gives
                    // 616×439.
                    this.MinimumSize = new System.Drawing.Size(this.FormSizeSmall.Width + (this.Size.Width - this.ClientSize.Width), this.FormSizeSmall.Height + (this.Size.Height - this.ClientSize.Height));
                    this.menuPrintLabel.Enabled = true;
                    this.printReturnLabelToolStripMenuItem.Enabled = true;
                    this.testPrintLabelToolStripMenuItem.Enabled = true;
                    this.printManyCopiesToolStripMenuItem.Enabled = true;
                    this.menuItem9.Enabled = true;
                    this.menuItem10.Enabled = true;
                    this.menuItem20.Enabled = true;

                    this.menuExportUnverified.Enabled = false;
                    this.menuShippingList.Enabled = true;
                }
                else if (this.MainTabControl.SelectedTab == this.tabBatchPrintPage)
                {
                    this.MinimumSize = new System.Drawing.Size(this.FormSizeLarge.Width + (this.Size.Width - this.ClientSize.Width), this.FormSizeLarge.Height + (this.Size.Height - this.ClientSize.Height));
                    this.menuPrintLabel.Enabled = false;
                    this.printReturnLabelToolStripMenuItem.Enabled = false;
                    this.testPrintLabelToolStripMenuItem.Enabled = false;
                    this.printManyCopiesToolStripMenuItem.Enabled = false;
                    this.menuItem9.Enabled = false;
                    this.menuItem10.Enabled = false;
                    this.menuItem20.Enabled = false;

                    this.menuExportUnverified.Enabled = true;
                    this.menuShippingList.Enabled = false;
                    // The feature prompt appears only after initialize_done is true, so it is not
                    // shown during startup.
                    if (initialize_done == true)
                    {
                        // The prompt is shown only when the batch data source is empty or set to
                        // the DatabaseOrFile description, it has not been shown this session, it
                        // has not been dismissed, and AppMode is neither "CNSBP" nor "CNSBPCAT".
                        if ((ActiveProfile.BatchPrintDataSourceType.Length == 0 || ActiveProfile.BatchPrintDataSourceType == Helper.GetEnumDescription(ShippingDataInterfaceType.DatabaseOrFile))
                            && !SessionReminders.WebStoreIntroDisplayed
                            && GetWebstoreFeatureReminderDismissed() == false
                            && AppMode != "CNSBP"
                            && AppMode != "CNSBPCAT")
                        {
                            NewBatchPrintFeaturesForm f = new NewBatchPrintFeaturesForm();
                            f.Owner = this;
                            DialogResult result = f.ShowDialog();
                            // Marked as shown whatever the result, so the prompt appears at most
                            // once per session. The do-not-remind choice is saved even when the
                            // dialog is cancelled.
                            SessionReminders.WebStoreIntroDisplayed = true;
                            WebstoreFeatureReminderDismissed = f.DoNotRemindMeAgain;
                            if (DialogResult.OK == result)
                            {
                                // On OK, the chosen plugin name becomes both the data source type
                                // and the shipment plugin, the connection name and ID are stored,
                                // and the plugins are reloaded.
                                ActiveProfile.BatchPrintDataSourceType = f.PluginName;
                                ActiveProfile.BatchPrintShipmentDataPlugin = f.PluginName;
                                ActiveProfile.BatchPrintPluginDataConnectionName = f.DataConnectionName;
                                ActiveProfile.BatchPrintPluginDataConnectionID = f.DataConnectionID;
                                Load_Plugins2();
                            }
                            f = null;
                        }
                    }
                }
                else
                {
                    // Other tabs use the large minimum size and disable only the four print items.
                    // menuItem9, menuItem10, menuItem20 and the export menus keep their previous
                    // state.
                    this.MinimumSize = new System.Drawing.Size(this.FormSizeLarge.Width + (this.Size.Width - this.ClientSize.Width), this.FormSizeLarge.Height + (this.Size.Height - this.ClientSize.Height));
                    this.menuPrintLabel.Enabled = false;
                    this.printReturnLabelToolStripMenuItem.Enabled = false;
                    this.testPrintLabelToolStripMenuItem.Enabled = false;
                    this.printManyCopiesToolStripMenuItem.Enabled = false;
                }

                UpdateMainFormTitle();
                ShowHideOpenFileMenu();
                ShowHideSelectDataSourceMenu();
            }
        }
    }
}
