/*
 * Handles order entry on the shipping form. It covers the single-order insurance checkbox, cleanup
 * of the value and dimension text boxes, and the batch print workflow. Batch print builds a new
 * Orders list from either a shipment data plugin or a mapped data source, binds it to OrdersGrid,
 * and sets up per-column cell editors. Grid handlers color Status cells, format postage, open
 * street lookup or customs dialogs when a Status cell is double-clicked, and turn off insurance on
 * rows that exceed a limit or go to a blocked country. The bDoingDbLookup and bUpdatingGridCell
 * flags guard against handlers reacting to the form's own changes. The retrieve method must reset
 * the grid, bind it, and only then subscribe events and configure editors by column name.
 */
namespace Quatalix.Galaxy
{
    using TalleRel.Common;
    using SYLATRO.Utilities;
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;
    using Xceed.Editors;
    using Xceed.Grid;
    using Xceed.Grid.Editors;
    using Xceed.Grid.Viewers;

    public partial class Form1 : Form
    {
        /// <summary>
        /// Does nothing until initialize_done is set. Otherwise it pushes the checkbox state into
        /// orderLookUpRecord and then refreshes tracking options, postage and service option
        /// controls, so those always see the final checked state.
        /// </summary>
        private void UseInsuranceCBox_CheckedChanged(object sender, EventArgs e)
        {
            if (this.initialize_done)
            {
                // Unchecking the box here raises this handler again with Checked false, and that
                // inner call runs the whole body. The outer call then continues, also with Checked
                // false, so the later steps run twice.
                if (this.UseInsuranceCBox.Checked && ActiveProfile.InsuranceType == "USPS")
                {   
                    if (orderLookUpRecord.Country.CountryName.ToUpper() == "LEBANON" ||
                        orderLookUpRecord.Country.CountryName.ToUpper() == "CAMEROON")
                    {
                        MessageBox.Show("USPS shipping insurance is not available to the selected country.",
                            AppTitle, MessageBoxButtons.OK, MessageBoxIcon.Warning);

                        this.UseInsuranceCBox.Checked = false;
                    }
                }

                // The selected mail class is dereferenced only inside the USPS-insurance branch
                // below, so it is not touched when insurance is off.
                MailClass m = (MailClass)this.MailClassCB.SelectedItem;
                if (UseInsuranceCBox.Checked && ActiveProfile.InsuranceType == "USPS")
                {
                    // For these five services, USPS insurance forces the signature option on.
                    // Nothing in this handler turns it back off when insurance is cleared.
                    if (m.MailService == TalleRel.Common.MailService.CriticalMail ||
                        m.MailService == TalleRel.Common.MailService.ExpressMail ||
                        m.MailService == TalleRel.Common.MailService.ExpressMailInternational ||
                        m.MailService == TalleRel.Common.MailService.Parcel ||
                        m.MailService == TalleRel.Common.MailService.ExpressMailFlatRate)
                    {
                        this.SignatureRequiredCB.Enabled = true;
                        this.SignatureRequiredCB.Checked = true;
                    }
                }

                // A checked but disabled box records false, so the stored flag needs both Enabled
                // and Checked.
                orderLookUpRecord.Insurance = UseInsuranceCBox.Enabled && UseInsuranceCBox.Checked;
                PopulateTrackingCB(orderLookUpRecord.TrackingOptions);
                UpdatePostageDisplay();

                // The insurance agreement dialog is offered only in these app modes, only for
                // Quatalix insurance, and only after account info was checked and the agreement is
                // not yet accepted.
                if (AppMode == "ELS" || AppMode == "Jalvavia" || AppMode == "CNSBP" || AppMode == "CNSBPCAT")
                {                        
                    // Accept Quatalix Insurance agreement here
                    if (ActiveProfile.InsuranceType == "Quatalix" && UseInsuranceCBox.Checked &&
                        AccountInfoChecked && !OutboundAccount.QuatalixInsuranceAgreement)
                    {
                        // Repaints the checkbox so it shows as checked before the modal agreement
                        // dialog blocks the UI thread.
                        this.UseInsuranceCBox.Refresh();

                        QuatalixInsuranceAgreement_Form s = new QuatalixInsuranceAgreement_Form();
                        s.Owner = this;
                        s.ShowDialog();
                    }
                }

                // Runs last so control enable states reflect the final insurance value and any
                // signature change made above.
                EnableDisableServiceOptionControls();
            }
        }

        /// <summary>
        /// When the box is disabled it is also unchecked, which raises CheckedChanged and rewrites
        /// orderLookUpRecord.Insurance. During a lookup (bDoingDbLookup true) the check is left
        /// alone, so the lookup's own enable changes don't clear the record.
        /// </summary>
        private void UseInsuranceCBox_EnabledChanged(object sender, EventArgs e)
        {
            if (!bDoingDbLookup && !this.UseInsuranceCBox.Enabled)
            {
                this.UseInsuranceCBox.Checked = false;
            }

            InsuranceBillingLabel.Enabled = UseInsuranceCBox.Enabled;
        }

