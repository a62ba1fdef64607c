/*
 * Handles the main form's menu and button events for saved package sizes, batch print setup and
 * editing, the orders grid status line, the unverified-address export, account setup and the Open
 * File menu. Most handlers open a modal dialog owned by this form and act only when it returns OK.
 * They then write the results into ActiveProfile, the PackageSizeCB list or the OrderRecord
 * objects behind the OrdersGrid rows. Changes to data source or account settings are followed by
 * Load_Plugins2, then UpdateMainFormTitle, ShowHideOpenFileMenu and ShowHideSelectDataSourceMenu,
 * so the title and menus match the new profile. The grid's status text and postage total are
 * rebuilt from the grid's rows whenever the rows or the selection change.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using Quatalix;
using Microsoft.VisualBasic;
using System.Drawing.Printing;
using System.IO;
using Xceed.Grid;
using Xceed.Grid.Editors;
using Xceed.Editors;
using System.Xml.Serialization;
using System.ServiceModel;
using System.Web.Services.Protocols;
using System.Net.Mime;
using Quatalix.Galaxy.EwsLabelService;
using TalleRel.Common;

namespace Quatalix.Galaxy
{
    public partial class Form1 : Form
    {
        //---------------------------------
        // Special Events
        //---------------------------------
        private void NewPackageSizeButton_Click(object sender, EventArgs e)
        {
            PackageSizeForm psForm = new PackageSizeForm();

            psForm.Owner = this;

            // A new size is added only when the dialog returns OK and the name is not blank after
            // trimming. The untrimmed name is what gets stored.
            if (DialogResult.OK == psForm.ShowDialog() && psForm.NameTB.Text.Trim().Length > 0)
            {
                Saved_Package_Size s = new Saved_Package_Size(psForm.NameTB.Text, psForm.PackageLength, psForm.PackageWidth, psForm.PackageHeight);
                // The new entry is also selected, so it becomes the current choice in the combo
                // box right away.
                this.PackageSizeCB.Items.Add(s);
                this.PackageSizeCB.SelectedItem = s;
            }
        }

        private void EditPackageSizeButton_Click(object sender, EventArgs e)
        {
            // Nothing happens when no saved size is selected, so the dialog never opens empty for
            // editing.
            if (this.PackageSizeCB.SelectedItem != null)
            {
                Saved_Package_Size ss = (Saved_Package_Size)this.PackageSizeCB.SelectedItem;

                // The dialog is seeded with the stored values. Thickness fills the height slot,
                // matching how the constructor below takes length, width and height.
                PackageSizeForm psForm = new PackageSizeForm(ss.Name, ss.Length, ss.Width, ss.Thickness);

                psForm.Owner = this;

                DialogResult dr = psForm.ShowDialog();

                if (dr == DialogResult.OK)
                {
                    // On OK with a blank name the entry is left unchanged. Otherwise a new object
                    // replaces the old one at the same index rather than the existing one being
                    // changed.
                    if (psForm.NameTB.Text.Trim().Length > 0)
                    {
                        Saved_Package_Size s = new Saved_Package_Size(psForm.NameTB.Text, psForm.PackageLength, psForm.PackageWidth, psForm.PackageHeight);
                        int i = this.PackageSizeCB.SelectedIndex;
                        this.PackageSizeCB.Items[i] = s;
                    }
                }
                else if (dr == DialogResult.Abort)
                {
                    // Abort from the dialog deletes the selected size from the list.
                    this.PackageSizeCB.Items.RemoveAt(this.PackageSizeCB.SelectedIndex);
                }
            }
        }

        private void PackageSizeCB_SelectedValueChanged(object sender, EventArgs e)
        {
            if (this.PackageSizeCB.SelectedItem != null)
            {
                Saved_Package_Size a = (Saved_Package_Size)this.PackageSizeCB.SelectedItem;

                // A saved size with a blank name clears the three boxes instead of showing
                // numbers, so an unnamed entry stands for no size.
                if (a.Name.Trim().Length == 0)
                {
                    MailpieceHeightTB.Text = String.Empty;
                    MailpieceLengthTB.Text = String.Empty;
                    MailpieceWidthTB.Text = String.Empty;
                }
                else
                {
                    // The stored Thickness goes into the height box, the same mapping used when
                    // the size was created.
                    MailpieceHeightTB.Text = a.Thickness.ToString();
                    MailpieceLengthTB.Text = a.Length.ToString();
                    MailpieceWidthTB.Text = a.Width.ToString();
                }
            }
        }

        private void BatchPrintSetUpButton_Click(object sender, EventArgs e)
        {
            // we're gonna change the data source type, close out the current batch print database connection, if any
            SaveOrdersGridSettings2();
            // A connection is closed here only when the batch print source type is empty or None.
            // Other types are not closed before the dialog.
            if (ActiveProfile.BatchPrintDataSourceType.Length == 0 || ActiveProfile.BatchPrintDataSourceType == Helper.GetEnumDescription(TalleRel.Common.ShippingDataInterfaceType.None))
            {
                SourceDataSourceBatchPrint.CloseDbConnection();
            }

            // pop the panel to change the data source type
            BatchPrintDataSourceTypeForm bpdstForm = new BatchPrintDataSourceTypeForm();
            bpdstForm.Owner = this;
            bpdstForm.Icon = this.Icon;

            if (DialogResult.OK == bpdstForm.ShowDialog())
            {
                // Plugins are reloaded before the batch print source is reopened and before the
                // title and menus are refreshed.
                Load_Plugins2();

                // reopen the batch print database, if any
                if (ActiveProfile.BatchPrintDataSourceType.Length == 0 || ActiveProfile.BatchPrintDataSourceType == Helper.GetEnumDescription(TalleRel.Common.ShippingDataInterfaceType.None))
                {
                    // For an empty or None type, the source is closed again, pointed at the
                    // profile's BatchPrintDSN and loaded. The mail class and tracking option code
                    // maps are then read from it, in that order.
                    SourceDataSourceBatchPrint.CloseDbConnection();
                    SourceDataSourceBatchPrint.Name = ActiveProfile.BatchPrintDSN;
                    SourceDataSourceBatchPrint.Load();

                    LoadBatchPrintDataMapMailClassCodes();
                    LoadBatchPrintTrackingOptionCodes();
                    
                    // For this kind of source, Preferences is enabled only once an XML file path
                    // exists. Any other source type enables it unconditionally.
                    this.BatchPrintPreferencesButton.Enabled = SourceDataSourceBatchPrint.XmlFilePath.Length > 0;
                }
                else
                    this.BatchPrintPreferencesButton.Enabled = true;

                // The title and both menus are refreshed only after OK, so a cancelled dialog
                // leaves them as they were.
                UpdateMainFormTitle();
                ShowHideOpenFileMenu();
                ShowHideSelectDataSourceMenu();
            }
        }

        private void MainProgressBar_Click(object sender, EventArgs e)
        {

        }

        private void RubberStampTB_TextChanged(object sender, EventArgs e)
        {
            // Postage is recalculated on every text change, but only while client rules are turned
            // on in the profile.
            if (ActiveProfile.bClientRules)
            {
                UpdatePostageDisplay();
            }
        }

        private void MainStatusLBL_Click(object sender, EventArgs e)
        {
            // Clicking the status label sets bStopDaz to true. Nothing in this file clears it
            // again.
            bStopDaz = true;
        }

        private void BatchPrintPreferencesButton_Click(object sender, EventArgs e)
        {
            // The country swap is skipped entirely when no country is selected.
            if (null != this.CountryCB.SelectedItem)
            {
                Country c = (Country)this.CountryCB.SelectedItem;

                //---------------------------------
                // Need to be able to switch to all countries for
                // those users going international -->
                // this doesn't work with 'international' users
                //---------------------------------
                if (c.CountryName.ToUpper() == "UNITED STATES")
                {
                    // A United States selection, matched case-insensitively through ToUpper, is
                    // replaced by a local Canada country object. That object is only passed to
                    // AddItemsToMailclassCollections, and CountryCB's own selection is left as it
                    // was.
                    c = new Country("CANADA", "CA");
                    AddItemsToMailclassCollections(c);
                }
            }
            BatchPrintPrefsForm bpForm = new BatchPrintPrefsForm();
            bpForm.Icon = this.Icon;
            bpForm.Owner = this;
            if (DialogResult.OK == bpForm.ShowDialog())
            {
                // Grid settings are saved before the columns are rebuilt, and both steps run only
                // on OK.
                SaveOrdersGridSettings2();

                SetupOrdersGridColumns();
            }
        }

        private void EditButton_Click(object sender, EventArgs e)
        {
            // The editor receives the current selection. After OK, each selected row's OrderRecord
            // receives only the fields the editor flags as changed.
            BatchPrintEditorForm editForm = new BatchPrintEditorForm(OrdersGrid.SelectedRows);
            editForm.Icon = this.Icon;
            editForm.Owner = this;
            
            // Keeps the large-package reminder to at most one showing per edit, however many rows
            // are selected.
            bool feePrompt = false;
            // Set when any edited record ends with restricted customs content, so that a single
            // message follows the loop instead of one per row.
            bool restrictedCustomsContentMessageShown = false;

            if (DialogResult.OK == editForm.ShowDialog())
            {
                Cursor.Current = Cursors.WaitCursor;

                foreach (Row row in OrdersGrid.SelectedRows)
                {
                    DataRow dataRow = (DataRow)row;

                    // Ends any edit already open on the row and starts a fresh one. The field
                    // changes below are then committed together by the EndEdit at the end of this
                    // row's pass.
                    dataRow.EndEdit();
                    dataRow.BeginEdit();

                    OrderRecord editRecord = (OrderRecord)dataRow.SourceObject;

                    // A changed mail class of None is ignored rather than copied. So is a changed
                    // weight of zero ounce tenths, at the next check.
                    if (editForm.MailClassChange && editForm.OrderRecord.MailClass.MailService != TalleRel.Common.MailService.None)
                    {
                        editRecord.MailClass = editForm.OrderRecord.MailClass;
                    }
                    if (editForm.WeightChange && editForm.OrderRecord.Weight.OunceTenths > 0)
                    {
                        editRecord.Weight = editForm.OrderRecord.Weight;
                    }
                    if (editForm.DimensionsChange)
                    {
                        editRecord.PackageLength = editForm.OrderRecord.PackageLength;
                        editRecord.PackageWidth = editForm.OrderRecord.PackageWidth;
                        editRecord.PackageHeight = editForm.OrderRecord.PackageHeight;
                    }
                    if (editForm.LargePackageChange)
                    {
                        editRecord.LargePackage = editForm.OrderRecord.LargePackage;

                        // Once the prompt has shown, feePrompt short-circuits the reminder lookup
                        // for later rows. CheckReminder returning true suppresses the dialog
                        // altogether.
                        if (editRecord.LargePackage && !feePrompt && !CheckReminder("Batch Print Large Package"))
                        {
                            feePrompt = true;
                            DoNotRemindMeAgainDialog d = new DoNotRemindMeAgainDialog(Icon, "When you select this option, dimensions will be required in order to accurately rate your label.  You must select this option for packages that are larger than 1 cubic foot.", AppTitle, "Batch Print Large Package");
                            d.ShowDialog();
                        }
                    }

                    if (editForm.IrregularParcelChange)
                    {
                        editRecord.IrregularParcel = editForm.OrderRecord.IrregularParcel;
                    }
                    if (editForm.TrackingChange && editForm.OrderRecord.Tracking.ServiceOption != ServiceOption.None)
                    {
                        editRecord.Tracking = editForm.OrderRecord.Tracking;
                    }
                    if (editForm.ValueChange)
                    {
                        editRecord.Value = editForm.OrderRecord.Value;
                    }
                    if (editForm.DescriptionChange)
                    {
                        editRecord.Description = editForm.OrderRecord.Description;
                    }
                    if (editForm.ReferenceId2Change)
                    {
                        editRecord.ReferenceId2 = editForm.OrderRecord.ReferenceId2;
                    }
                    if (editForm.ReferenceId3Change)
                    {
                        editRecord.ReferenceId3 = editForm.OrderRecord.ReferenceId3;
                    }
                    if (editForm.ReferenceId4Change)
                    {
                        editRecord.ReferenceId4 = editForm.OrderRecord.ReferenceId4;
                    }
                    // Insurance has no change flag here. It is copied to every selected row
                    // whenever the editor's record has insurance enabled, and left alone
                    // otherwise.
                    if (editForm.OrderRecord.InsuranceEnabled)
                    {
                        editRecord.Insurance = editForm.OrderRecord.Insurance;
                    }
                    // A COD change also overwrites the record's Value with the editor's value,
                    // even when ValueChange is false.
                    if (editForm.CodChange)
                    {
                        editRecord.Cod = editForm.OrderRecord.Cod;
                        editRecord.CodAmount = editForm.OrderRecord.CodAmount;
                        editRecord.CodOptions = editForm.OrderRecord.CodOptions;
                        editRecord.Value = editForm.OrderRecord.Value;

                        //Auto set HFPU to true for EVS/FCI and COD
                        if (ForceCODwithHFPU)
                        {
                            // With ForceCODwithHFPU set, and either the current time at or past
                            // RateDll.PostageRateJan2017 or ForceJan2017Features on, a COD record
                            // is switched to hold for pickup.
                            if (System.DateTime.Now >= Quatalix.Rates.RateDll.PostageRateJan2017 || ForceJan2017Features)
                            {
                                if (editRecord.Cod && !editRecord.HoldForPickup)
                                {
                                    editRecord.HoldForPickup = true;
                                }
                            }
                        }
                    }
                    if (editForm.HfpuChange)
                    {
                        //Auto set HFPU to true for EVS/FCI and COD
                        if (ForceCODwithHFPU)
                        {
                            if (System.DateTime.Now >= Quatalix.Rates.RateDll.PostageRateJan2017 || ForceJan2017Features)
                            {
                                // Under those same conditions, clearing hold for pickup on a COD
                                // record is refused: the reminder may show and the flag is set to
                                // true. Every other case copies the editor's value as is.
                                if (editForm.OrderRecord.HoldForPickup == false && editRecord.Cod == true)
                                {
                                    if (!this.CheckReminder("COD requires HFPU"))
                                    {
                                        DoNotRemindMeAgainDialog HFPToolTip = new DoNotRemindMeAgainDialog(Icon, "Hold For Pickup is required for COD shipments.", AppTitle, "COD requires HFPU");
                                        HFPToolTip.ShowDialog();
                                    }
                                    editRecord.HoldForPickup = true;
                                }
                                else
                                    editRecord.HoldForPickup = editForm.OrderRecord.HoldForPickup;
                            }
                            else
                                editRecord.HoldForPickup = editForm.OrderRecord.HoldForPickup;
                        }
                        else
                            editRecord.HoldForPickup = editForm.OrderRecord.HoldForPickup;
                    }
                    
                    // Open and distribute is applied only when the record's mail class has a
                    // service matrix that offers it. Because MailClass may have just changed
                    // above, the new class decides. The value is forced to false for
                    // ParcelSelectLightWeight, BoundPrintedMatter and MediaMail.
                    if (editForm.OpenAndDistributeChange && editRecord.MailClass.MailClassServiceMatrix != null && editRecord.MailClass.MailClassServiceMatrix.OpenAndDistribute_Available)
                    {
                        editRecord.OpenAndDistribute = editForm.OrderRecord.OpenAndDistribute && editRecord.MailClass.MailService != MailService.ParcelSelectLightWeight && editRecord.MailClass.MailService != MailService.BoundPrintedMatter && editRecord.MailClass.MailService != MailService.MediaMail;
                    }
                    // The container follows the same availability check as open and distribute,
                    // but it is copied without any mail service exclusions.
                    if (editForm.OpenAndDistributeContainerChange && editRecord.MailClass.MailClassServiceMatrix != null && editRecord.MailClass.MailClassServiceMatrix.OpenAndDistribute_Available)
                    {
                        editRecord.OpenAndDistributeContainer = editForm.OrderRecord.OpenAndDistributeContainer;
                    }
                    if (editForm.OpenAndDistributeMailClassChange)
                    {
                        editRecord.MailClassEnclosed = editForm.OrderRecord.MailClassEnclosed;
                    }
                    if (editForm.OpenAndDistributeMailpieceChange)
                    {
                        editRecord.MailpieceEnclosed = editForm.OrderRecord.MailpieceEnclosed;
                    }
                    if (editForm.CustomsFormTypeChange)
                    {
                        // Picks the matching instance from the record's own CustomsFormTypes list
                        // rather than storing the editor's object. If no form type matches, the
                        // record's form type is unchanged.
                        foreach (CustomsFormTypeClass customsType in editRecord.CustomsFormTypes)
                        {
                            //---------------------------------
                            // Make a new ref to our form type from
                            // the list of types tha we can append
                            //---------------------------------
                            if (customsType.FormType == editForm.OrderRecord.CustomsFormType.FormType)
                            {
                                editRecord.CustomsFormType = customsType;
                                break;
                            }
                        }
                    }
                    if (editForm.CustomsContentsChange)
                    {
                        // Contents are rebuilt from new objects that carry only the content type,
                        // so the record does not share content instances with the editor.
                        editRecord.CustomsContentTypes.Clear();
                        foreach (CustomsContentTypeClass clsContentType in editForm.OrderRecord.CustomsContentTypes)
                        {
                            editRecord.CustomsContentTypes.Add(new CustomsContentTypeClass(clsContentType.ContentType));
                        }
                        editRecord.CustomsContentExplanation = editForm.OrderRecord.CustomsContentExplanation;
                    }
                    
                    // Rows[0] is written below, so an empty customs table first gets one blank
                    // row. Without it, indexing Rows[0] would throw.
                    if (editRecord.CustomsDataSet.CustomsDataTable.Rows.Count == 0)
                    {
                        //---------------------------------
                        // If we don't have any rows in this table,
                        // just add one since we will never use item 2
                        //---------------------------------
                        CustomsDataSet.CustomsDataTableRow customsDataRow = editRecord.CustomsDataSet.CustomsDataTable.NewCustomsDataTableRow();
                        editRecord.CustomsDataSet.CustomsDataTable.AddCustomsDataTableRow(customsDataRow);
                    }

                    // Each line-one customs field is copied cell by cell from the editor's first
                    // row, and only when its own flag is set.
                    if (editForm.CustomsL1QuantityChange)
                    {
                        editRecord.CustomsDataSet.CustomsDataTable.Rows[0]["Quantity"] = editForm.OrderRecord.CustomsDataSet.CustomsDataTable.Rows[0]["Quantity"];
                    }
                    if (editForm.CustomsL1WeightChange)
                    {
                        editRecord.CustomsDataSet.CustomsDataTable.Rows[0]["Weight"] = editForm.OrderRecord.CustomsDataSet.CustomsDataTable.Rows[0]["Weight"];
                    }
                    if (editForm.CustomsL1ValueChange)
                    {
                        editRecord.CustomsDataSet.CustomsDataTable.Rows[0]["Value"] = editForm.OrderRecord.CustomsDataSet.CustomsDataTable.Rows[0]["Value"];
                    }
                    if (editForm.CustomsL1DescriptionChange)
                    {
                        editRecord.CustomsDataSet.CustomsDataTable.Rows[0]["Description"] = editForm.OrderRecord.CustomsDataSet.CustomsDataTable.Rows[0]["Description"];
                    }
                    if (editForm.CustomsL1CountryChange)
                    {
                        editRecord.CustomsDataSet.CustomsDataTable.Rows[0]["Country"] = editForm.OrderRecord.CustomsDataSet.CustomsDataTable.Rows[0]["Country"];
                    }
                    if (editForm.CustomsL1EGSItemCodeChange)
                    {
                        editRecord.CustomsDataSet.CustomsDataTable.Rows[0]["EGSItemCode"] = editForm.OrderRecord.CustomsDataSet.CustomsDataTable.Rows[0]["EGSItemCode"];
                    }

                    //---------------------------------
                    // Update customs status, contents dropdown values
                    //---------------------------------
                    editRecord.CheckCustomsData();

                    // CheckCustomsData runs after every customs field has been copied, so the
                    // status tested here reflects this row's final values.
                    if (editRecord.StatusCustoms.Status == ReadyStatus.Status_ReviewRequired_RestrictedContent)
                    {
                        restrictedCustomsContentMessageShown = true;
                    }

                    // Each of the ten rubber stamps is copied independently, only when its own
                    // change flag is set.
                    if (editForm.RubberStamp1Change)
                    {
                        editRecord.RubberStamp1 = editForm.OrderRecord.RubberStamp1;
                    }
                    if (editForm.RubberStamp2Change)
                    {
                        editRecord.RubberStamp2 = editForm.OrderRecord.RubberStamp2;
                    }
                    if (editForm.RubberStamp3Change)
                    {
                        editRecord.RubberStamp3 = editForm.OrderRecord.RubberStamp3;
                    }
                    if (editForm.RubberStamp4Change)
                    {
                        editRecord.RubberStamp4 = editForm.OrderRecord.RubberStamp4;
                    }
                    if (editForm.RubberStamp5Change)
                    {
                        editRecord.RubberStamp5 = editForm.OrderRecord.RubberStamp5;
                    }
                    if (editForm.RubberStamp6Change)
                    {
                        editRecord.RubberStamp6 = editForm.OrderRecord.RubberStamp6;
                    }
                    if (editForm.RubberStamp7Change)
                    {
                        editRecord.RubberStamp7 = editForm.OrderRecord.RubberStamp7;
                    }
                    if (editForm.RubberStamp8Change)
                    {
                        editRecord.RubberStamp8 = editForm.OrderRecord.RubberStamp8;
                    }
                    if (editForm.RubberStamp9Change)
                    {
                        editRecord.RubberStamp9 = editForm.OrderRecord.RubberStamp9;
                    }
                    if (editForm.RubberStamp10Change)
                    {
                        editRecord.RubberStamp10 = editForm.OrderRecord.RubberStamp10;
                    }

                    // Commits this row's changes before the loop moves on to the next selected
                    // row.
                    dataRow.EndEdit();
                }

                OrdersGrid.EndInit();
                Cursor.Current = Cursors.Default;
                // One message covers every affected record, shown after the wait cursor is
                // cleared.
                if (restrictedCustomsContentMessageShown)
                {
                    MessageBox.Show("Due to a USPS rules change, First-Class Mail International Letters, Large Envelopes, and Flats can only be used to send documents." + System.Environment.NewLine + System.Environment.NewLine + "Please use First-Class Package International Service to send items other than documents.", "Contents Restriction", MessageBoxButtons.OKCancel, MessageBoxIcon.Asterisk);
                }
            }
        }

        private void OrdersGrid_DataRowsChanged(object sender, EventArgs e)
        {
            OrdersGridInfoLabelUpdate();
        }

        private void OrdersGrid_SelectedRowsChanged(object sender, EventArgs e)
        {
            OrdersGridInfoLabelUpdate();
        }

        private void OrdersGridInfoLabelUpdate()
        {
            // For example, 5 rows with 1 selected totalling 12.5 gives "5 records total. Selected
            // 1 record, $12.50 postage." under a US culture. When HidePostageAmount is set, the
            // postage part is omitted.
            GridInfoLabel.Text = this.OrdersGrid.DataRows.Count + (this.OrdersGrid.DataRows.Count == 1 ? " record" : " records") + " total. Selected " + this.OrdersGrid.SelectedRows.Count + (this.OrdersGrid.SelectedRows.Count == 1 ? " record" : " records") + ", " + (HidePostageAmount ? "" : GetGridRecordsPostageTotal(true).ToString("c2") + " postage.");
        }

        /// <summary>
        /// Sums FinalPostage over either the selection or all data rows. Rows that are not DataRow
        /// add nothing, so an empty set gives 0.
        /// </summary>
        private decimal GetGridRecordsPostageTotal(bool selectRecordsOnly)
        {
            decimal returnTotal = 0;

            //if select records only, include only the selected records
            if (selectRecordsOnly)
            {
                foreach (Xceed.Grid.Row row in OrdersGrid.SelectedRows)
                {
                    // Selections and row lists can hold rows of other kinds; only DataRow has an
                    // OrderRecord source object to cast.
                    if (row is Xceed.Grid.DataRow == true)
                    {
                        Xceed.Grid.DataRow gridRow = ((Xceed.Grid.DataRow)row);

                        OrderRecord o = (OrderRecord)gridRow.SourceObject;
                        returnTotal += o.FinalPostage;
                    }
                }
            }
            else //include all records
            {
                foreach (Xceed.Grid.Row row in OrdersGrid.DataRows)
                {
                    if (row is Xceed.Grid.DataRow == true)
                    {
                        Xceed.Grid.DataRow gridRow = ((Xceed.Grid.DataRow)row);

                        OrderRecord o = (OrderRecord)gridRow.SourceObject;
                        returnTotal += o.FinalPostage;
                    }
                }
            }
            return returnTotal;
        }

        private void TestPrintChkB_CheckedChanged(object sender, EventArgs e)
        {
            // The profile flag follows the checkbox immediately, with no confirmation or save
            // here.
            ActiveProfile.bTestPrint = TestPrintChkB.Checked;
        }

        private void ExportUnverifiedMenuItem_Click(object sender, EventArgs e)
        {
            SaveFileDialog saveFileDialog1 = new SaveFileDialog();

            saveFileDialog1.OverwritePrompt = true;
            saveFileDialog1.DefaultExt = "txt";
            saveFileDialog1.FileName = "Unverified Addresses.txt";
            saveFileDialog1.Filter = "Text files (*.txt)|*.txt|All files (*.*)|*.*";
            if (saveFileDialog1.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                StreamWriter writer = null;
                try
                {
                    // The dialog returns a full path, and Path.Combine returns a rooted second
                    // argument unchanged. So the file is written where the user chose rather than
                    // under AppDataDirectory.
                    writer = new StreamWriter(Path.Combine(AppDataDirectory, saveFileDialog1.FileName));
                    // Header of eleven quoted, comma-separated names. Each exported record below
                    // writes the same eleven fields in the same order.
                    writer.WriteLine("\"" + "Order Number" + "\"" + "," + "\"" + "Verification Result" + "\"" + "," + "\"" + "Name" + "\"" + "," + "\"" + "Company" + "\"" + "," + "\"" + "Address 1" + "\"" + "," + "\"" + "Address 2" + "\"" + "," + "\"" + "Address 3" + "\"" + "," + "\"" + "Address 4" + "\"" + "," + "\"" + "City" + "\"" + "," + "\"" + "State" + "\"" + "," + "\"" + "Postal Code" + "\"");
                }
                catch
                {
                    // Failure to open the file or write the header shows this message and returns
                    // before any rows are read.
                    MessageBox.Show("The " + Path.GetFileName(saveFileDialog1.FileName) + " could not be opened for writing.", AppTitle, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    return;
                }

                // Rows are taken through GetSortedDataRows, so the file follows the grid's order
                // rather than the source order.
                Xceed.Grid.Collections.ReadOnlyDataRowList dc = OrdersGrid.GetSortedDataRows(true);
                int count = 0;
                foreach (Xceed.Grid.DataRow r in dc)
                {
                    OrderRecord o = (OrderRecord)r.SourceObject;
                    // Only orders whose address check needs review, failed with a suggestion, or
                    // is still queued, and those address verification could not verify, are
                    // exported; verified orders are left out.
                    if (o.StatusDaz.Status == ReadyStatus.Status_InvalidSuggestion
                        || o.StatusDaz.Status == ReadyStatus.Status_ReviewRequired_MultipleMatches
                        || o.StatusDaz.Status == ReadyStatus.Status_ReviewRequired_STDC_MultipleMatches
                        || o.StatusDaz.Status == ReadyStatus.Status_ReviewRequired_AmbiguousAddress
                        || o.StatusDaz.Status == ReadyStatus.Status_ReviewRequired_CustomerCorrection
                        || o.StatusDaz.Status == ReadyStatus.Status_ReviewRequired_DefaultAddress
                        || o.StatusDaz.Status == ReadyStatus.Status_ReviewRequired_InsufficientData
                        || o.StatusDaz.Status == ReadyStatus.Status_ReviewRequired_CrossServerMatch
                        || o.StatusDaz.Status == ReadyStatus.Status_ReviewRequired_CrossServerMultipleMatches
                        || o.StatusDaz.Status == ReadyStatus.Status_ReviewRequired_ConflictingCityState
                        || o.StatusDaz.Status == ReadyStatus.Status_QueueForDazzle
                        || o.StatusDaz.Status == ReadyStatus.AddressNotVerified
                        || o.StatusDaz.Status == ReadyStatus.Empty
                        || o.StatusDaz.Status == ReadyStatus.Invalid
                        || o.StatusDaz.Status == ReadyStatus.Cannot_Deliver
                        || o.StatusDaz.Status == ReadyStatus.Urbanization_not_correct
                        || o.StatusDaz.Status == ReadyStatus.Directional_not_correct
                        || o.StatusDaz.Status == ReadyStatus.City_not_correct
                        || o.StatusDaz.Status == ReadyStatus.Multiple_cities_match
                        || o.StatusDaz.Status == ReadyStatus.Street_city_not_found
                        || o.StatusDaz.Status == ReadyStatus.Street_not_found
                        || o.StatusDaz.Status == ReadyStatus.ZIP_based_and_single
                        || o.StatusDaz.Status == ReadyStatus.Non_existent_house_number
                        || o.StatusDaz.Status == ReadyStatus.DAZNoNetwork
                        || o.StatusDaz.Status == ReadyStatus.DAZ_error)
                    {
                        count++;
                        // The second column comes from StatusDaz.ToString(), so its text is
                        // whatever that status object produces.
                        writer.WriteLine("\"" + o.ReferenceId + "\"" + ",\"" + o.StatusDaz.ToString() + "\"" + ",\"" +
                                        o.Name + "\"" + ",\"" +
                                        o.Company + "\"" + ",\"" +
                                        o.Address1 + "\"" + ",\"" +
                                        o.Address2 + "\"" + ",\"" +
                                        o.Address3 + "\"" + ",\"" +
                                        o.Address4 + "\"" + ",\"" +
                                        o.City + "\"" + ",\"" +
                                        o.State + "\"" + ",\"" +
                                        o.PostalCode + "\"");
                    }

                }
                writer.Flush();
                writer.Close();

                // For example, a count of 1 shows "1 record was written to Unverified
                // Addresses.txt."
                MessageBox.Show(count + (count == 1 ? " record was " : " records were ") + "written to " + Path.GetFileName(saveFileDialog1.FileName) + ".", AppTitle, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);

            }
        }

        private void ElsAccountMenuItem_Click(object sender, EventArgs e)
        {
            // If the account window is already open, it is brought forward and restored from
            // minimized instead of a second one being created.
            if (AccountSetupFormIsOpen == true)
            {
                AccountSetupForm.Focus();
                if (AccountSetupForm.WindowState == System.Windows.Forms.FormWindowState.Minimized)
                    AccountSetupForm.WindowState = FormWindowState.Normal;
            }
            else
            {
                // CNSBP and CNSBPCAT modes use CpmsAccountForm; every other mode uses
                // ElsAccountForm.
                if (AppMode == "CNSBP" || AppMode == "CNSBPCAT")
                {
                    AccountSetupForm = new CpmsAccountForm();
                }
                else
                {
                    AccountSetupForm = new ElsAccountForm(false);
                }

                AccountSetupForm.Owner = this;

                if (DialogResult.OK == AccountSetupForm.ShowDialog())
                {
                    // An empty or Production environment rebuilds ServiceUrls from scratch. Its
                    // default EnvironmentName is stored in the profile before the mode-specific
                    // server switch.
                    if (ActiveProfile.ServerEnvironment.Length == 0 || ActiveProfile.ServerEnvironment == "Production")
                    {
                        ServiceUrls = new ServiceUrlsClass();
                        ServiceUrls.AppVersion = Form1.AppVersion;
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
                        // Any other named environment is loaded by name from the profile's
                        // setting.
                        LoadServerEnvironment(ActiveProfile.ServerEnvironment);
                    }

                    // The profile is saved before plugins reload and before the account info
                    // worker starts.
                    SaveGalaxyProfile();
                    Load_Plugins2();

                    // BackgroundWorker.RunWorkerAsync throws when the worker is already running,
                    // so it is only started when idle.
                    if (AccountInfoWorker.IsBusy == false)
                        AccountInfoWorker.RunWorkerAsync();

                    // These three modes show no balance. Any other mode reached this point with
                    // AccountSetupForm built as ElsAccountForm above, so the casts in the next
                    // branch hold.
                    if (AppMode == "Jalvavia" || AppMode == "CNSBP" || AppMode == "CNSBPCAT")
                    {
                        this.MainStatusLBL2.Text = string.Empty;
                    }
                    else if (((ElsAccountForm)AccountSetupForm).accountStatusResponse != null
                        && ((ElsAccountForm)AccountSetupForm).accountStatusResponse.CertifiedIntermediary != null)
                    {
                        decimal postageBalance = ((ElsAccountForm)AccountSetupForm).accountStatusResponse.CertifiedIntermediary.PostageBalance;
                        // Three decimals are used only when the balance has a fraction of a cent.
                        // For example, 12.345 % 0.01 is 0.005, which gives c3, while 12.34 leaves
                        // 0 and gives c2.
                        MainStatusLBL2.Text = "Account " + ActiveProfile.ElsAccountNumber + " balance: " + postageBalance.ToString((postageBalance % 0.01M) > 0 ? "c3" : "c2");
                    }
                    else
                    {
                        MainStatusLBL2.Text = string.Empty;
                    }

                    UpdateMainFormTitle();
                    ShowHideOpenFileMenu();
                    ShowHideSelectDataSourceMenu();
                }
            }

            // Runs on every path, including when an existing account window was only focused, and
            // returns input to the order number box.
            this.OrderNumberTB.SelectAll();
            this.OrderNumberTB.Focus();
        }

        private void menuItem29_Click(object sender, EventArgs e)
        {
            // Shown modally with the main form's icon; afterwards focus goes back to the order
            // number box.
            ElsPrinterForm pf = new ElsPrinterForm();
            pf.Icon = this.Icon;
            pf.ShowDialog();

            this.OrderNumberTB.SelectAll();
            this.OrderNumberTB.Focus();
        }

        private void menuDiagnosticInformation_Click(object sender, EventArgs e)
        {
            // Same pattern as the printer dialog: modal, then the order number text is selected
            // and focused.
            DiagnoticsForm df = new DiagnoticsForm();
            df.Icon = this.Icon;
            df.ShowDialog();

            this.OrderNumberTB.SelectAll();
            this.OrderNumberTB.Focus();
        }

        private void ShowHideOpenFileMenu()
        {
            bool showBrowseFileButton = false;

            // For example, on the batch print tab with an empty source type and a DbType
            // containing "Text Driver", Open File is shown. Any other tab hides it.
            if (MainTabControl.SelectedTab == tabOrderLookupPage)
            {
                if (ActiveProfile.OrderLookupDataSourceType.Length == 0 || ActiveProfile.OrderLookupDataSourceType == Helper.GetEnumDescription(TalleRel.Common.ShippingDataInterfaceType.DatabaseOrFile))
                {
                    showBrowseFileButton = SourceDataSourceOrderLookup.DbType.IndexOf("Text/CSV File") >= 0 || SourceDataSourceOrderLookup.DbType.IndexOf("Text Driver") >= 0;
                }
            }
            else if (MainTabControl.SelectedTab == tabBatchPrintPage)
            {
                if (ActiveProfile.BatchPrintDataSourceType.Length == 0 || ActiveProfile.BatchPrintDataSourceType == Helper.GetEnumDescription(TalleRel.Common.ShippingDataInterfaceType.DatabaseOrFile))
                {
                    showBrowseFileButton = SourceDataSourceBatchPrint.DbType.IndexOf("Text/CSV File") >= 0 || SourceDataSourceBatchPrint.DbType.IndexOf("Text Driver") >= 0;
                }
            }
            else
                showBrowseFileButton = false;

            //---------------------------------
            // regardless of the previous logic, hide this if we are
            // using an API
            //---------------------------------
            if (MainTabControl.SelectedTab == tabOrderLookupPage && SourceDataSourceOrderLookup.Type == "Interop")
            {
                // An Interop source hides the item on its own tab, whatever the checks above
                // decided.
                showBrowseFileButton = false;
            }
            if (MainTabControl.SelectedTab == tabBatchPrintPage && SourceDataSourceBatchPrint.Type == "Interop")
            {
                showBrowseFileButton = false;
            }

            menuOpenFile.Visible = showBrowseFileButton;
        }

        private void ShowHideSelectDataSourceMenu()
        {
            // The data map menu item is hidden here unconditionally, whatever the tab or source.
            menuSelectDatamap.Visible = false;
        }

     
    }
}
