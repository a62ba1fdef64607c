/*
 * Looks up the order typed or scanned into the order number box and loads it into the shipping
 * form. The click handler first cleans up the reference. It then fetches the order through a
 * shipment-data plugin, a mapped database or CSV source, or one of two mode-specific readers,
 * storing the result in the shared orderLookUpRecord field. On success it fills customs data,
 * weight, mail class, tracking and address controls from that record, and runs address
 * verification and warnings for domestic records only. Insurance, client rules, multi-item
 * handling and optional automatic printing follow, and a failed lookup is reported according to
 * its return code.
 */
namespace Quatalix.Galaxy
{
    using TalleRel.AddressBook;
    using TalleRel.Common;
    using TalleRel.Plugins.Interfaces;
    using Microsoft.CSharp;
    using Microsoft.VisualBasic;
    using Microsoft.VisualBasic.CompilerServices;
    using SLK.Utilities;
    using System;
    using System.CodeDom.Compiler;
    using System.ComponentModel;
    using System.Configuration.Install;
    using System.Data.SqlClient;
    using System.Drawing.Printing;
    using System.IO;
    using System.Net.NetworkInformation;
    using System.Runtime.Serialization.Formatters.Binary;
    using System.Security.Permissions;
    using System.ServiceProcess;
    using System.Web.Services;
    using System.Windows.Forms;

    public partial class Form1 : System.Windows.Forms.Form
    {
    #region Methods