        private void menuItem20_Click(object sender, EventArgs e)
        {
            // Saved layout paths are adjusted before the setup dialog opens, unless the profile
            // value is exactly "YES".
            if (ActiveProfile.DAZzleVistaCompliant != "YES")
            {
                FixSavedLayoutPaths();
            }

            Label_Layout_Setup_Form s = new Label_Layout_Setup_Form();
            s.Owner = this;

           
            // After OK, each loaded order re-resolves its label layout path so it picks up the new
            // setup. On cancel the orders are left unchanged.
            if (DialogResult.OK == s.ShowDialog())
            {
                foreach (OrderRecord o in this.Orders)
                {
                    o.GetDAZzleLayoutPath();
                }
            }
            // Returns keyboard focus to the order number box with its text selected, whatever the
            // dialog result.
            OrderNumberTB.SelectAll();
            OrderNumberTB.Focus();
        }

        /// <summary>
        /// Strips "$" and spaces, rounds to two places, and rewrites the box as currency. It never
        /// sets e.Cancel, so bad input is replaced rather than blocking focus.
        /// </summary>
        private void ValueTB_Validating(object sender, CancelEventArgs e)
        {
            decimal value = Utilities.RoundStringNumber(ValueTB.Text.Replace("$", "").Trim(), 2);
            // Values above 21474836 are reset to zero. For example, 30000000 is shown as zero
            // currency rather than being kept.
            if (value > 21474836M)
            {
                value = 0.00M;
            }
            ValueTB.Text = value.ToString("c2");
        }

        /// <summary>
        /// Uses the same package dimension rounding as the grid's dimension columns and shows the
        /// result as a fixed two-decimal number. A "$" is stripped here too.
        /// </summary>
        private void MailpieceLengthTB_Validating(object sender, CancelEventArgs e)
        {
            decimal value = Utilities.RoundPackageDimension(MailpieceLengthTB.Text.Replace("$", "").Trim());
            MailpieceLengthTB.Text = value.ToString("f2");
        }

        /// <summary>
        /// Same steps as the length box, applied to width.
        /// </summary>
        private void MailpieceWidthTB_Validating(object sender, CancelEventArgs e)
        {
            decimal value = Utilities.RoundPackageDimension(MailpieceWidthTB.Text.Replace("$", "").Trim());
            MailpieceWidthTB.Text = value.ToString("f2");
        }

        /// <summary>
        /// Same steps as the length box, applied to height.
        /// </summary>
        private void MailpieceHeightTB_Validating(object sender, CancelEventArgs e)
        {
            decimal value = Utilities.RoundPackageDimension(MailpieceHeightTB.Text.Replace("$", "").Trim());
            MailpieceHeightTB.Text = value.ToString("f2");
        }

        private void groupBox7_Enter_1(object sender, EventArgs e)
        {

        }

        private void BatchPrintRetrieveButton_Click(object sender, EventArgs e)
        {

            // A migrated EMS account forces StealthPostageCB2 on before any orders are retrieved.
            if (OutboundAccount.EMS_AccountMigrated)
            {
                StealthPostageCB2.Checked = true;
            }          

            // DoEvents lets the wait cursor paint before the long retrieval starts.
            this.Cursor = Cursors.WaitCursor;
            Application.DoEvents();

            // Called while the old list is still bound, before the grid is cleared and rebuilt.
            SaveOrdersGridSettings2();

            // The old list is kept so both cancelled setup paths can put it back. The new list
            // stays under BeginInit until it is filled.
            var previousOrders = Orders;
            Orders = new OrdersList();

            Orders.BeginInit();
            // The plugin path is taken only when the profile names a data source type other than
            // the None description and a plugin is loaded. Otherwise the mapped data source path
            // below is used.
            if (ActiveProfile.BatchPrintDataSourceType.Length > 0 &&
                ActiveProfile.BatchPrintDataSourceType != Helper.GetEnumDescription(TalleRel.Common.ShippingDataInterfaceType.None) &&
                BatchPrintShipmentDataPlugin != null)
            {
                // A missing connection ID or name opens the plugin's setup dialog. On OK with an
                // ID, the name and ID are copied into the profile; otherwise the retrieve is
                // abandoned.
                if (BatchPrintShipmentDataPlugin.DataConnectionID.Length == 0 ||
                    BatchPrintShipmentDataPlugin.DataConnectionName.Length == 0)
                {
                    DialogResult d = BatchPrintShipmentDataPlugin.ShowSetupDialog();
                    if (DialogResult.OK != d ||
                        BatchPrintShipmentDataPlugin.DataConnectionID.Length == 0)
                    {
                        // This early return ends the new list's init and restores the previous Orders.
                        Orders.EndInit();
                        Orders = previousOrders;
                        this.Cursor = Cursors.Default;
                        return;
                    }
                    else
                    {
                        ActiveProfile.BatchPrintPluginDataConnectionName = BatchPrintShipmentDataPlugin.DataConnectionName;
                        ActiveProfile.BatchPrintPluginDataConnectionID = BatchPrintShipmentDataPlugin.DataConnectionID;
                    }
                }

                // The flag stays set during the plugin fetch so UseInsuranceCBox_EnabledChanged
                // won't clear the single-order insurance box.
                bDoingDbLookup = true;
                // Starts empty, so if the fetch throws, the count check below fails and Orders
                // stays the new empty list, which is still bound to the grid.
                List<TalleRel.Plugins.Interfaces.PluginShipmentData> Records = new List<TalleRel.Plugins.Interfaces.PluginShipmentData>();
                this.Cursor = Cursors.WaitCursor;
                try
                {
                    Records = BatchPrintShipmentDataPlugin.GetBatchShipmentData();
                    
                }
                catch (Exception ex)
                {
                    this.Cursor = Cursors.Default;
                    // These two plugin error messages clear the stored connection in both the
                    // profile and the plugin and then reopen setup through the setup button. Any
                    // other error shows a detail dialog. In both cases the method goes on with no
                    // records.
                    if (ex.Message == "WebStoreNotFound" ||
                        ex.Message == "InvalidWebStoreOrder")
                    {
                        ActiveProfile.BatchPrintPluginDataConnectionName = string.Empty;
                        BatchPrintShipmentDataPlugin.DataConnectionName = string.Empty;
                        ActiveProfile.BatchPrintPluginDataConnectionID = string.Empty;
                        BatchPrintShipmentDataPlugin.DataConnectionID = string.Empty;
                        this.BatchPrintSetUpButton.PerformClick();                        
                    }
                    else
                    {
                        DetailMessageBox d = new DetailMessageBox("An error occurred while retrieving the web store orders.",
                            ex.Message, AppTitle);
                        d.Owner = this;
                        d.ShowDialog();                      
                    }
                }
                finally
                {
                    this.Cursor = Cursors.Default;
                }
                if (Records.Count > 0)
                {
                    // Replaces the empty list with orders converted from the plugin's shipment
                    // records.
                    Orders = GetOrderRecordListFromPluginShipmentDataList(Records); 
                }

                bDoingDbLookup = false;
            }
            else
            {
                // An unnamed data source opens the source mapping form. On OK the source is
                // reloaded from the profile DSN and its mail class codes are loaded. The
                // preferences button is enabled only when an XML file path is set.
                if (SourceDataSourceBatchPrint.Name.Length == 0)
                {
                    SourceMapForm4 sm2 = new SourceMapForm4(SourceDataSourceBatchPrint, true);
                    sm2.Owner = this;
                    DialogResult r = sm2.ShowDialog();
                    if (r == DialogResult.OK)
                    {
                        SourceDataSourceBatchPrint.CloseDbConnection();
                        SourceDataSourceBatchPrint.Name = ActiveProfile.BatchPrintDSN;
                        SourceDataSourceBatchPrint.Load();
                        LoadBatchPrintDataMapMailClassCodes();
                        BatchPrintPreferencesButton.Enabled = (SourceDataSourceBatchPrint.XmlFilePath.Length > 0);
                    }
                    else
                    {
                        // On cancel the new list's init is ended and the previous Orders is
                        // restored without touching the grid.
                        Orders.EndInit();
                        Orders = previousOrders;
                        return;
                    }
                }

                // The mapped data source fills the list in the non-plugin path.
                Orders = FillBatchPrintGrid();
            }
            Orders.EndInit();

            // Order matters. ResetGrid clears all columns and unsubscribes handlers, and binding
            // the DataSource recreates the bound columns. The editor setup calls below look
            // columns up by name, so they must come after binding.
            OrdersGrid.BeginInit();
            ResetGrid();

            try
            {
                // A binding failure is only reported. Setup continues, so later name lookups can
                // still run on a grid with no bound columns.
                OrdersGrid.DataSource = Orders;
            }
            catch(Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
            
            // Cell editors are shown as soon as the mouse is over a cell, not only after the cell
            // is clicked.
            OrdersGrid.CellEditorDisplayConditions = CellEditorDisplayConditions.MouseOverCell;
           

            // Subscribing after ResetGrid's unsubscribe keeps each handler attached once, however
            // often orders are retrieved.
            SubscribeToEvents();
            
            ConfigureStatusColumnEditor();
            ConfigureMailClassColumnEditor();
            ConfigureWeightColumnEditor();
            ConfigureDimensionsColumnEditors();
            ConfigureLargePackageColumnEditor();
            ConfigureIrregularParcelColumnEditor();
            ConfigureTrackingColumnEditor();
            ConfigureCountryComboBoxEditor();
            ConfigureHoldForPickupColumnEditor();
            ConfigurePostOfficeComboBoxEditor();
            ConfigureDutiesPayerColumnEditor();
            ConfigureRecipientTaxIDColumnEditor();
            ConfigureOpenAndDistributeContainerColumnEditor();
            ConfigureOpenAndDistributeMailClassEnclosedColumnEditor();
            ConfigureOpenAndDistributeMailpieceEnclosedColumnEditor();
            
            ConfigureInsuranceColumnEditor();
            ConfigureCodColumnEditor();
            ConfigureCodAmountColumnEditor();
            ConfigureCertifiedMailColumnEditor();
            ConfigureReturnReceiptColumnEditor();
            ConfigureDeclaredValueColumnEditor();
            
            // An unbound string column is appended after every bound column, and its button editor
            // is configured right after.
            Column customsEditorCol = new Column(
                "Customs Editor", // unique column name
                typeof(string));
            OrdersGrid.Columns.Insert(OrdersGrid.Columns.Count, customsEditorCol);
            ConfigureCustomsButtonEditor();

            OrdersGrid.EndInit();

            // Column layout runs after EndInit, once every editor is in place.
            SetupOrdersGridColumns();

            // Status stays visible when the grid scrolls sideways, if the bound list produced such
            // a column.
            if (OrdersGrid.Columns["Status"] != null)
            {
                OrdersGrid.Columns["Status"].Fixed = true;
            }
            this.Cursor = Cursors.Default;
            
            if(OrdersGrid.DataRows.Count > 0)
            {
                // With validation bypassed, every US order is marked as a good address with return
                // code 31 and no lookup takes place. Orders in other countries are left as they
                // were.
                if(BypassAddressValidation)
                {                    
                    foreach (DataRow o1 in OrdersGrid.GetSortedDataRows(true))
                    {
                        // Commits any pending edit on the row before its source order is changed
                        // directly.
                        o1.EndEdit();                      
                        DataRow row = o1;
                        OrderRecord o = (OrderRecord)row.SourceObject;                         
                        if (o.Country.CountryCode == "US")
                        {
                            o.DazReturnCode = 31;
                            o.Status = new ReadyStatusClass(ReadyStatus.GoodAddress);
                            o.StatusDaz = new ReadyStatusClass(ReadyStatus.GoodAddress);
                            // Zone is looked up only for 5-digit postal codes, so a ZIP+4 or any
                            // other length keeps its current zone.
                            if (o.PostalCode.Length == 5)
                            {
                                // Use Priority Zone chart for Firstclass and priority 
                                o.Zone = ZoneChart.GetZone(o.PostalCode, (o.IsPriorityMail || o.IsFCPS));
                            }                            
                        }                        
                    }
                }
                else if (DialogResult.Yes == MessageBox.Show("Would you like to verify the shipping addresses now?",
                    AppTitle,
                    MessageBoxButtons.YesNo,
                    MessageBoxIcon.Question))
                {
                    // Every row is selected for the VerifyAddresses(false) call and deselected
                    // afterward.
                    foreach(DataRow r in OrdersGrid.DataRows)
                    {
                        r.IsSelected = true;
                    }
                    VerifyAddresses(false);
                    foreach (DataRow r in OrdersGrid.DataRows)
                    {
                        r.IsSelected = false;
                    }
                    
                }
            }
        }

        /// <summary>
        /// Clears columns and group templates, unhooks grid handlers, makes the grid editable and
        /// enables sorting. Callers then re-bind and re-subscribe. Afterward a GroupByRow is
        /// guaranteed to be the first fixed header row; one is inserted only when the list is empty
        /// or starts with another row type.
        /// </summary>
        private void ResetGrid()
        {
            OrdersGrid.BeginInit();
            // Reset the grid columns and settings.
            OrdersGrid.Columns.Clear();
            OrdersGrid.GroupTemplates.Clear();

            UnsubscribeFromEvents();

            // Turn off read only mode.
            OrdersGrid.ReadOnly = false;
            this.columnManagerRow1.AllowSort = true;
            OrdersGrid.EndInit();

            if ((OrdersGrid.FixedHeaderRows.Count == 0) ||
                !(OrdersGrid.FixedHeaderRows[0] is GroupByRow))
            {
                OrdersGrid.FixedHeaderRows.Insert(0,
                    new GroupByRow());
            }
        }

        

        #region Event handling sample

        // Calls methods that are used to explicitly
        // subscribe to the events that are needed for this sample.
        private void SubscribeToEvents()
        {
            // keyboard input
            this.OrdersGrid.KeyDown += new KeyEventHandler(OrdersGrid_KeyDown);
            // Row set changes and selection changes are handled separately from the KeyDown
            // handler above.
            this.OrdersGrid.DataRowsChanged += new EventHandler(OrdersGrid_DataRowsChanged);        

            this.OrdersGrid.SelectedRowsChanged += new EventHandler(OrdersGrid_SelectedRowsChanged);

            // Cell Value Changed Event handling
            this.dataRowTemplate1.CellValueChanged += new EventHandler(dataRowTemplate_CellValueChanged);

            // mouse input on the Status cell
            foreach (Cell c in OrdersGrid.DataRowTemplate.Cells)
            {
                // Only the first cell bound to Status gets the double-click handler, so the street
                // lookup and customs dialogs open from that cell alone.
                if (c.FieldName == "Status")
                {
                    c.DoubleClick += new EventHandler(this.dataRowTemplate1_DoubleClick);
                    break;
                }
            }
        }

        private void OrdersGrid_CurrentCellChanged(object sender, EventArgs e)
        {
            // Mark as Shipped is enabled only while at least one row is selected.
            this.MarkasShippedButton.Enabled = this.OrdersGrid.SelectedRows.Count > 0;
        }

        // Calls methods that are used to explicitly
        // unsubscribe from the events explicitly subscribed to.
        private void UnsubscribeFromEvents()
        {
            // Unhook event handlers that are being used.
            this.OrdersGrid.KeyDown -= new KeyEventHandler(OrdersGrid_KeyDown);
            // A new delegate unhooks the earlier one because delegates compare equal when both
            // their target and method match.
            this.OrdersGrid.DataRowsChanged -= new EventHandler(OrdersGrid_DataRowsChanged);
            this.OrdersGrid.SelectedRowsChanged -= new EventHandler(OrdersGrid_SelectedRowsChanged);

            // Cell Value Changed Event handling
            this.dataRowTemplate1.CellValueChanged -= new EventHandler(dataRowTemplate_CellValueChanged);
        }

        // Event handlers for explicit events.

        // Double click event handler
        private void dataRowTemplate1_DoubleClick(object sender, EventArgs e)
        {
            // Either failure is silently ignored: a sender that isn't a DataCell leaves cell null,
            // and the resulting exception is caught and ends the handler with no message.
            DataRow row;
            DataCell cell;
            try
            {
                cell = sender as DataCell;
                row = (DataRow)cell.ParentRow;
                if (row == null)
                    return;

            }
            catch 
            {
                return;
            }

            // Commits the row's pending edit before its order is read or handed to a dialog.
            row.EndEdit();
            OrderRecord order = null;
            try
            {
                order = (OrderRecord)row.SourceObject;
            }
            catch
            {
                return;
            }
            if (order == null)
                return;

            // Any of these address problem statuses opens the street lookup page, and the CNSBP
            // modes use the CPMS URL. Such orders never reach the customs branch, even when
            // international.
            if (order.Status.Status == ReadyStatus.AddressNotFound ||
                order.Status.Status == ReadyStatus.NonStandardizedAddress ||
                order.Status.Status == ReadyStatus.CorrectedAndNonStandardizedAddress ||
                order.Status.Status == ReadyStatus.MultipleMatch ||
                order.Status.Status == ReadyStatus.MultipleMatchAndNonStandardizedAddress ||
                order.Status.Status == ReadyStatus.MultipleUnitMatch ||
                order.Status.Status == ReadyStatus.MultipleUnitMatchAndNonStandardizedAddress ||
                order.Status.Status == ReadyStatus.MissingHighriseApt ||
                order.Status.Status == ReadyStatus.URBCorrected ||
                order.Status.Status == ReadyStatus.URBCorrectedAndNonStandardized)
            {
                OpenWebPage((AppMode == "CNSBP" || AppMode == "CNSBPCAT" ? ServiceUrls.CPMSStreetLookupUrl : ServiceUrls.StreetLookupUrl));  
            }
            else if (order.MailClass.International || order.ApoFpo)
            {
                // Global Express Guaranteed services use their own customs form. On OK the edited
                // copy is written back into the order, with no further checks.
                if (order.MailClass.MailService == TalleRel.Common.MailService.GlobalExpressGuaranteed ||
                    order.MailClass.MailService == TalleRel.Common.MailService.GlobalExpressGuaranteedNonDocument)
                {
                    CustomsDataFormEGS customsEGS = new CustomsDataFormEGS(order);
                    customsEGS.Owner = this; 
                    if (DialogResult.OK == customsEGS.ShowDialog())
                    {
                        order.Copy(customsEGS.orderRecord);
                    }
                }
                else
                {
                    // Other international or APO/FPO orders use the general customs form. Only
                    // after OK is the data copied back and the customs status checked.
                    CustomsDataForm3 customsForm = new CustomsDataForm3(order);
                    customsForm.Owner = this;
                    if (DialogResult.OK == customsForm.ShowDialog())
                    {
                        order.Copy(customsForm.orderRecord);
                        order.CheckCustomsData();
                        // The two warnings are informational: the OK/Cancel result is ignored and
                        // the order keeps whatever data was entered.
                        if (order.StatusCustoms.Status == ReadyStatus.InvalidContentsRestriction)
                        {
                            MessageBox.Show("Due to a USPS rules change, First-Class Mail International Letters, Large Envelopes, and Flats can only be used to send documents." + Environment.NewLine + Environment.NewLine +
                                "Please use First-Class Package International Service to send items other than documents.",
                                "Contents Restriction", MessageBoxButtons.OKCancel,
                                MessageBoxIcon.Asterisk);
                        }
                        else if (order.StatusCustoms.Status == ReadyStatus.InvalidWeightForFirstClassInternational)
                        {
                            MessageBox.Show("When using First-Class Mail International Large Envelopes/Flats to send documents, weight cannot exceed 15.994 oz.",
                                AppTitle, MessageBoxButtons.OKCancel,
                                MessageBoxIcon.Asterisk); 
                        }
                        
                    }
                }
            }    
    
        }
        #endregion

        /// <summary>
        /// Each new row gets a centered checkbox viewer for Insurance. Media Mail parcels get a
        /// disabled one, so insurance can't be shown as available for them.
        /// </summary>
        private void OrdersGrid_AddingDataRow(object sender, AddingDataRowEventArgs e)
        {
            WinCheckBox check = new WinCheckBox();
            check.CheckAlign = ContentAlignment.MiddleCenter;
            MailClass m = (MailClass)e.DataRow.Cells["MailClass"].Value;
            if (m.MailService == TalleRel.Common.MailService.MediaMailParcel)
            {
                check.Enabled = false;
                e.DataRow.Cells["Insurance"].CellViewerManager =
                    new CellViewerManager(check, "Checked");
            }
            else
            {
                e.DataRow.Cells["Insurance"].CellViewerManager =
                    new CellViewerManager(check, "Checked");
            }
        }

        /// <summary>
        /// The flag turns away re-entry while this handler changes the row's cells and formats. It
        /// is cleared at the end of the handler.
        /// </summary>
        private void dataRowTemplate_CellValueChanged(object sender, EventArgs e)
        {
            if (bUpdatingGridCell)
                return;

            bUpdatingGridCell = true;

            DataRow row = sender as DataRow;
            OrderRecord order = (OrderRecord)row.SourceObject;
            
            row.EndEdit();

            // Colors follow the address status: green for valid, verified or good addresses,
            // yellow for corrected or non-standardized ones, and red with white text for every
            // other status.
            if (order.Status == new ReadyStatusClass(ReadyStatus.Valid) ||
                order.Status == new ReadyStatusClass(ReadyStatus.PureVerifyValid) ||
                order.Status == new ReadyStatusClass(ReadyStatus.GoodAddress))
            {
                row.Cells["Status"].BackColor = Color.LawnGreen;
                row.Cells["Status"].ForeColor = Color.Black;
            }
            else if (order.Status == new ReadyStatusClass(ReadyStatus.NonStandardizedAddress) ||
                order.Status == new ReadyStatusClass(ReadyStatus.CorrectedAndNonStandardizedAddress) ||
                order.Status == new ReadyStatusClass(ReadyStatus.URBCorrectedAndNonStandardized) ||
                order.Status == new ReadyStatusClass(ReadyStatus.CorrectedAddress) ||
                order.Status == new ReadyStatusClass(ReadyStatus.URBCorrected))
            {                
                row.Cells["Status"].BackColor = Color.Yellow;
                row.Cells["Status"].ForeColor = Color.Black;
            }
            else
            {
                row.Cells["Status"].BackColor = Color.Red;
                row.Cells["Status"].ForeColor = Color.White;
            }
            // A value that can't be cast to decimal counts as zero, so it gets the two-decimal
            // format.
            decimal post;
            try
            {
                post = (decimal)row.Cells["FinalPostage"].Value;
            }
            catch
            {
                post = 0;
            }            
            // Fractional cents need three decimals. For example, 5.125 % 0.01 = 0.005 > 0 gives
            // "c3", while 5.12 gives 0 and "c2".
            row.Cells["FinalPostage"].FormatSpecifier = (post % .01M) > 0 ? "c3" : "c2";
            bUpdatingGridCell = false;
        }

        /// <summary>
        /// Status cells get a read-only text editor, so the value can be selected but not typed
        /// over.
        /// </summary>
        private void ConfigureStatusColumnEditor()
        {
            TextEditor stringCellEditor = new TextEditor();

            WinTextBox textBox = stringCellEditor.TemplateControl;

            // Disable the text box in the Status cell editor.
            textBox.TextBoxArea.ReadOnly = true;

            // Set the editor controls of the Status column.
            OrdersGrid.Columns["Status"].CellEditorManager =
                       stringCellEditor;
        }

        /// <summary>
        /// Same read-only text editor setup, applied to OrderDateTime.
        /// </summary>
        private void ConfigureOrderDateTimeColumnEditor()
        {
            TextEditor stringCellEditor = new TextEditor();

            WinTextBox textBox = stringCellEditor.TemplateControl;

            // Disable the text box in the OrderDateTime cell editor.
            textBox.TextBoxArea.ReadOnly = true;

            // Set the editor controls of the OrderDateTime column.
            OrdersGrid.Columns["OrderDateTime"].CellEditorManager = stringCellEditor;
        }

        /// <summary>
        /// All three dimension columns share one deactivation handler, which keeps using each
        /// column's existing editor.
        /// </summary>
        private void ConfigureDimensionsColumnEditors()
        {
            OrdersGrid.Columns["PackageLength"].CellEditorManager.DeactivatingControl += new CellEditorEventHandler(DimensionsCell_DeactivatingControl);
            OrdersGrid.Columns["PackageWidth"].CellEditorManager.DeactivatingControl += new CellEditorEventHandler(DimensionsCell_DeactivatingControl);
            OrdersGrid.Columns["PackageHeight"].CellEditorManager.DeactivatingControl += new CellEditorEventHandler(DimensionsCell_DeactivatingControl);
        }

        /// <summary>
        /// Uses the grid's current row, not e.Cell's row, to find the order. The column is
        /// identified by the cell's AccessibleName.
        /// </summary>
        private void DimensionsCell_DeactivatingControl(object sender, CellEditorEventArgs e)
        {
                            
                DataRow row = (DataRow)OrdersGrid.CurrentRow;
                OrderRecord order = (OrderRecord)row.SourceObject;

                if (e.Cell.AccessibleName == "PackageLength")
                {                    
                        // Rounds the stored value by passing its string form through the same
                        // rounding used by the dimension text boxes.
                        order.PackageLength = Utilities.RoundPackageDimension(order.PackageLength.ToString());
                }
                else if (e.Cell.AccessibleName == "PackageWidth")
                {
                    order.PackageWidth = Utilities.RoundPackageDimension(order.PackageWidth.ToString());
                }
                else if (e.Cell.AccessibleName == "PackageHeight")
                {
                    order.PackageHeight = Utilities.RoundPackageDimension(order.PackageHeight.ToString());
                }
                            
        }

        private void ConfigureDeclaredValueColumnEditor()
        {
            // Limit checks run when the user leaves a Value cell, because changing the declared
            // value can push an insured order over the limit.
            OrdersGrid.Columns["Value"].CellEditorManager.DeactivatingControl += new CellEditorEventHandler(DeclaredValueCell_DeactivatingControl);
        }

        private void DeclaredValueCell_DeactivatingControl(object sender, CellEditorEventArgs e)
        {           
            // The handler unhooks itself while it runs and hooks itself back at the end, so the
            // limit check runs for every edit of the Value column.
            OrdersGrid.Columns["Value"].CellEditorManager.DeactivatingControl -= new CellEditorEventHandler(DeclaredValueCell_DeactivatingControl);

            DataRow row = (DataRow)OrdersGrid.CurrentRow;
            OrderRecord order = (OrderRecord)row.SourceObject;

            // Only insured orders are checked. A value equal to the limit is allowed, because each
            // test is strictly greater than the limit.
            if (order.Insurance)
            {
                if (ActiveProfile.InsuranceType == "Quatalix" && order.Value > QuatalixInsuranceLimit)
                {
                    MessageBox.Show("Quatalix shipping insurance is limited to a maximum of " + QuatalixInsuranceLimit.ToString("c0") + "." +
                        Environment.NewLine + Environment.NewLine + "Insurance has been turned off for this record.",
                        AppTitle, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);

                    order.Insurance = false;

                }
                else if (ActiveProfile.InsuranceType == "USPS" && order.Value > UspsInsuranceLimit)
                {
                    MessageBox.Show("USPS shipping insurance is limited to a maximum of " + UspsInsuranceLimit.ToString("c0") + "." +
                        Environment.NewLine + Environment.NewLine + "Insurance has been turned off for this record.",
                        AppTitle, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);

                    order.Insurance = false;

                }
                else if (ActiveProfile.InsuranceType == "USPS")
                {
                    if (order.Country.CountryName.ToUpper() == "LEBANON" ||
                        order.Country.CountryName.ToUpper() == "CAMEROON")
                    {
                        MessageBox.Show("USPS shipping insurance is not available to the selected country." +
                            Environment.NewLine + Environment.NewLine + "Insurance has been turned off for this record.",
                            AppTitle, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);

                        order.Insurance = false;
                    }
                }

            }
            OrdersGrid.Columns["Value"].CellEditorManager.DeactivatingControl += new CellEditorEventHandler(DeclaredValueCell_DeactivatingControl);
        }

        /// <summary>
        /// Insurance cells use a checkbox editor whose activation and deactivation handlers sync it
        /// with the row's order.
        /// </summary>
        private void ConfigureInsuranceColumnEditor()
        {
            CheckBoxEditor cboxEditor = new CheckBoxEditor();

            WinCheckBox checkBox = cboxEditor.TemplateControl;

            OrdersGrid.Columns["Insurance"].CellEditorManager = cboxEditor;

            OrdersGrid.Columns["Insurance"].CellEditorManager.ActivatingControl +=
                new CellEditorEventHandler(InsuranceCell_ActivatingControl);

            OrdersGrid.Columns["Insurance"].CellEditorManager.DeactivatingControl +=
                new CellEditorEventHandler(InsuranceCell_DeactivatingControl);
        }

        private void InsuranceCell_ActivatingControl(object sender, CellEditorEventArgs e)
        {
            // The CheckedChanged hook is added before Checked is set from the order. If that
            // assignment changes the box, the limit checks in InsuranceCellCB_CheckedChanged run
            // immediately.
            WinCheckBox checkBox = (WinCheckBox)e.Control;

            ((WinCheckBox)e.Control).CheckedChanged += new EventHandler(InsuranceCellCB_CheckedChanged);

            DataRow row = (DataRow)OrdersGrid.CurrentRow;
            OrderRecord order = (OrderRecord)row.SourceObject;

            // A disabled box reflects the order's InsuranceEnabled, and the change handler then
            // ignores any toggles.
            checkBox.Enabled = order.InsuranceEnabled; 
            checkBox.Checked = order.Insurance;    
        }

        /// <summary>
        /// Acts only on enabled boxes. Checking the box runs the profile's limit or country check
        /// and unchecks it on failure, which re-enters this handler with Checked false before the
        /// final write.
        /// </summary>
        private void InsuranceCellCB_CheckedChanged(object sender, EventArgs e)
        {
            DataRow row = (DataRow)OrdersGrid.CurrentRow;
            OrderRecord order = (OrderRecord)row.SourceObject;

            WinCheckBox cbox = (WinCheckBox)sender;

            if (cbox.Enabled)
            {
                if (cbox.Checked)
                {
                    // Quatalix and USPS use separate limits, but both messages name both services.
                    if (ActiveProfile.InsuranceType == "Quatalix" && order.Value > QuatalixInsuranceLimit)
                    {
                        // Quatalix and USPS use separate limits, and both branches uncheck the
                        // box, which raises CheckedChanged again with Checked false.
                        MessageBox.Show("Quatalix.com and USPS shipping insurance is limited to a maximum of " + QuatalixInsuranceLimit.ToString("c0") + ".",
                            AppTitle, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                        cbox.Checked = false;
                    }
                    else if (ActiveProfile.InsuranceType == "USPS" && order.Value > UspsInsuranceLimit)
                    {
                        MessageBox.Show("Quatalix.com and USPS shipping insurance is limited to a maximum of " + UspsInsuranceLimit.ToString("c0") + ".",
                            AppTitle, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                        cbox.Checked = false;
                    }
                    else if (ActiveProfile.InsuranceType == "USPS")
                    {
                        if (order.Country.CountryName.ToUpper() == "LEBANON" ||
                            order.Country.CountryName.ToUpper() == "CAMEROON")
                        {
                            MessageBox.Show("USPS shipping insurance is not available to the selected country.",
                                AppTitle, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                            cbox.Checked = false;
                        }
                    }
                }
                // Written after the checks, so a rejected check leaves the order uninsured.
                order.Insurance = cbox.Checked;
            }
        }

        // Deactivating...
        private void InsuranceCell_DeactivatingControl(object sender, CellEditorEventArgs e)
        {
            ((WinCheckBox)e.Control).CheckedChanged -= new EventHandler(InsuranceCellCB_CheckedChanged);

            // Runs after the hook is removed, so each activation adds exactly one handler. The
            // final box state is saved only when the box is enabled.
            DataRow row = (DataRow)OrdersGrid.CurrentRow;
            OrderRecord order = (OrderRecord)row.SourceObject;
           
            if (((WinCheckBox)e.Control).Enabled)
            {
                order.Insurance = ((WinCheckBox)e.Control).Checked;
                
            }
        }

        /// <summary>
        /// LargePackage gets its own checkbox editor with activation and deactivation handlers, set
        /// up the same way as the Insurance column.
        /// </summary>
        private void ConfigureLargePackageColumnEditor()
        {
            // Create the cell editor of the LargePackage column.
            CheckBoxEditor cboxEditor = new CheckBoxEditor();

            WinCheckBox checkBox = cboxEditor.TemplateControl;

            OrdersGrid.Columns["LargePackage"].CellEditorManager = cboxEditor;

            OrdersGrid.Columns["LargePackage"].CellEditorManager.ActivatingControl +=
                new CellEditorEventHandler(LargePackageCell_ActivatingControl);

            OrdersGrid.Columns["LargePackage"].CellEditorManager.DeactivatingControl +=
                new CellEditorEventHandler(LargePackageCell_DeactivatingControl);
        }
    }
}