        /// <summary>
        /// Runs one complete lookup for the current order number. It exits early without a lookup
        /// on the focus check, the "print" command, a missing data map, the client-rules rejection
        /// and the multi-order mismatch. Several of these early returns skip the cursor reset and
        /// refocus at the end. A recognised scan command, empty text or the caption text skip the
        /// lookup but still reach the closing PSR and focus steps.
        /// </summary>
        private void OrderLookupProcessButton_Click(object sender, System.EventArgs e)
        {
            // Starting at NoRecord means that a mode matching none of the lookup branches below
            // falls into the failure branch. There a not-found message appears only for the
            // database modes, so other unmatched modes end silently.
            RetrieveShippingDataReturnCode retCode = RetrieveShippingDataReturnCode.NoRecord;
            // Only the plugin branch fills this. For the database modes it stays empty, so their
            // Error result shows the plain message rather than the detail dialog.
            string errorMsg = "";
            // Reset just before each address verification call, so RecordDazStats measures only
            // the verification itself.
            DateTime startTime = DateTime.Now;

            // The lookup runs only while the order number box or the Process button holds focus.
            // If any other control is active, the handler returns before changing the cursor or
            // saving options.
            if (this.ActiveControl != this.OrderNumberTB && this.ActiveControl != this.ProcessButton)
            {
                return;
            }

            // The wait cursor stays until the reset near the end or before the source map wizard.
            // Returns taken on other paths leave it as it is.
            Cursor.Current = Cursors.WaitCursor;

            //get selected mail class
            MailClass mc = null;
            // mc stays null when nothing is selected. The null is copied into the new record, and
            // the domestic and foreign paths later fill it from the combo or the data source.
            if (this.MailClassCB.SelectedItem != null)
            {
                mc = (MailClass)this.MailClassCB.SelectedItem;
            }
 
            // Runs before any lookup, so the current service option choices are saved even when
            // the input later turns out to be a command or an unknown order.
            SaveLastServiceOptions();

            // Empty input and the caption text both skip the whole lookup but still reach the
            // closing PSR and focus steps.
            if (this.OrderNumberTB.Text.Length > 0 && OrderNumberTB.Text != this.orderNumberCaption)
            {
                // "print" is matched after trimming and lowercasing, so " PRINT " also triggers
                // it. The box is cleared and the handler returns, whether or not the Print button
                // was enabled.
                if (this.OrderNumberTB.Text.Trim().ToLower() == "print")
                {
                    if (this.PrintButton.Enabled)
                    {
                        this.PrintButton.PerformClick();
                    }

                    this.OrderNumberTB.Text = "";
                    return;
                }

                // When ProcessScanCommand handles the text and returns true, no order record is
                // created and no lookup happens.
                if (!this.ProcessScanCommand(this.OrderNumberTB.Text.Trim()))
                {
                    // Each lookup replaces the shared record with a fresh one. Values from the
                    // previous order therefore never carry over, apart from the mail class, the
                    // postmark date and the reference set here.
                    orderLookUpRecord = new OrderRecord();
                    orderLookUpRecord.RecordType = OrderRecordType.Normal;
                    orderLookUpRecord.MailClass = mc;
                    orderLookUpRecord.PostmarkDate = this.PostmarkDatePicker.Value;

                    if (AppMode == "MOM")
                    {
                        string lookupNum;
                        int LookupNumInt;
                        if (OrderNumberTB.Text.StartsWith("B-"))
                        {
                            //order number could be formatted with a two digit store and an order number with 0 padding
                            //we want to make sure that the database number and the ui number are consistent
                            //examples: "B-01000211" or "B-0211" would both be lookedup as "211"
                            lookupNum = OrderNumberTB.Text.Substring(2);
                            // For example "B-0211" gives "0211", which converts to 211 and is
                            // written back as "211". A remainder that isn't a whole number or
                            // doesn't fit in an int throws inside Convert.ToInt32. The empty catch
                            // swallows it, and the box keeps its original text, prefix included.
                            try
                            {
                                LookupNumInt = Convert.ToInt32(lookupNum);
                                lookupNum = LookupNumInt.ToString();
                                this.OrderNumberTB.Text = lookupNum;
                            }
                            catch
                            {

                            }
                        }
                    }

                    if (ActiveProfile.bClientRules && SerialNumber == "698606" && this.OrderNumberTB.Text.Length > 3)
                    {
                        // Applies only with client rules on, for this one serial number. For
                        // example "12345" becomes "123", and that shortened text is both displayed
                        // and used as the reference.
                        this.OrderNumberTB.Text = this.OrderNumberTB.Text.Substring(0, 3);
                    }

                    if (ActiveProfile.bTrimRefId)
                    {
                        // Runs after the prefix handling and the truncation above. Leading or
                        // trailing spaces could survive those steps into the reference.
                        this.OrderNumberTB.Text = this.OrderNumberTB.Text.Trim();
                    }

                    if (ActiveProfile.bUseParameterizedQuery)
                    {
                        // With parameterized queries the reference is used exactly as typed.
                        orderLookUpRecord.ReferenceId = this.OrderNumberTB.Text;
                    }
                    else
                    {
                        // Otherwise the reference goes through CleanSqlParameter, and the cleaned
                        // value is written back to the box so the user sees the exact value that
                        // was searched.
                        orderLookUpRecord.ReferenceId = Utilities.CleanSqlParameter(this.OrderNumberTB.Text);
                        this.OrderNumberTB.Text = orderLookUpRecord.ReferenceId;
                    }

                    // XML/SPX
                    if (ActiveProfile.OrderLookupDataSourceType.Length > 0 && ActiveProfile.OrderLookupDataSourceType != Helper.GetEnumDescription((ShippingDataInterfaceType)0) && OrderLookupShipmentDataPlugin != null)
                    {
                        // This plugin branch is taken when the profile names a data source type,
                        // that type differs from the description of enum value 0, and a plugin is
                        // loaded. It wins over every AppMode branch below.
                        this.bDoingDbLookup = true;

                        PluginShipmentData data = new PluginShipmentData();
                        data = GetPluginShipmentDataFromOrderRecord(orderLookUpRecord);
                        // Any exception from the plugin is turned into an Error status carrying
                        // the exception message. The failure branch can then show the plugin name
                        // and the message in the detail dialog instead of the handler throwing.
                        try
                        {
                            data = OrderLookupShipmentDataPlugin.GetShipmentData(data);
                        }
                        catch (Exception ex)
                        {
                            data.Status = (int)RetrieveShippingDataReturnCode.Error;
                            data.ErrorMessage = ex.Message;
                        }

                        // The plugin reports its result as an int. After the cast, zero counts as
                        // success at the error check further down, and any other value goes to the
                        // failure branch.
                        retCode = (RetrieveShippingDataReturnCode)data.Status;
                        errorMsg = data.ErrorMessage;

                        // With the source diagnostics option on, the raw plugin status code is
                        // shown before the record is built from the data.
                        if (ActiveProfilePostBackOptions.bSourceDbDiag)
                        {
                            MessageBox.Show("Plugin status code: " + data.Status.ToString(), AppTitle + " Diagnostics", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        }

                        // prevOrder copies the pre-lookup record, including the mail class,
                        // reference and postmark date set above. It is passed as the base record
                        // to GetOrderRecordFromPluginShipmentData, whose result then replaces the
                        // shared record.
                        OrderRecord prevOrder = new OrderRecord();
                        prevOrder.RecordType = OrderRecordType.Normal;
                        prevOrder.PostmarkDate = this.PostmarkDatePicker.Value;

                        prevOrder.Copy(orderLookUpRecord);

                        orderLookUpRecord = GetOrderRecordFromPluginShipmentData(data, prevOrder);

                        // Cleared only after the record has been rebuilt, so the flag covers both
                        // the plugin call and the conversion.
                        this.bDoingDbLookup = false;
                    }
                    else if (AppMode == "ODBC" || AppMode == "MOM" || AppMode == "ELS" || AppMode == "Walmart" || AppMode == "CNSBP" || AppMode == "CNSBPCAT")
                    {
                        //alternate DB table name for orderlookup
                        bool bIndividualOrderFile = false;
                        string individualOrder = string.Empty;
                        if (IndivdualOrderFileExtension.Length > 0)
                        {
                            // In individual-file mode each order lives in its own file named after
                            // the order number plus the extension. For example, order "1234" with
                            // extension ".txt" looks for "1234.txt" in the mapped DbPath folder.
                            bIndividualOrderFile = true;

                            //check if individual order file does not exist
                            //if so then do not pass it to db lookup
                            individualOrder = this.OrderNumberTB.Text.Trim() + IndivdualOrderFileExtension;
                            // If that file is missing, individualOrder is emptied. The lookup then
                            // reports NoRecord without reading the data source at all.
                            if (!File.Exists(Path.Combine(SourceDataSourceOrderLookup.DataMap.DbPath, individualOrder)))
                            {
                                individualOrder = string.Empty;
                            }
                        }

                        // The source needs both a name and a mapped reference ID column. Without
                        // them the lookup cannot run, so the wizard opens instead.
                        if (SourceDataSourceOrderLookup.Name.Length > 0 && SourceDataSourceOrderLookup.DataMap.ReferenceID.Length > 0)
                        {
                            // The mapped table name is saved before it may be swapped for the
                            // individual order file, so it can be put back afterwards.
                            string origTable = SourceDataSourceOrderLookup.DataMap.Table;

                            if (bIndividualOrderFile && individualOrder.Length > 0)
                            {
                                // Points the lookup source at this order's own file for the single
                                // read that follows.
                                ChangeOrderLookupCsvTxtFileName(individualOrder);
                            }

                            if (bIndividualOrderFile && individualOrder.Length == 0)
                            {
                                // A missing individual file counts as not found. The failure
                                // branch then shows the usual not-found warning for these modes.
                                retCode = RetrieveShippingDataReturnCode.NoRecord;
                            }
                            else
                            {
                                // The flag is raised only for the duration of the read, as it is
                                // around every other data read in this handler.
                                this.bDoingDbLookup = true;
                                retCode = OrderLookUpReadDb();
                                this.bDoingDbLookup = false;
                            }

                            //change CSV file name back to original for databse lookup of other orders
                            if (bIndividualOrderFile && IndivdualOrderFileExtension.Length > 0)
                            {
                                // Restored whenever individual-file mode is on, including when no
                                // swap happened because the file was missing. Later lookups then
                                // start from the original table.
                                ChangeOrderLookupCsvTxtFileName(origTable);
                            }
                        }
                        else
                        {
                            //we need to get db pathnames to open source map wizard
                            Cursor.Current = Cursors.Default;
                            // Opens the wizard so the data source paths can be mapped, then ends
                            // this click. The user has to look the order up again afterwards.
                            RunSourceMapWizard();
                            return;
                        }
                    }
                    else if (AppMode == "ShopGoodwill")
                    {
                        this.bDoingDbLookup = true;
                        // This mode and the next use their own readers with the trimmed box text.
                        // They skip the individual-file and data-map checks.
                        retCode = this.GetShopGoodwillSourceData2(this.OrderNumberTB.Text.Trim());
                        this.bDoingDbLookup = false;
                    }
                    else if (AppMode == "Fox Chapel")
                    {
                        this.bDoingDbLookup = true;
                        retCode = this.GetFoxChapelSourceData(this.OrderNumberTB.Text.Trim());
                        this.bDoingDbLookup = false;
                    }

                    //error check
                    if (retCode == 0)
                    {
                        // When this profile option is on, the profile combo switches to the
                        // profile whose name exactly matches RubberStamp10. If no name matches,
                        // FindStringExact returns -1 and the current profile stays selected.
                        if (ActiveProfileNameInRubberStamp10)
                        {
                            int index = this.ProfileCB.FindStringExact(orderLookUpRecord.RubberStamp10);
                            if (index >= 0)
                            {
                                this.ProfileCB.SelectedIndex = index;
                            }
                        }

                        //if multi-order and vetero then verify that this is a prescription for the multi-order IEN
                        if (this.MultiItemProcessing && this.multiItemOrderProcessingForm.VA_Hospital_IEN.Length > 0 &&
                            orderLookUpRecord.ReferenceId2 != this.multiItemOrderProcessingForm.VA_Hospital_IEN)
                        {
                            //not the same, so this does NOT belong to this multi-order
                            MessageBox.Show("The patient prescription scanned does not belong to this patient’s multi-order and cannot be added.", AppTitle, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                            // Rolls back the last accepted item. The box gets that item's
                            // reference, the item and its grid row are removed, and the Process
                            // click is repeated so that order is looked up and added again in
                            // place of the rejected scan.
                            this.OrderNumberTB.Text = this.multiItemOrderProcessingForm.OrderRecords[this.multiItemOrderProcessingForm.OrderRecords.Count - 1].ReferenceId;

                            this.multiItemOrderProcessingForm.OrderRecords.RemoveAt(this.multiItemOrderProcessingForm.OrderRecords.Count - 1);
                            this.multiItemOrderProcessingForm.dataGridView1.Rows.RemoveAt(this.multiItemOrderProcessingForm.dataGridView1.Rows.Count - 1);

                            this.ProcessButton.PerformClick();
                            return;
                        }

                        //new custom size CSBP
                        if (orderLookUpRecord.PackageLength > 0 || orderLookUpRecord.PackageWidth > 0 || orderLookUpRecord.PackageHeight > 0)
                        {
                            // Any positive dimension from the source wins over the package size
                            // choice. Each is shown with two decimals, so 12.5 displays as
                            // "12.50", and the zero dimensions then also display as "0.00".
                            this.MailpieceLengthTB.Text = orderLookUpRecord.PackageLength.ToString("f2");
                            this.MailpieceWidthTB.Text = orderLookUpRecord.PackageWidth.ToString("f2");
                            this.MailpieceHeightTB.Text = orderLookUpRecord.PackageHeight.ToString("f2");
                        }
                        else
                        {
                            // With no dimensions from the source, the package size combo's change
                            // handler is re-run directly, passing EventArgs.Empty as the sender.
                            this.PackageSizeCB_SelectedValueChanged(System.EventArgs.Empty, System.EventArgs.Empty);
                        }

                        //populate control data based on orders etc. GUI controls - do this first w/o events to avoid automatic population
                        this.PhoneTB.Text = orderLookUpRecord.Phone;
                        // These boxes are filled from the record before the combo selections
                        // below, whose change handlers may read or update the form.
                        this.EmailTB.Text = orderLookUpRecord.Email;
                        this.ReferenceID2TB.Text = orderLookUpRecord.ReferenceId2;
                        this.ReferenceID3TB.Text = orderLookUpRecord.ReferenceId3;
                        this.ReferenceID4TB.Text = orderLookUpRecord.ReferenceId4;
                        this.DescriptionTB.Text = orderLookUpRecord.Description;
                        this.GroupCodeTB.Text = orderLookUpRecord.GroupCode;
                        this.RubberStamp1TB.Text = orderLookUpRecord.RubberStamp1;
                        this.RubberStamp2TB.Text = orderLookUpRecord.RubberStamp2;
                        this.RubberStamp3TB.Text = orderLookUpRecord.RubberStamp3;
                        this.RubberStamp4TB.Text = orderLookUpRecord.RubberStamp4;
                        this.RubberStamp5TB.Text = orderLookUpRecord.RubberStamp5;
                        this.RubberStamp6TB.Text = orderLookUpRecord.RubberStamp6;
                        this.RubberStamp7TB.Text = orderLookUpRecord.RubberStamp7;
                        this.RubberStamp8TB.Text = orderLookUpRecord.RubberStamp8;
                        this.RubberStamp9TB.Text = orderLookUpRecord.RubberStamp9;
                        this.RubberStamp10TB.Text = orderLookUpRecord.RubberStamp10;

                        // The weight object is captured before the country combo changes and put
                        // back afterwards. The record then holds the same weight object it had
                        // before the selection, whatever the selection handlers assign.
                        WeightClass weight = orderLookUpRecord.Weight;
                        // The combo is matched on the exact country name. Any name not in the list
                        // falls back to the first entry through the -1 check below.
                        this.CountryCB.SelectedIndex = this.CountryCB.FindStringExact(orderLookUpRecord.Country.CountryName);
                        if (this.CountryCB.SelectedIndex < 0)
                        {
                            this.CountryCB.SelectedIndex = 0;
                        }
                        orderLookUpRecord.Weight = weight;
                        // A blank country code or "US" takes the domestic path with address
                        // verification. Any other code goes to the else branch, which sets the
                        // status without verifying.
                        if (orderLookUpRecord.Country.CountryCode.Length == 0 || orderLookUpRecord.Country.CountryCode == "US")
                        {
                            bool domestic = true;

                            // Stays false until the address fields and labels are filled below,
                            // then is set to true before the second delivery estimate.
                            this.initialize_done = false;
                            // The customs source is read only when it has a name and a mapped
                            // reference ID column.
                            if (myCustomsDataSource.Name.Length > 0 && myCustomsDataSource.DataMap.ReferenceID.Length > 0)
                            {
                                this.bDoingDbLookup = true;
                                this.OrderLookupReadCustomsDb();
                                this.bDoingDbLookup = false;
                            }

                            if (ActiveProfileCustomsOptions.bAutoFillLine1)
                            {
                                orderLookUpRecord.CustomsDataSet = Customs.FillLine1CustomsData(orderLookUpRecord.CustomsDataSet, orderLookUpRecord);
                            }
                            if (ActiveProfileCustomsOptions.bSaveCustomsData)
                            {
                                orderLookUpRecord.CustomsDataSet = Customs.FillSaveCustomsData(orderLookUpRecord.CustomsDataSet);
                            }
                            orderLookUpRecord.CustomsDataSet = Customs.FixQuantityAndCountry(orderLookUpRecord.CustomsDataSet);

                            // Records the customs form type before the declared value is derived,
                            // for the comparison just below.
                            CustomsFormTypeClass oldCustomFormType = new CustomsFormTypeClass(orderLookUpRecord.CustomsFormType.FormType);

                            // The order's declared value is derived only when the source gave
                            // zero. It becomes the customs line total and is computed again if the
                            // customs form type changed since the snapshot.
                            if (orderLookUpRecord.Value == 0)
                            {
                                orderLookUpRecord.Value = orderLookUpRecord.GetCustomsValueTotal();
                                if (oldCustomFormType.FormType != orderLookUpRecord.CustomsFormType.FormType)
                                {
                                    orderLookUpRecord.Value = orderLookUpRecord.GetCustomsValueTotal();
                                }
                            }

                            // These flags capture whether the source supplied a mail class and a
                            // tracking option. The combo default set just below must not count as
                            // a database value when the automation checks run.
                            bool hasMailClassFromDatabase = (orderLookUpRecord.MailClass != null);
                            bool hasTrackingFromDatabase = (orderLookUpRecord.Tracking != null);

                            if (orderLookUpRecord.MailClass == null)
                            {
                                // Assigning a mail class can reset the weight. The ounce tenths
                                // are saved around the assignment, so a source weight of 35 stays
                                // 35.
                                int ouncetenths = orderLookUpRecord.Weight.OunceTenths;
                                orderLookUpRecord.MailClass = (MailClass)this.MailClassCB.SelectedItem;
                                orderLookUpRecord.Weight.OunceTenths = ouncetenths;
                            }

                            if (!hasTrackingFromDatabase)
                            {
                                orderLookUpRecord.Tracking = null;
                            }

                            // The weight is chosen in a fixed order. When the scale tab is active,
                            // the scale reading always wins. Otherwise a weight of zero or less
                            // falls back to the customs line total, and then to GetWeight if that
                            // is also zero or less. For example, a source weight of 0 with customs
                            // lines totalling 35 tenths gives 35.
                            if (this.WeightTabControl.SelectedIndex == this.WeightTabControl.TabPages.IndexOf(this.ScaleTabPage))
                            {
                                orderLookUpRecord.Weight.OunceTenths = (int)this.GetWeight();
                            }
                            else if (orderLookUpRecord.Weight.OunceTenths <= 0)
                            {
                                orderLookUpRecord.Weight.OunceTenths = orderLookUpRecord.GetCustomsWeightTenthsTotal();
                                if (orderLookUpRecord.Weight.OunceTenths <= 0)
                                {
                                    orderLookUpRecord.Weight.OunceTenths = (int)this.GetWeight();
                                }
                            }

                            // The mail class is chosen by weight unless the source supplied one
                            // and the profile trusts the database value. The tracking check below
                            // works the same way.
                            if (!hasMailClassFromDatabase || !ActiveProfile.bUseDbMailClassValue)
                            {
                                orderLookUpRecord.DoMailClassByWeightAutomation();
                            }
                            if (!hasTrackingFromDatabase || !ActiveProfile.bUseDbTrackingValue)
                            {
                                orderLookUpRecord.DoTrackingByMailClassAutomation();
                            }

                            //Refresh the trackingcode from it's defaults/dictionaries.
                            orderLookUpRecord.TrackingCode = orderLookUpRecord.TrackingCode;

                            //assign a default tracking if one is not provided.
                            if (orderLookUpRecord.Tracking == null)
                            {
                                //need to search to find desired tracking in the tracking options because pass by ref issues

                                if (orderLookUpRecord.TrackingOptions.Count > 0)
                                {
                                    if (this.TrackingCB.SelectedItem != null)
                                    {
                                        //if user has selected a tracking then use it
                                        ServiceOption selTracking = ((ServiceOptionClass)this.TrackingCB.SelectedItem).ServiceOption;
                                        foreach (ServiceOptionClass opt in orderLookUpRecord.TrackingOptions)
                                        {
                                            if (selTracking == opt.ServiceOption)
                                            {
                                                orderLookUpRecord.Tracking = new ServiceOptionClass(selTracking);
                                                break;
                                            }
                                        }
                                    }
                                    else
                                    {
                                        //else use default
                                        orderLookUpRecord.Tracking = orderLookUpRecord.TrackingOptions[0];
                                    }
                                }

                                // Covers a combo selection that matched none of the allowed
                                // options. The first option is used then, and with no options at
                                // all the tracking stays null.
                                if (orderLookUpRecord.Tracking == null)
                                {
                                    if (orderLookUpRecord.TrackingOptions.Count > 0)
                                    {
                                        orderLookUpRecord.Tracking = orderLookUpRecord.TrackingOptions[0];
                                    }
                                }
                            }

                            //populate GUI packaging related data
                            foreach (MailClass mclass in this.MailClassCB.Items)
                            {
                                // The combo item is matched by mail service, because the record
                                // holds its own MailClass instance rather than one of the combo
                                // items.
                                if (mclass.MailService == orderLookUpRecord.MailClass.MailService)
                                {
                                    //save current ounce, it will get written over by the zeroth ounce
                                    int savedOunceTenths = orderLookUpRecord.Weight.OunceTenths;

                                    // The tracking is kept as a plain enum value before the combo
                                    // changes. Afterwards it is rebuilt as a new
                                    // ServiceOptionClass, whatever the selection handler assigned
                                    // to the record.
                                    ServiceOption orderLkTracking = orderLookUpRecord.Tracking.ServiceOption;

                                    //fire the SelectedIndexChanged event handler
                                    this.MailClassCB.SelectedItem = mclass;
                                    // Puts back the weight saved before the selection, so a source
                                    // or scale weight isn't replaced by the handler's zero-ounce
                                    // value.
                                    orderLookUpRecord.Weight.OunceTenths = savedOunceTenths;

                                    orderLookUpRecord.Tracking = new ServiceOptionClass(orderLkTracking);

                                    break;
                                }
                            }

                            // For the GarteBex plugin, Certified Mail follows the source's mail
                            // class code. It is checked only when the box is enabled and unchecked
                            // otherwise.
                            if (ActiveProfile.OrderLookupShipmentDataPlugin == "GarteBex")
                            {
                                if (orderLookUpRecord.MailClassCode == "Certified Mail" && this.CertifiedMailCB.Enabled)
                                {
                                    this.CertifiedMailCB.Checked = true;
                                }
                                else
                                {
                                    this.CertifiedMailCB.Checked = false;
                                }
                            }

                            // The commitment label shows only for the five express mail services
                            // listed.
                            this.ExpressMailCommitmentLBL.Visible = ((orderLookUpRecord != null)
                                && ((orderLookUpRecord.MailClass.MailService == MailService.ExpressMailFlatRate) ||
                                    (orderLookUpRecord.MailClass.MailService == MailService.ExpressMailLegalFlatRate) ||
                                    (orderLookUpRecord.MailClass.MailService == MailService.ExpressMailPaddedFlatRate) ||
                                    (orderLookUpRecord.MailClass.MailService == MailService.ExpressMailMPRateTaA) ||
                                    (orderLookUpRecord.MailClass.MailService == MailService.ExpressMail)));
                            
                            // The weight combo is synced only when the weight is positive and the
                            // combo weight tab is the active one.
                            if (orderLookUpRecord.Weight.OunceTenths > 0 && this.WeightTabControl.SelectedIndex == this.WeightTabControl.TabPages.IndexOf(this.CBweightTabPage))
                            {
                                this.SelectWeightCBindex(orderLookUpRecord.Weight.OunceTenths);
                            }

                            //if multi order and delivery confirmation already selected, keep this so that delivery confirmation always happens
                            if (this.MultiItemProcessing && this.multiItemOrderProcessingForm.OrderRecords.Count > 0)
                            {
                                // This applies only once the multi-order list already holds at
                                // least one record.
                                ServiceOptionClass trackItem = (ServiceOptionClass)this.TrackingCB.SelectedItem;
                                if (trackItem != null && trackItem.ServiceOption == ServiceOption.DeliveryConfirmation
                                    && orderLookUpRecord.Tracking.ServiceOption != ServiceOption.DeliveryConfirmation)
                                {
                                    orderLookUpRecord.Tracking = new ServiceOptionClass(ServiceOption.DeliveryConfirmation);
                                }
                            }

                            if (orderLookUpRecord.Tracking != null)
                            {
                                // The tracking combo is matched on ServiceOption rather than by
                                // reference, because the record holds its own ServiceOptionClass
                                // instances.
                                foreach (ServiceOptionClass tracking in this.TrackingCB.Items)
                                {
                                    if (tracking.ServiceOption == orderLookUpRecord.Tracking.ServiceOption)
                                    {
                                        this.TrackingCB.SelectedItem = tracking;
                                        break;
                                    }
                                }
                            }
                            else if (orderLookUpRecord.TrackingOptions.Count > 0)
                            {
                                //if tracking is null, select the first available tracking option
                                orderLookUpRecord.Tracking = orderLookUpRecord.TrackingOptions[0];
                            }

                            // With bypass on, the status is set directly and no verification runs.
                            // A zone is computed only for a five-character postal code, so "12345"
                            // gets a zone and "12345-6789" keeps the zone it already had.
                            if (BypassAddressValidation)
                            {
                                //automatically set address status to "Verification Bypassed"
                                orderLookUpRecord.DazReturnCode = DazReturnCode.BypassVerification;
                                orderLookUpRecord.Status = new ReadyStatusClass(ReadyStatus.BypassVerification);
                                orderLookUpRecord.StatusDaz = new ReadyStatusClass(ReadyStatus.BypassVerification);

                                if (orderLookUpRecord.PostalCode.Length == 5)
                                {
                                    orderLookUpRecord.Zone = Form1.ZoneChart.GetZone(orderLookUpRecord.PostalCode, orderLookUpRecord.IsPriorityMail ||
                                        orderLookUpRecord.IsFCPS);
                                }
                            }
                            else 
                            {
                                startTime = DateTime.Now;
                                // First verification pass with the second argument false. It
                                // returns a new record that replaces the shared one, and
                                // PostVerifyAddress must then run on that returned record.
                                orderLookUpRecord = Quatalix.Galaxy.Dial_a_Zip.VerifyAddress(orderLookUpRecord, false, ActiveProfile.bAllCaps, false);
                                orderLookUpRecord.PostVerifyAddress();

                                RecordDazStats(startTime);
                            }

                            //Return address generator, remember the verification status here for new return addresses
                            ReadyStatusClass tempReadyStatus = new ReadyStatusClass(orderLookUpRecord.StatusDaz.Status);

                            // Builds the multi-line address from the name, the company and six
                            // address lines, skipping empty ones. Each kept line ends with a
                            // newline, so a name "A" and Address1 "1 Main St" give "A", newline,
                            // "1 Main St", newline.
                            this.AddressTB.Text = string.Empty;
                            if (orderLookUpRecord.Name.Length > 0)
                            {
                                this.AddressTB.Text = this.AddressTB.Text + orderLookUpRecord.Name + Environment.NewLine;
                            }
                            if (orderLookUpRecord.Company.Length > 0)
                            {
                                this.AddressTB.Text = this.AddressTB.Text + orderLookUpRecord.Company + Environment.NewLine;
                            }
                            if (orderLookUpRecord.Address1.Length > 0)
                            {
                                this.AddressTB.Text = this.AddressTB.Text + orderLookUpRecord.Address1 + Environment.NewLine;
                            }
                            if (orderLookUpRecord.Address2.Length > 0)
                            {
                                this.AddressTB.Text = this.AddressTB.Text + orderLookUpRecord.Address2 + Environment.NewLine;
                            }
                            if (orderLookUpRecord.Address3.Length > 0)
                            {
                                this.AddressTB.Text = this.AddressTB.Text + orderLookUpRecord.Address3 + Environment.NewLine;
                            }
                            if (orderLookUpRecord.Address4.Length > 0)
                            {
                                this.AddressTB.Text = this.AddressTB.Text + orderLookUpRecord.Address4 + Environment.NewLine;
                            }
                            if (orderLookUpRecord.Address5.Length > 0)
                            {
                                this.AddressTB.Text = this.AddressTB.Text + orderLookUpRecord.Address5 + Environment.NewLine;
                            }
                            if (orderLookUpRecord.Address6.Length > 0)
                            {
                                this.AddressTB.Text = this.AddressTB.Text + orderLookUpRecord.Address6 + Environment.NewLine;
                            }
                            this.CityTB.Text = orderLookUpRecord.City;
                            this.StateTB.Text = orderLookUpRecord.State;
                            this.ZipCodeTB.Text = orderLookUpRecord.PostalCode;
                            // The ZIP+4 part is appended only when it is exactly four characters
                            // and not "ND". "12345" with "6789" shows as "12345-6789", while a
                            // three-character value is left off.
                            if (orderLookUpRecord.PostalCodePlus4.Length == 4 && orderLookUpRecord.PostalCodePlus4 != "ND")
                            {
                                this.ZipCodeTB.Text = this.ZipCodeTB.Text + "-" + orderLookUpRecord.PostalCodePlus4;
                            }

                            //populate City, State zip  also with DAZ fixed data
                            this.PhoneTB.Text = orderLookUpRecord.Phone;
                            this.EmailTB.Text = orderLookUpRecord.Email;

                            orderLookUpRecord.StatusDaz = tempReadyStatus;

                            // Runs while initialize_done is still false. It runs again further
                            // down, after the flag is set.
                            this.GetDeliveryEstimates();
                            this.CheckPackageDimensions();

                            this.AddressStatusLBL0.Text = Helper.GetEnumDescription(orderLookUpRecord.Status.Status);

                            // An RDI of "R" or "B" shows the zone even when it is zero, e.g.
                            // "Residential, Zone 4". Any other RDI shows "Zone 4" only for a
                            // positive zone and otherwise clears the label.
                            switch (orderLookUpRecord.RDI)
                            {
                                case "R":
                                    this.AddressStatusLBL1.Text = "Residential, Zone " + orderLookUpRecord.Zone;
                                    break;
                                case "B":
                                    this.AddressStatusLBL1.Text = "Business, Zone " + orderLookUpRecord.Zone;
                                    break;
                                default:
                                    if (orderLookUpRecord.Zone > 0)
                                    {
                                        this.AddressStatusLBL1.Text = "Zone " + Convert.ToString(orderLookUpRecord.Zone);
                                    }
                                    else
                                    {
                                        this.AddressStatusLBL1.Text = string.Empty;
                                    }
                                    break;
                            }

                            initialize_done = true;

                            GetDeliveryEstimates();
                            // The tracking combo is rebuilt from this record's allowed options,
                            // then the record's own tracking is selected in it.
                            PopulateTrackingCB(orderLookUpRecord.TrackingOptions);
                            SelectTrackingCbItem(orderLookUpRecord.Tracking);

                            //If the address wasn't 100% verified and we are in DAZzle mode, continue verification process
                            if (orderLookUpRecord.StatusDaz.Status == ReadyStatus.NotVerified && UsingDazzleMode())
                            {
                                startTime = DateTime.Now;
                                orderLookUpRecord = Quatalix.Galaxy.Dial_a_Zip.VerifyAddress(orderLookUpRecord, true, ActiveProfile.bAllCaps, false);
                                orderLookUpRecord.PostVerifyAddress();

                                RecordDazStats(startTime);

                                // The multiple-matches prompt appears only with ZIP+4 warnings on.
                                // Showing it sets domestic to false, which suppresses the status
                                // warnings below whatever the user answers.
                                if (orderLookUpRecord.StatusDaz.Status == ReadyStatus.MultipleMatches)
                                {
                                    if (ActiveProfile.bZip4Warnings)
                                    {
                                        DialogResult dr = MessageBox.Show("The city, state, and ZIP code are valid, but street address has multiple possible matches." + Environment.NewLine + Environment.NewLine + "You can continue with this address or choose the best match by clicking the Dial-A-Zip button on the DAZzle toolbar to "
                                            + "see a list of possible matches.  Once you've found a good match, copy and paste it back into " + AppTitle + "." + Environment.NewLine + Environment.NewLine + "Click Yes open this address in DAZzle.  " + "Click No to continue with the address without attempting to improve the verification match."
                                            , AppTitle, MessageBoxButtons.YesNoCancel, MessageBoxIcon.Warning);

                                        domestic = false;

                                        if (dr == DialogResult.Yes)
                                        {
                                            // Answering Yes starts the external tool, waits, and
                                            // copies the address text to the clipboard. It then
                                            // returns, skipping value, insurance, client rules and
                                            // printing.
                                            this.menuStartDAZzle.PerformClick();
                                            Wait(1000);
                                            Clipboard.SetDataObject(AddressTB.Text, true);
                                            return;
                                        }
                                    }
                                }
                                else if (orderLookUpRecord.StatusDaz.Status == ReadyStatus.NotVerified)
                                {
                                    // An address still not verified after the second pass always
                                    // gets this prompt, whatever the warning setting. Only OK
                                    // leaves the handler; Cancel continues with the unverified
                                    // address.
                                    DialogResult dr = MessageBox.Show("This address has multiple possible matches."
                                        + Environment.NewLine + Environment.NewLine + "You can choose the best match by clicking the Dial-A-Zip button on the DAZzle toolbar to "
                                        + "see a list of possible matches.  Once you've found a good match, copy and paste it back into " + AppTitle + "."
                                        + Environment.NewLine + Environment.NewLine + "Click OK open this address in DAZzle.", AppTitle, MessageBoxButtons.OKCancel, MessageBoxIcon.Warning);

                                    domestic = false;

                                    if (dr == DialogResult.OK)
                                    {
                                        this.menuStartDAZzle.PerformClick();
                                        Wait(1000);
                                        Clipboard.SetDataObject(AddressTB.Text, true);
                                        return;
                                    }
                                }
                            }

                            //hatchery custom feature
                            if (HatcheryCustomFeatures)
                            {
                                // With this custom feature on, the computed zone is written into
                                // rubber stamp 8, replacing the source value shown earlier.
                                this.RubberStamp8TB.Text = "Zone " + orderLookUpRecord.Zone;
                            }

                            // Status warnings appear only for verified addresses on which no
                            // prompt was shown above.
                            if (orderLookUpRecord.StatusDaz.Status != ReadyStatus.BypassVerification)
                            {
                                if (domestic)
                                {
                                    // The first three warnings require ZIP+4 warnings to be on.
                                    // The DazReturnCode check below relies on enum order: any code
                                    // below Ambiguous always shows its status description,
                                    // whatever the warning setting.
                                    if (orderLookUpRecord.StatusDaz.Status == ReadyStatus.Ambiguous && ActiveProfile.bZip4Warnings)
                                    {
                                        MessageBox.Show("The address could not be verified with a precise match:" + Environment.NewLine + Environment.NewLine + Helper.GetEnumDescription(ReadyStatus.Ambiguous) + ".", AppTitle, MessageBoxButtons.OK, MessageBoxIcon.Information);
                                    }
                                    else if (orderLookUpRecord.StatusDaz.Status == ReadyStatus.DefaultMatch && ActiveProfile.bZip4Warnings)
                                    {
                                        MessageBox.Show("A default match was found for this address.  You may be able to get a precise match with more information such as a suite or apartment number.", AppTitle, MessageBoxButtons.OK, MessageBoxIcon.Information);
                                    }
                                    else if (orderLookUpRecord.StatusDaz.Status == ReadyStatus.NonDeliverable && ActiveProfile.bZip4Warnings)
                                    {
                                        MessageBox.Show("According to the USPS this street address is non-deliverable.", AppTitle, MessageBoxButtons.OK, MessageBoxIcon.Information);
                                    }
                                    else if (orderLookUpRecord.DazReturnCode < DazReturnCode.Ambiguous)
                                    {
                                        MessageBox.Show(Helper.GetEnumDescription(orderLookUpRecord.Status.Status), AppTitle, MessageBoxButtons.OK, MessageBoxIcon.Information);
                                    }
                                    else if (ActiveProfile.bZip4Warnings)
                                    {
                                        MessageBox.Show("The address could not be verified with a precise match:" + Environment.NewLine + Environment.NewLine + Helper.GetEnumDescription(orderLookUpRecord.Status.Status) + ".", AppTitle, MessageBoxButtons.OK, MessageBoxIcon.Information);
                                    }
                                }
                            }

                            // Runs only on the domestic path, after the tracking and address are
                            // final.
                            SetAdultSignatureOption();
                        }
                        else
                        {
                            // order lookup only found customs info so figure out the weight and mailclass
                            // customs info only allows for possible override of tracking
                            if (myCustomsDataSource.Name.Length > 0 && myCustomsDataSource.DataMap.ReferenceID.Length > 0)
                            {
                                this.bDoingDbLookup = true;
                                this.OrderLookupReadCustomsDb();
                                this.bDoingDbLookup = false;
                            }

                            if (ActiveProfileCustomsOptions.bAutoFillLine1)
                            {
                                orderLookUpRecord.CustomsDataSet = Customs.FillLine1CustomsData(orderLookUpRecord.CustomsDataSet, orderLookUpRecord);
                            }
                            if (ActiveProfileCustomsOptions.bSaveCustomsData)
                            {
                                orderLookUpRecord.CustomsDataSet = Customs.FillSaveCustomsData(orderLookUpRecord.CustomsDataSet);
                            }
                            orderLookUpRecord.CustomsDataSet = Customs.FixQuantityAndCountry(orderLookUpRecord.CustomsDataSet);

                            CustomsFormTypeClass oldCustomFormType = new CustomsFormTypeClass(orderLookUpRecord.CustomsFormType.FormType);

                            if (orderLookUpRecord.Value == 0)
                            {
                                orderLookUpRecord.Value = orderLookUpRecord.GetCustomsValueTotal();
                                if (oldCustomFormType.FormType != orderLookUpRecord.CustomsFormType.FormType)
                                {
                                    orderLookUpRecord.Value = orderLookUpRecord.GetCustomsValueTotal();
                                }
                            }

                            // Only fills a missing mail class from the combo. A source mail class
                            // is kept, and no weight-based automation runs on this path.
                            if (orderLookUpRecord.MailClass == null)
                            {
                                //save current ounce, it will get written over by the zeroth ounce
                                int savedOunceTenths = orderLookUpRecord.Weight.OunceTenths;
                                orderLookUpRecord.MailClass = (MailClass)this.MailClassCB.SelectedItem;
                                orderLookUpRecord.Weight.OunceTenths = savedOunceTenths;
                            }

                            if (this.WeightTabControl.SelectedIndex == this.WeightTabControl.TabPages.IndexOf(this.ScaleTabPage))
                            {
                                orderLookUpRecord.Weight.OunceTenths = (int)this.GetWeight();
                            }
                            else if (orderLookUpRecord.Weight.OunceTenths <= 0)
                            {
                                orderLookUpRecord.Weight.OunceTenths = orderLookUpRecord.GetCustomsWeightTenthsTotal();
                                if (orderLookUpRecord.Weight.OunceTenths <= 0)
                                {
                                    orderLookUpRecord.Weight.OunceTenths = (int)this.GetWeight();
                                }
                            }

                            //populate GUI packaging related data
                            foreach (MailClass mclass in this.MailClassCB.Items)
                            {
                                // Consolidator mail classes are matched on description, other mail
                                // classes on mail service. The first matching combo item is
                                // selected.
                                if (orderLookUpRecord.MailClass.ConsolidatorMailClass)
                                {
                                    //match consolidators based on description
                                    if (mclass.Description == orderLookUpRecord.MailClass.Description)
                                    {
                                        this.MailClassCB.SelectedItem = mclass;
                                        break;
                                    }
                                }
                                else if (mclass.MailService == orderLookUpRecord.MailClass.MailService)
                                {
                                    //fire the SelectedIndexChanged event handler
                                    this.MailClassCB.SelectedItem = mclass;
                                    break;
                                }
                            }

                            //load radio buttons related to insurance and tracking
                            if (this.MultiItemProcessing && this.multiItemOrderProcessingForm.OrderRecords.Count > 0)
                            {
                                // Unlike the domestic check, this also covers a null tracking,
                                // which is possible here because no tracking default was assigned
                                // on this path.
                                ServiceOptionClass trackItem = (ServiceOptionClass)this.TrackingCB.SelectedItem;
                                if (trackItem != null && trackItem.ServiceOption == ServiceOption.DeliveryConfirmation
                                    && (orderLookUpRecord.Tracking == null || orderLookUpRecord.Tracking.ServiceOption != ServiceOption.DeliveryConfirmation))
                                {
                                    orderLookUpRecord.Tracking = new ServiceOptionClass(ServiceOption.DeliveryConfirmation);
                                }
                            }

                            if (orderLookUpRecord.Tracking != null)
                            {
                                foreach (ServiceOptionClass tracking in this.TrackingCB.Items)
                                {
                                    if (tracking.ServiceOption == orderLookUpRecord.Tracking.ServiceOption)
                                    {
                                        this.TrackingCB.SelectedItem = tracking;
                                        break;
                                    }
                                }
                            }
                            else if (orderLookUpRecord.TrackingOptions.Count > 0)
                            {
                                orderLookUpRecord.Tracking = orderLookUpRecord.TrackingOptions[0];
                            }

                            if (orderLookUpRecord.Weight.OunceTenths > 0 && this.WeightTabControl.SelectedIndex == this.WeightTabControl.TabPages.IndexOf(this.CBweightTabPage))
                            {
                                this.SelectWeightCBindex(orderLookUpRecord.Weight.OunceTenths);
                            }

                            // Sets the record status without address verification, and the status
                            // label further down shows the result.
                            orderLookUpRecord.SetStatus();

                            //Return address generator, remember the verification status here for new return addresses
                            ReadyStatusClass tempReadyStatus = new ReadyStatusClass(orderLookUpRecord.StatusDaz.Status);

                            this.AddressTB.Text = string.Empty;
                            if (orderLookUpRecord.Name.Length > 0)
                            {
                                this.AddressTB.Text = this.AddressTB.Text + orderLookUpRecord.Name + Environment.NewLine;
                            }
                            if (orderLookUpRecord.Company.Length > 0)
                            {
                                this.AddressTB.Text = this.AddressTB.Text + orderLookUpRecord.Company + Environment.NewLine;
                            }
                            if (orderLookUpRecord.Address1.Length > 0)
                            {
                                this.AddressTB.Text = this.AddressTB.Text + orderLookUpRecord.Address1 + Environment.NewLine;
                            }
                            if (orderLookUpRecord.Address2.Length > 0)
                            {
                                this.AddressTB.Text = this.AddressTB.Text + orderLookUpRecord.Address2 + Environment.NewLine;
                            }
                            if (orderLookUpRecord.Address3.Length > 0)
                            {
                                this.AddressTB.Text = this.AddressTB.Text + orderLookUpRecord.Address3 + Environment.NewLine;
                            }
                            if (orderLookUpRecord.Address4.Length > 0)
                            {
                                this.AddressTB.Text = this.AddressTB.Text + orderLookUpRecord.Address4 + Environment.NewLine;
                            }
                            if (orderLookUpRecord.Address5.Length > 0)
                            {
                                this.AddressTB.Text = this.AddressTB.Text + orderLookUpRecord.Address5 + Environment.NewLine;
                            }
                            if (orderLookUpRecord.Address6.Length > 0)
                            {
                                this.AddressTB.Text = this.AddressTB.Text + orderLookUpRecord.Address6 + Environment.NewLine;
                            }
                            this.CityTB.Text = orderLookUpRecord.City;
                            this.StateTB.Text = orderLookUpRecord.State;
                            this.ZipCodeTB.Text = orderLookUpRecord.PostalCode;
                            // On this path any non-empty ZIP+4 part other than "ND" is appended,
                            // whatever its length.
                            if (orderLookUpRecord.PostalCodePlus4.Length > 0 && orderLookUpRecord.PostalCodePlus4 != "ND")
                            {
                                this.ZipCodeTB.Text = this.ZipCodeTB.Text + "-" + orderLookUpRecord.PostalCodePlus4;
                            }

                            orderLookUpRecord.StatusDaz = tempReadyStatus;

                            this.AddressStatusLBL0.Text = Helper.GetEnumDescription(orderLookUpRecord.Status.Status);
                        }

                        //copy and populate from orderLookUpRecord
                        this.ValueTB.Text = orderLookUpRecord.Value.ToString("c2");
                        //Setting 'Ins Mail' setting if value of contents exceeds amount provided
                        if (ActiveProfile.bInsuranceThreshold)
                        {
                            // Kept false while the insurance checkbox changes, then set back to
                            // true.
                            bOKtoExpandForm = false;
                            
                            decimal value = 0;
                            
                            try
                            {
                                // A value that fails to parse leaves 0, so insurance gets
                                // unchecked. For example "$125.00" parses to 125 and, with a
                                // threshold of 100, checks the box.
                                value = Convert.ToDecimal(ValueTB.Text.Replace("$","").Trim());
                            }
                            catch { }
                            
                            if (value > (decimal)ActiveProfile.InsuranceThresholdAmt)
                            {
                                UseInsuranceCBox.Checked = true;
                            }
                            else
                            {
                                UseInsuranceCBox.Checked = false;
                            }

                            bOKtoExpandForm = true;
                        }

                        // Insurance counts only when the box is both checked and enabled.
                        orderLookUpRecord.Insurance = (this.UseInsuranceCBox.Checked && this.UseInsuranceCBox.Enabled);
                        orderLookUpRecord.PostmarkDate = this.PostmarkDatePicker.Value;

                        if (ActiveProfile.bClientRules)
                        {
                            // When DoClientRules returns false, the record is replaced by a blank
                            // one and the controls are cleared. The handler returns before
                            // multi-item handling or printing.
                            if (!this.DoClientRules())
                            {
                                orderLookUpRecord = new OrderRecord();
                                orderLookUpRecord.RecordType = OrderRecordType.Normal;
                                orderLookUpRecord.PostmarkDate = this.PostmarkDatePicker.Value;
                                this.ClearControls();
                                Cursor.Current = Cursors.Default;
                                return;
                            }
                        }

                        if (AppMode == "MOM")
                        {
                            // Loads the mode's special fields into the record, then re-selects the
                            // matching tracking and sets the oversize and COD boxes from the
                            // record.
                            this.MOM_Get_Special_Fields(orderLookUpRecord, SourceDataSourceOrderLookup);

                            foreach (ServiceOptionClass trk in TrackingCB.Items)
                            {
                                if (trk.ServiceOption == orderLookUpRecord.Tracking.ServiceOption)
                                {
                                    this.TrackingCB.SelectedItem = trk;
                                    break;
                                }
                            }

                            this.OversizeCB.Checked = orderLookUpRecord.Oversize;
                            this.CodCB.Checked = orderLookUpRecord.Cod;
                        }

                        // The tracking combo is rebuilt once more after the client rules and mode
                        // fields, and the postage display is refreshed from the final record.
                        PopulateTrackingCB(orderLookUpRecord.TrackingOptions);
                        UpdatePostageDisplay(); //may or may not be = to the one on the label

                        if (ActiveProfilePostBackOptions.bSourceDbDiag)
                        {
                            // With the diagnostics option on, a message lists the source mail
                            // class code, each code-to-mail-class mapping and every mail class in
                            // the combo.
                            string mailClasses = string.Empty;

                            foreach (MailClass m in MailClassCB.Items)
                            {
                                mailClasses += new MailClass(m.MailService).ToString() + Environment.NewLine;
                            }

                            string maps = string.Empty;

                            foreach (MailClassAutomationObject mcao in SourceDataMailClassObjCollection)
                            {
                                maps = maps + mcao.Code + " = " + mcao.MailClass + Environment.NewLine;
                            }

                            MessageBox.Show("Mail class code from database: " + orderLookUpRecord.MailClassCode + Environment.NewLine + Environment.NewLine
                                + "Mail class code list:" + Environment.NewLine + maps + Environment.NewLine + Environment.NewLine
                                 + "Mail classes in combobox:" + Environment.NewLine + mailClasses
                                 , "Galaxy Diagnostics",
                                 MessageBoxButtons.OK, MessageBoxIcon.Information);
                        }

                        if (MultiItemProcessing)
                        {
                            multiItemOrderProcessingForm.BringToFront();
                            // In multi-item mode the finished record is added to the multi-order
                            // form, and focus returns to this form for the next scan.
                            multiItemOrderProcessingForm.AddItem(orderLookUpRecord);
                            Focus();
                        }

                        // print immediately
                        if (!ActiveProfile.bReadPause
                            && this.PrintButton.Enabled
                            && (orderLookUpRecord.Status.Status == ReadyStatus.BypassVerification
                                || orderLookUpRecord.Status.Status == ReadyStatus.Verified
                                || orderLookUpRecord.Status.Status == ReadyStatus.MatchedToCMRA
                                || orderLookUpRecord.Status.Status == ReadyStatus.MatchedToCMRAFirm
                                || orderLookUpRecord.Status.Status == ReadyStatus.AddressOrPOBox
                                )
                            )
                        {
                            // Prints at once only when read-pause is off, the Print button is
                            // enabled, and the status is one of the five ready statuses listed.
                            // Any other status leaves the order on screen for review.
                            this.PrintButton.PerformClick();
                        }
                    }
                    else
                    {
                        // A not-found warning appears only in the database modes and only when
                        // clipboard monitoring is off. Plugin and other modes say nothing for
                        // NoRecord.
                        if (retCode == RetrieveShippingDataReturnCode.NoRecord)
                        {
                            if ((AppMode == "ODBC" || AppMode == "MOM" || AppMode == "ELS" || AppMode == "Walmart" || AppMode == "CNSBP" ||
                                AppMode == "CNSBPCAT"))
                            {
                                if (!ActiveProfile.bMonitorClipboard)
                                {
                                    // spit out warning 
                                    MessageBox.Show("Order number " + orderLookUpRecord.ReferenceId + " not found!    ", AppTitle, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                }
                            }
                        }
                        else if (retCode == RetrieveShippingDataReturnCode.Error)
                        {
                            // A non-empty message, which only the plugin branch provides, opens
                            // the detail dialog with the plugin name. Otherwise a plain warning is
                            // shown.
                            if (errorMsg.Length > 0)
                            {
                                string caption = "The shipping data could not be retrieved.";
                                string detail = "Plugin: " + OrderLookupShipmentDataPlugin + Environment.NewLine 
                                    + Environment.NewLine + errorMsg;

                                DetailMessageBox messageBox = new DetailMessageBox(caption, detail, AppTitle);
                                messageBox.Owner = this;
                                messageBox.ShowDialog();                                
                            }
                            else
                            {
                                MessageBox.Show("The shipping data could not be retrieved.",
                                        AppTitle, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                            }
                        }
                        else if (retCode == RetrieveShippingDataReturnCode.NotAuthorized)
                        {
                            // NotAuthorized names the profile's configured plugin in the warning.
                            MessageBox.Show("The selected plugin (" + ActiveProfile.OrderLookupShipmentDataPlugin 
                                + ") does not support this function.",  AppTitle, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        }
                    }
                }
            }

       
            // Runs after every path that reaches this point, including scan commands, empty input
            // and failed lookups.
            if (this.PsrCustomFeatures)
            {
                this.PsrProductCB_SelectedIndexChanged(EventArgs.Empty, EventArgs.Empty);
            }
 
            // The cursor resets here only on paths that reach the end of the handler.
            Cursor.Current = Cursors.Default;

            // Selecting all the text lets the next scan or typed number replace the previous one
            // straight away.
            this.OrderNumberTB.SelectAll();
            this.OrderNumberTB.Focus();
        }
        #endregion
    }
}
