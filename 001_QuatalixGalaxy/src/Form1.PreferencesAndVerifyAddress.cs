/*
 * Gives the main form its layout-code lists, USB scale lookup, preferences reload and domestic
 * address verification. Four loaders use the ODBC text driver to read LABELS.TXT and MASTERL.TXT
 * from AppDataDirectory and turn the rows whose LABELCODE matches into LayoutObject entries. The
 * preferences handler saves the current mail class, tracking and weight selections and opens the
 * Setup dialog; on OK it rebinds the combos, restores those selections, reloads the data sources
 * and restarts the scale reader. The verify handler copies the address text boxes into the shared
 * orderLookUpRecord and runs Dial_a_Zip.VerifyAddress, with an optional second pass. It then
 * writes the result back to the text boxes, status labels and tracking combo.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using System.Data;
using System.Data.Sql;
using System.Data.Odbc;
using System.Linq;
using System.Net.Mail;
using Microsoft.VisualBasic.FileIO;
using System.Data.SqlClient;
using System.Runtime.InteropServices.ComTypes;
using System.ServiceModel;
using System.Windows.Forms.VisualStyles;
using Microsoft.Win32;
using FirebirdSql.Data.FirebirdClient;
using System.Linq.Expressions;
using System.Dynamic;
using System.Resources;
using System.Xml.Serialization;
using System.Xml.Linq;
using System.ServiceProcess;
using System.Web;
using System.Web.Services;
using System.Web.Services.Configuration;
using System.Web.Services.Description;
using System.Web.Services.Discovery;
using System.Web.Services.Protocols;
using System.Collections.ObjectModel;
using System.IO.Ports;
using System.Management;

using Application = System.Windows.Forms.Application;
using TalleRel.Common;
using TalleRel.AddressBook; 

namespace Quatalix.Galaxy
{
	public partial class Form1 : Form
	{

		#region Add\Remove New Services (08492013)
		/// <summary>
		/// Replaces LayoutsPMI_FRE_ObjectCollection, then queries LABELS.TXT and MASTERL.TXT in
		/// turn and keeps the rows whose LABELCODE text is 104 or 109. Each kept row becomes a
		/// LayoutObject whose id is 3000 plus its Code column, so a row with Code 12 gets id 3012.
		/// If either read fails, a detail dialog is shown and the method returns with only the
		/// entries added so far.
		/// </summary>
		private void GetDAZzle_PMI_FRE_LayoutCodes()
		{
			// The collection is replaced before any read, so after a failure it holds an empty or
			// partial list, never the previous one.
			this.LayoutsPMI_FRE_ObjectCollection = new Layouts_ObjectCollection();

			// DBQ names a folder, and the text driver exposes each .txt file in it as a table;
			// that is why the queries use the file names LABELS.TXT and MASTERL.TXT as table
			// names.
			var connString = "Driver={Microsoft Text Driver (*.txt; *.csv)};DBQ=" + AppDataDirectory + ";Extensions=txt";

			OdbcConnection conn = new OdbcConnection(connString);

			DataTable dt = new System.Data.DataTable();
			// A DataAdapter opens a closed connection for Fill and closes it again afterwards, so
			// conn is never opened explicitly here.
			OdbcDataAdapter adapter = new OdbcDataAdapter();
			string query = "SELECT * FROM LABELS.TXT";

			adapter.SelectCommand = new OdbcCommand(query, conn);

			try
			{
				adapter.Fill(dt);
			}
			catch (Exception exc)
			{
				// Puts the cursor back to the default before the modal dialog appears, in case a
				// caller set a wait cursor.
				Cursor.Current = Cursors.Default;
				// The detail part carries the full connection string, including the
				// AppDataDirectory path, plus the exception text, so the folder the driver was
				// pointed at can be checked.
				var dialog = new SLK.Utilities.DetailMessageBox("An error occurred while building a list of Priority Mail International Flat Rate Envelope label layouts. ", "Connection String: " + connString + Environment.NewLine + Environment.NewLine + exc.ToString(), AppTitle);
				dialog.Owner = this;
				dialog.ShowDialog();
				return;
			}

			foreach (System.Data.DataRow dr in dt.Rows)
			{
				// LABELCODE is compared through ToString, so the match works whether the driver
				// types that column as text or as a number.
				if (dr["LABELCODE"].ToString().Equals("104") | dr["LABELCODE"].ToString().Equals("109"))
				{
                    // (int) is a direct unbox, so the driver must read Code as a 32-bit integer
                    // and Name as non-null text. Otherwise the cast throws, and this loop does not
                    // catch it.
                    LayoutObject layoutObject = new LayoutObject(3000 + (int)dr["Code"], (string)dr["Name"]);
					LayoutsPMI_FRE_ObjectCollection.Add(layoutObject);
				}
			}

			// Only the command is swapped; the same adapter, connection and DataTable serve the
			// second file.
			query = "SELECT * FROM MASTERL.TXT";
			adapter.SelectCommand = new OdbcCommand(query, conn);

			try
			{
				adapter.Fill(dt);
			}
			catch (Exception exc)
			{
				Cursor.Current = Cursors.Default;
				var dialog = new SLK.Utilities.DetailMessageBox("An error occurred while building a list of Priority Mail International Flat Rate Envelope label layouts. ", "Connection String: " + connString + Environment.NewLine + Environment.NewLine + exc.ToString(), AppTitle);
				dialog.Owner = this;
				dialog.ShowDialog();
				return;
			}

			// The same LABELCODE filter and the same 3000 offset apply to the MASTERL.TXT pass.
			foreach (System.Data.DataRow dr in dt.Rows)
			{
				if (dr["LABELCODE"].ToString().Equals("104") | dr["LABELCODE"].ToString().Equals("109"))
				{
					LayoutObject layoutObject = new LayoutObject(3000 + (int)dr["Code"], (string)dr["Name"]);
					LayoutsPMI_FRE_ObjectCollection.Add(layoutObject);
				}
			}
		}

		/// <summary>
		/// Does the same two-file read as GetDAZzle_PMI_FRE_LayoutCodes, but fills
		/// Layouts_FCMI_ObjectCollection and also keeps rows whose LABELCODE is 101.
		/// </summary>
		private void GetDAZzle_FCMI_LayoutCodes()
		{
			this.Layouts_FCMI_ObjectCollection = new Layouts_ObjectCollection();

			var connString = "Driver={Microsoft Text Driver (*.txt; *.csv)};DBQ=" + AppDataDirectory + ";Extensions=txt";

			OdbcConnection conn = new OdbcConnection(connString);

			DataTable dt = new System.Data.DataTable();
			OdbcDataAdapter adapter = new OdbcDataAdapter();
			string query = "SELECT * FROM LABELS.TXT";

			adapter.SelectCommand = new OdbcCommand(query, conn);

			try
			{
				adapter.Fill(dt);
			}
			catch (Exception exc)
			{
				Cursor.Current = Cursors.Default;
				var dialog = new SLK.Utilities.DetailMessageBox("An error occurred while building a list of First-Class Mail International label layouts. ", "Connection String: " + connString + Environment.NewLine + Environment.NewLine + exc.ToString(), AppTitle);
				dialog.Owner = this;
				dialog.ShowDialog();
				return;
			}

			foreach (System.Data.DataRow dr in dt.Rows)
			{
                // Accepts three codes here (104, 109, 101), one more than the PMI flat-rate list.
                if (dr["LABELCODE"].ToString().Equals("104") | dr["LABELCODE"].ToString().Equals("109") | dr["LABELCODE"].ToString().Equals("101"))
                {
                    LayoutObject layoutObject = new LayoutObject(3000 + (int)dr["Code"], (string)dr["Name"]);
                    Layouts_FCMI_ObjectCollection.Add(layoutObject);
                }
			}

			query = "SELECT * FROM MASTERL.TXT";
			adapter.SelectCommand = new OdbcCommand(query, conn);

			try
			{
				adapter.Fill(dt);
			}
			catch (Exception exc)
			{
				Cursor.Current = Cursors.Default;
				var dialog = new SLK.Utilities.DetailMessageBox("An error occurred while building a list of First-Class Mail International label layouts. ", "Connection String: " + connString + Environment.NewLine + Environment.NewLine + exc.ToString(), AppTitle);
				dialog.Owner = this;
				dialog.ShowDialog();
				return;
			}

			foreach (System.Data.DataRow dr in dt.Rows)
			{
                // Uses the same three-code filter for the MASTERL.TXT rows as for the LABELS.TXT
                // rows.
                if (dr["LABELCODE"].ToString().Equals("104") | dr["LABELCODE"].ToString().Equals("109") | dr["LABELCODE"].ToString().Equals("101"))
                {
                    LayoutObject layoutObject = new LayoutObject(3000 + (int)dr["Code"], (string)dr["Name"]);
                    Layouts_FCMI_ObjectCollection.Add(layoutObject);
                }
			}
		}

		/// <summary>
		/// Does the same two-file read, but fills Layouts_HFPU_ObjectCollection with only the rows
		/// whose LABELCODE is 113.
		/// </summary>
		private void GetDAZzle_HFPU_LayoutCodes()
		{
			this.Layouts_HFPU_ObjectCollection = new Layouts_ObjectCollection();

			var connString = "Driver={Microsoft Text Driver (*.txt; *.csv)};DBQ=" + AppDataDirectory + ";Extensions=txt";

			OdbcConnection conn = new OdbcConnection(connString);

			DataTable dt = new System.Data.DataTable();
			OdbcDataAdapter adapter = new OdbcDataAdapter();
			string query = "SELECT * FROM LABELS.TXT";

			adapter.SelectCommand = new OdbcCommand(query, conn);

			try
			{
				adapter.Fill(dt);
			}
			catch (Exception exc)
			{
				Cursor.Current = Cursors.Default;
				var dialog = new SLK.Utilities.DetailMessageBox("An error occurred while building a list of Hold For Pickup label layouts. ", "Connection String: " + connString + Environment.NewLine + Environment.NewLine + exc.ToString(), AppTitle);
				dialog.Owner = this;
				dialog.ShowDialog();
				return;
			}

			foreach (System.Data.DataRow dr in dt.Rows)
			{
				// Uses a single-code filter; the Code-to-id rule (3000 + Code) is unchanged.
				if (dr["LABELCODE"].ToString().Equals("113"))
				{
                    LayoutObject layoutObject = new LayoutObject(3000 + (int)dr["Code"], (string)dr["Name"]);
					Layouts_HFPU_ObjectCollection.Add(layoutObject);
				}
			}

			query = "SELECT * FROM MASTERL.TXT";
			adapter.SelectCommand = new OdbcCommand(query, conn);

			try
			{
				adapter.Fill(dt);
			}
			catch (Exception exc)
			{
				Cursor.Current = Cursors.Default;
				var dialog = new SLK.Utilities.DetailMessageBox("An error occurred while building a list of Hold For Pickup label layouts. ", "Connection String: " + connString + Environment.NewLine + Environment.NewLine + exc.ToString(), AppTitle);
				dialog.Owner = this;
				dialog.ShowDialog();
				return;
			}

			foreach (System.Data.DataRow dr in dt.Rows)
			{
				if (dr["LABELCODE"].ToString().Equals("113"))
				{
                    LayoutObject layoutObject = new LayoutObject(3000 + (int)dr["Code"], (string)dr["Name"]);
					Layouts_HFPU_ObjectCollection.Add(layoutObject);
				}
			}
		}

		/// <summary>
		/// Does the same two-file read, but fills Layouts_HFPU_ExpressMail_ObjectCollection with
		/// only the rows whose LABELCODE is 112.
		/// </summary>
		private void GetDAZzle_ExpressMail_HFPU_LayoutCodes()
		{
			this.Layouts_HFPU_ExpressMail_ObjectCollection = new Layouts_ObjectCollection();

			var connString = "Driver={Microsoft Text Driver (*.txt; *.csv)};DBQ=" + AppDataDirectory + ";Extensions=txt";
			OdbcConnection conn = new OdbcConnection(connString);

			DataTable dt = new System.Data.DataTable();
			OdbcDataAdapter adapter = new OdbcDataAdapter();
			string query = "SELECT * FROM LABELS.TXT";

			adapter.SelectCommand = new OdbcCommand(query, conn);

			try
			{
				adapter.Fill(dt);
			}
			catch (Exception exc)
			{
				Cursor.Current = Cursors.Default;
				var dialog = new SLK.Utilities.DetailMessageBox("An error occurred while building a list of Priority Mail Express Hold For Pickup label layouts. ", "Connection String: " + connString + Environment.NewLine + Environment.NewLine + exc.ToString(), AppTitle);
				dialog.Owner = this;
				dialog.ShowDialog();
				return;
			}

			foreach (System.Data.DataRow dr in dt.Rows)
			{
				// Uses a single-code filter, 112, for both files.
				if (dr["LABELCODE"].ToString().Equals("112"))
				{
                    LayoutObject layoutObject = new LayoutObject(3000 + (int)dr["Code"], (string)dr["Name"]);
					Layouts_HFPU_ExpressMail_ObjectCollection.Add(layoutObject);
				}
			}

			query = "SELECT * FROM MASTERL.TXT";
			adapter.SelectCommand = new OdbcCommand(query, conn);

			try
			{
				adapter.Fill(dt);
			}
			catch (Exception exc)
			{
				Cursor.Current = Cursors.Default;
				var dialog = new SLK.Utilities.DetailMessageBox("An error occurred while building a list of Priority Mail Express Hold For Pickup label layouts. ", "Connection String: " + connString + Environment.NewLine + Environment.NewLine + exc.ToString(), AppTitle);
				dialog.Owner = this;
				dialog.ShowDialog();
				return;
			}

			foreach (System.Data.DataRow dr in dt.Rows)
			{
				if (dr["LABELCODE"].ToString().Equals("112"))
				{
                    LayoutObject layoutObject = new LayoutObject(3000 + (int)dr["Code"], (string)dr["Name"]);
					Layouts_HFPU_ExpressMail_ObjectCollection.Add(layoutObject);
				}
			}
		}
		#endregion

		#region Scale Communications
		/// <summary>
		/// Method to retrieve the path to the USB scale device
		/// </summary>
		/// <param name="ScaleName">The name of the scale attached to the port specified in the scale settings</param>
		/// <returns>(string) the path to the device based on the specified scale name</returns>
		private string GetUsbScalePath(string ScaleName)
		{
			// All enumeration state lives on this USB instance. CT_HidGuid and
			// CT_SetupDiGetClassDevs run once on it before the loop, which then walks devices on
			// the same instance by index.
			USBSharpNS.USBSharp USB = new USBSharpNS.USBSharp();

			USB.CT_HidGuid();
			USB.CT_SetupDiGetClassDevs();

			// LastDevice starts at -1 so the loop body runs at least once; the loop ends only when
			// CT_SetupDiEnumDeviceInterfaces returns 0 for an index.
			int LastDevice = -1;
			int MemberIndex = 0;
			int Required = 0;
			int DetailLength = 0;
			//check all possible usb connections
			while (LastDevice != 0)
			{
				// MemberIndex counts up from 0 by one per pass, so every index is tried until the
				// enumeration call returns 0.
				LastDevice = USB.CT_SetupDiEnumDeviceInterfaces(MemberIndex);
				// The first detail call is made with a length of 0 and sets Required; the second
				// call then gets that Required value as its length.
				DetailLength = 0;
				USB.CT_SetupDiGetDeviceInterfaceDetail(ref Required, DetailLength);
				DetailLength = Required;

				//scale check added to verify the port contains the scale name
				USB.CT_SetupDiGetDeviceInterfaceDetailx(ref Required, DetailLength);

				// A device counts only when it has a non-empty DevicePathName and the enumeration
				// call returned exactly 1. The single & evaluates both sides.
				if (USB.DevicePathName != "" & LastDevice == 1)
				{
					// ScaleName must equal Manufacturer, one space, then Model, exactly and
					// case-sensitively; a device reporting Manufacturer "M" and Model "X" matches
					// only the name "M X".
					if ((USB.Manufacturer + " " + USB.Model) == ScaleName)
					{
						return USB.DevicePathName;
					}
				}
				MemberIndex = MemberIndex + 1;
			}

			// Returns an empty string when no device matches, so callers must treat "" as no scale
			// found.
			return "";
		}

		#endregion

        #region Hatchery Custom Application Code Changes
        /// <summary>
        /// Once the text differs from the orderNumberCaption placeholder, the box switches to
        /// regular font and the normal window text colour. Nothing here switches it back when the
        /// text equals the caption again.
        /// </summary>
        private void OrderNumberTB_TextChanged(object sender, EventArgs e)
        {
            if (OrderNumberTB.Text != orderNumberCaption)
            {
                OrderNumberTB.Font = new Font(OrderNumberTB.Font, FontStyle.Regular);
                OrderNumberTB.ForeColor = SystemColors.WindowText;
            }
        }
        #endregion

        #region PlugIn Modifications

        /// <summary>
        /// Handles the preferences menu item. It closes the four data-source connections, saves
        /// batch print options and snapshots the current selections, then shows Setup. Only on OK
        /// does it rebuild the combos, insurance option, data sources, menus, title and scale
        /// reader from ActiveProfile and save the profile.
        /// </summary>
        private void menuItem2_Click(object sender, System.EventArgs e)
        {

            Cursor.Current = Cursors.WaitCursor;

            // Each close sits in its own empty catch, so a failure on one data source does not
            // stop the others from being closed.
            try
            {
                SourceDataSourceOrderLookup.CloseDbConnection();
            }
            catch { }

            try
            {
                SourceDataSourceBatchPrint.CloseDbConnection();
            }
            catch { }

            try
            {
                myPostBackDataSource.CloseDbConnection();
            }
            catch { }

            try
            {
                myCustomsDataSource.CloseDbConnection();
            }
            catch { }

            // Resets the pounds and ounces labels to dashes until the scale reader or weight
            // lookup fills them again.
            this.PoundsLabel2.Text = "---";
            this.OuncesLabel2.Text = "--.-";

            //If the user previously set options, then the user may not have gotten a chance to
            //get the options set back into the Rate, Label, and Address Validation options.At least
            //get the Galaxy settings saved since the user viewed the settings dialog.
            SaveGalaxyProfileBatchPrintOptions();

            // Snapshots the mail class, tracking and weight selections before the dialog, because
            // rebinding MailClassCB later replaces its items. The defaults when nothing is
            // selected are parcel post, no tracking selection and zero weight.
            MailClass mc = null;
            if (this.MailClassCB.SelectedItem != null) { mc = (MailClass)this.MailClassCB.SelectedItem; }
            else { mc = new MailClass(TalleRel.Common.MailService.MailServiceParcelPost); }

            TalleRel.Common.ServiceOptionClass sc = null;
            if (this.TrackingCB.SelectedItem != null) { sc = (TalleRel.Common.ServiceOptionClass)this.TrackingCB.SelectedItem; }
            else  { sc = new TalleRel.Common.ServiceOptionClass(TalleRel.Common.ServiceOption.ServiceOptionNoSelection);}

            WeightClass ws = null;
            if (this.WeightCB.SelectedItem != null) { ws = (WeightClass)this.WeightCB.SelectedItem; }
            else { ws = new WeightClass(0, string.Empty); }


            Setup preferencesForm = new Setup(this);

            // On Cancel none of the reloading below runs.
            if (DialogResult.OK == preferencesForm.ShowDialog(this))
            {

                Country country;
                // Falls back to UNITED STATES / US when no country is selected, so the domestic
                // mail class list is used.
                if (this.CountryCB.SelectedItem != null) { country = (Country)this.CountryCB.SelectedItem; }
                else { country = new Country("UNITED STATES", "US"); }

                this.AddItemsToMailclassCollections(country);
                // The country test is an exact match on the name "UNITED STATES". The consolidator
                // list is used only when the account has consolidator info for that region and the
                // profile's bConsolidatorLabelMode is on.
                if (country.CountryName == "UNITED STATES")
                {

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

                // Restores the earlier mail class by matching MailService, because the rebound
                // items are different objects. If none matches, the combo keeps whatever the
                // binding selected.
                foreach (MailClass item in this.MailClassCB.Items)
                {
                    if (mc.MailService == item.MailService)
                    {
                        this.MailClassCB.SelectedItem = item;
                        break;
                    }
                }

                // Restores tracking the same way, by ServiceOption value rather than object
                // identity.
                foreach (TalleRel.Common.ServiceOptionClass item in this.TrackingCB.Items)
                {
                    if (sc.ServiceOption == item.ServiceOption)
                    {
                        this.TrackingCB.SelectedItem = item;
                        break;
                    }
                }

                // Weight is restored by its OunceTenths value; the default snapshot passes 0.
                this.SelectWeightCBindex(ws.OunceTenths);

                // An empty InsuranceType is first set to "Quatalix", which maps to Adsurance. Any
                // string other than the three handled leaves InsuranceOption[0] as it was.
                if (ActiveProfile.InsuranceType.Length == 0) { ActiveProfile.InsuranceType = "Quatalix"; } //default to Quatalix (Adsurance)
                if (ActiveProfile.InsuranceType == "Quatalix")
                {
                    this.InsuranceOption[0].ServiceOption = TalleRel.Common.ServiceOption.Adsurance;
                }
                else if (ActiveProfile.InsuranceType == "USPS")
                {
                    this.InsuranceOption[0].ServiceOption = TalleRel.Common.ServiceOption.USPSInsurance;
                }
                else if (ActiveProfile.InsuranceType == "Third Party")
                {
                    this.InsuranceOption[0].ServiceOption = TalleRel.Common.ServiceOption.ThirdPartyInsurance;
                }

                this.UseInsuranceCBox.Checked = ActiveProfile.bUseInsurance;
                // The insurance billing label is visible only when the selected insurance option
                // is Adsurance.
                this.InsuranceBillingLabel.Visible = (this.InsuranceOption[0].ServiceOption == TalleRel.Common.ServiceOption.Adsurance ? true : false);

                this.Load_Plugins2();

                // The account worker is started only after initialization finishes and only if it
                // is not already running, since RunWorkerAsync throws on a busy BackgroundWorker.
                if (this.initialize_done == true && this.AccountInfoWorker.IsBusy == false) { this.AccountInfoWorker.RunWorkerAsync(); }
                
                //Re-Initialize the Custom Field Collection for Order Lookup
                SourceDataSourceOrderLookup = new SourceDataSource();
                // Name must be set before Load, because the new instance takes the DSN from
                // ActiveProfile, which Setup may have changed.
                SourceDataSourceOrderLookup.Name = ActiveProfile.SourceDSN;
                SourceDataSourceOrderLookup.Load();
                this.LoadSourceDataMapMailClassCodes();

                //Re-Initialize the Custom Field Collection for Batch Print
                SourceDataSourceBatchPrint = new SourceDataSource();
                // bBatchPrintMap is set before Load so this instance loads the batch print map
                // rather than the order lookup map.
                SourceDataSourceBatchPrint.bBatchPrintMap = true;
                SourceDataSourceBatchPrint.Name = ActiveProfile.BatchPrintDSN;
                SourceDataSourceBatchPrint.Load();
                this.LoadBatchPrintDataMapMailClassCodes();
                //Since this.SourceDataSource.Load() is called above, then the Batch Print DSN Options must also be re-loaded.
                LoadBatchPrintOptions();
                this.LoadBatchPrintDataMapMailClassCodes();

                //Re-Initialize the Custom Field Collection for PostBack
                myPostBackDataSource = new PostBackDataSource();
                myPostBackDataSource.Name = ActiveProfile.PostBackDSN;
                // The post-back source is rebuilt in the same order as the other two: new
                // instance, then Name from the profile, then Load.
                myPostBackDataSource.Load();
                this.LoadPostBackDataMapMailClassCodes();

                //User has the option to select the datasource to print as Item Approval -True\Confirmation -False.
                this.LoadSourceDataMapTrackingOptionCodes();
                // Reloads the tracking option codes for both order lookup and batch print after
                // their sources have loaded.
                this.LoadBatchPrintTrackingOptionCodes();

                this.ShowHideOpenFileMenu();
                this.ShowHideSelectDataSourceMenu();

                this.TestPrintChkB.Checked = ActiveProfile.bTestPrint;

                //Update the title bar to reflect selected DSN.
                if (ActiveProfile.bShowDsnName == true)
                {
                    // With bShowDsnName on, the title shows the order lookup DSN; otherwise
                    // UpdateMainFormTitle sets it.
                    this.Text = AppTitle + " (DSN: " + SourceDataSourceOrderLookup.Name + ")";
                }
                else
                {
                    this.UpdateMainFormTitle();
                }

                // The scale reader is restarted only when no previous scale name is recorded or
                // the profile now names a different scale, and it is always stopped before being
                // started.
                if (this.PreviousScaleName.Length == 0 || this.PreviousScaleName != ActiveProfile.ScaleName)
                {
                    //Stop the existing scale reader
                    this.StopScaleReader();

                    //Start the designated scale reader
                    this.StartScaleReader();
                }

                // The profile is saved after every setting above has been applied; only then is
                // the weight re-read and the option controls and postage refreshed.
                this.SaveGalaxyProfile();
                this.OrderLookupGetWeight();

                this.EnableDisableServiceOptionControls();
                this.UpdatePostageDisplay();

                this.AddressStatusLBL0.Text = Helper.GetEnumDescription(orderLookUpRecord.Status.Status);
                // Selects and focuses the order number so the next entry can be typed straight
                // over it.
                this.OrderNumberTB.SelectAll();
                this.OrderNumberTB.Focus();
            }

        }
        #endregion

        /// <summary>
        /// Handles the verify-address button. The two Express flat-rate services go to
        /// VerifyEGSAddress and international mail classes to VerifyIntlAddress. Otherwise it loads
        /// the address boxes into orderLookUpRecord, verifies it, writes the result back, may run a
        /// second pass with a prompt, and finally updates status, tracking and postage.
        /// </summary>
        private void button6_Click(object sender, EventArgs e)
        {

            // A mail class must be selected; a null SelectedItem makes the MailService test below
            // throw.
            MailClass mClass = (MailClass)MailClassCB.SelectedItem;

            //"Priority Mail Express Flat Rate Envelope", "Priority Mail Express Flat Rate Envelope Hold For Pickup"
            if(mClass.MailService == MailService.MailServiceEMImcePostageSelectedAccount
                || mClass.MailService == MailService.MailServiceEMImcePostageSelectedAccountWeighFree)
            {
                VerifyEGSAddress(orderLookUpRecord);
                return;
            }

            //When the PMOD/Express Mail Intl Flat Rate service is chosen, then forward the
            //user to the old method.  Once in the old method, if DAZzle is installed and
            //configured to work with this application, then launch DAZzle and verify the 
            //US Address.
            if (mClass.International == true)
            {
                VerifyIntlAddress();
                return;
            }


            Cursor.Current = Cursors.WaitCursor;
            // Stays true unless one of the second-pass prompts is shown; while it is true, the
            // single-line result dialogs further down may appear.
            bool bOpenUsaAddressInDazzle = true;

            //If the use changes the press of the verify button, then take the new mail service option.        
            orderLookUpRecord.MailClass = mClass;

            //GetWeight method updates the orderlookuprecord weight only, it does not update the printing weight.
            //That means, the user can change the weight up until this moment -before verify button is clicked.
            OrderLookupGetWeight(); //Keep this here, the results are needed to verify an Express Mail PO Box\Flat Rate Envelope Address.

            // Splits on both CR and LF characters with RemoveEmptyEntries, so "12 Main St\r\nApt
            // 4" gives two entries rather than three. The street placeholder caption counts as
            // empty text.
            string[] tmpAry = (this.AddressTB.Text == addressStreetCaption ? string.Empty : this.AddressTB.Text).Split(Environment.NewLine.ToCharArray(),StringSplitOptions.RemoveEmptyEntries);
            
            // Name and Company are cleared, so every typed line is treated as an address line.
            orderLookUpRecord.Name = string.Empty;
            orderLookUpRecord.Company = string.Empty;

            // Fills Address1 to Address6 in order from the split lines; any line past the sixth is
            // dropped.
            orderLookUpRecord.Address1 = (tmpAry.Length >= 1 ? tmpAry[0] : string.Empty);
            orderLookUpRecord.Address2 = (tmpAry.Length >= 2 ? tmpAry[1] : string.Empty);
            orderLookUpRecord.Address3 = (tmpAry.Length >= 3 ? tmpAry[2] : string.Empty);
            orderLookUpRecord.Address4 = (tmpAry.Length >= 4 ? tmpAry[3] : string.Empty);
            orderLookUpRecord.Address5 = (tmpAry.Length >= 5 ? tmpAry[4] : string.Empty);
            orderLookUpRecord.Address6 = (tmpAry.Length >= 6 ? tmpAry[5] : string.Empty);

            // Each placeholder caption is turned into an empty string, so it is never sent for
            // verification.
            orderLookUpRecord.City = (this.CityTB.Text == this.addressCityCaption ? string.Empty : this.CityTB.Text);
            orderLookUpRecord.State = (this.StateTB.Text == this.addressStateCaption ? string.Empty : this.StateTB.Text);
            orderLookUpRecord.PostalCode = (this.ZipCodeTB.Text == this.addressZipCodeCaption ? string.Empty : this.ZipCodeTB.Text);

            // Clears DeliveryPoint and RDI so values from an earlier verification cannot carry
            // into this one.
            orderLookUpRecord.DeliveryPoint = string.Empty;
            orderLookUpRecord.RDI = string.Empty;

            // Takes the US entry from the combo by its code. If the combo has no US entry, Country
            // keeps its previous value.
            foreach (Country country in CountryCB.Items)
            {
                if (country.CountryCode == "US")
                {
                    //Quatalix Countries Collection and PlugIn DLLs may have different objects
                    //for the same class... so compare by country abbreviation instead.
                    orderLookUpRecord.Country = country;
                    break;
                }
            }

            //Only set this if you do not have an actual country object as string needs the country abbreviation.
            orderLookUpRecord.CountryCode = string.Empty;
            
            #region Repeating Verify Step For Verification

            // The start time is passed to RecordDazStats after the call, so the statistics measure
            // the time the verification took.
            DateTime perfStartTime = DateTime.Now; 
            perfStartTime = DateTime.Now;

            // This is the first pass, with false as the second argument. The returned record
            // replaces orderLookUpRecord, so every later read uses the verified values.
            orderLookUpRecord = Dial_a_Zip.VerifyAddress(orderLookUpRecord, false, ActiveProfile.bAllCaps, false);
            orderLookUpRecord.PostVerifyAddress(); //Determine wheather or not to repeat the verify step.

            this.RecordDazStats(perfStartTime);

            // Captures the first-pass StatusDaz status. It is written back into the record after
            // the text boxes are refilled.
            ReadyStatusClass rs = new ReadyStatusClass
                                                                (
                                                                orderLookUpRecord.StatusDaz.Status
                                                                );


            // Rebuilds the address box from the verified record: each non-empty field on its own
            // line, in Name, Company, Address1 to Address6 order, each followed by a newline.
            this.AddressTB.Text = string.Empty;
            
            //Record the parsed information.
            if (orderLookUpRecord.Name.Length > 0) { this.AddressTB.Text = (this.AddressTB.Text) + orderLookUpRecord.Name + Environment.NewLine; }
            if (orderLookUpRecord.Company.Length > 0) { this.AddressTB.Text = (this.AddressTB.Text) + orderLookUpRecord.Company + Environment.NewLine; }
            if (orderLookUpRecord.Address1.Length > 0) { this.AddressTB.Text = (this.AddressTB.Text) + orderLookUpRecord.Address1 + Environment.NewLine; }
            if (orderLookUpRecord.Address2.Length > 0) { this.AddressTB.Text = (this.AddressTB.Text) + orderLookUpRecord.Address2 + Environment.NewLine; }
            if (orderLookUpRecord.Address3.Length > 0) { this.AddressTB.Text = (this.AddressTB.Text) + orderLookUpRecord.Address3 + Environment.NewLine; }
            if (orderLookUpRecord.Address4.Length > 0) { this.AddressTB.Text = (this.AddressTB.Text) + orderLookUpRecord.Address4 + Environment.NewLine; }
            if (orderLookUpRecord.Address5.Length > 0) { this.AddressTB.Text = (this.AddressTB.Text) + orderLookUpRecord.Address5 + Environment.NewLine; }
            if (orderLookUpRecord.Address6.Length > 0) { this.AddressTB.Text = (this.AddressTB.Text) + orderLookUpRecord.Address6 + Environment.NewLine; }
            this.CityTB.Text = orderLookUpRecord.City;
            this.StateTB.Text = orderLookUpRecord.State;
            this.ZipCodeTB.Text = orderLookUpRecord.PostalCode;
            // Appends the plus-4 part with a hyphen unless it is empty or "ND". For example, 12345
            // and 6789 become "12345-6789".
            if (orderLookUpRecord.PostalCodePlus4.Length > 0 && orderLookUpRecord.PostalCodePlus4 != "ND") { this.ZipCodeTB.Text = this.ZipCodeTB.Text + "-" + orderLookUpRecord.PostalCodePlus4; }

            orderLookUpRecord.StatusDaz = rs;
            this.AddressStatusLBL0.Text = Helper.GetEnumDescription(orderLookUpRecord.Status.Status); //Only PlugIn's can set the new state via events, so we need to update the textbox text.

            #region Zone Display Logic

            //Display RDI & Zone PLUS Bar Code Related Updates
            switch (orderLookUpRecord.RDI)
            {
                // An RDI of "R" or "B" prefixes the zone with Residential or Business. Any other
                // value, including empty, shows just "Zone n" when the zone is above 0 and clears
                // the label otherwise; RDI "" with Zone 5 shows "Zone 5".
                case "R":
                    this.AddressStatusLBL1.Text = "Residential, Zone " + orderLookUpRecord.Zone.ToString();
                    break;
                case "B":
                    this.AddressStatusLBL1.Text = "Business, Zone " + orderLookUpRecord.Zone.ToString();
                    break;
                default: //Display the appropriate status for any unmatched combinations -residential\business.
                    int tmpZone = orderLookUpRecord.Zone;
                    if (tmpZone > 0)
                    {
                        this.AddressStatusLBL1.Text = "Zone " + Convert.ToString(tmpZone);
                    }
                    else
                    {
                        this.AddressStatusLBL1.Text = string.Empty;
                    }
                    break;
            }
       


            #endregion

            //Implement the DAZzle fall back mechanisim
            if (orderLookUpRecord.StatusDaz.Status == ReadyStatus.VerifiedCityStateZipCodeValue && true == UsingDazzleMode())
            {
                //Second Time through... get back a better address.
                perfStartTime = DateTime.Now;

                // Runs only when the first pass returned VerifiedCityStateZipCodeValue and
                // UsingDazzleMode is true. This second call passes true and again replaces the
                // whole record.
                orderLookUpRecord = Dial_a_Zip.VerifyAddress(orderLookUpRecord, true, ActiveProfile.bAllCaps, false);
                orderLookUpRecord.PostVerifyAddress();

                this.RecordDazStats(perfStartTime);

                #region Suggested Addres Alert

                // With bZip4Warnings on, a Warning result asks Yes/No/Cancel. Only Yes opens the
                // address for editing; No and Cancel both continue with the current address.
                if (orderLookUpRecord.StatusDaz.Status == ReadyStatus.Warning)
                {
                    //Warn user to double check or consider this better suggestion.
                    if (ActiveProfile.bZip4Warnings == true)
                    {
                        DialogResult alert = MessageBox.Show(
                            "The city, state, and ZIP code are valid, but street address has multiple possible matches."
                             + Environment.NewLine
                             + Environment.NewLine
                             + "You can continue with this address or choose the best match by clicking the Dial-A-Zip button on the DAZzle toolbar to see a list of possible matches.  Once you've found a good match, copy and paste it back into " + AppTitle + " ."
                             + Environment.NewLine
                             + Environment.NewLine
                             + "Click Yes open this address in DAZzle.  Click No to continue with the address without attempting to improve the verification match."
                             , AppTitle
                             , MessageBoxButtons.YesNoCancel
                             , MessageBoxIcon.Warning
                             );

                        // Cleared whether or not the user picks Yes, so the single-line dialogs
                        // below are skipped after this prompt.
                        bOpenUsaAddressInDazzle = false;

                        if (DialogResult.Yes == alert)
                        {
                            // Starts the tool through its menu item, waits, then copies the
                            // address lines plus a "City State Zip" line to the clipboard. Passing
                            // true to SetDataObject keeps the data after the application exits.
                            // The return skips the status, tracking and postage updates below.
                            this.menuStartDAZzle.PerformClick();
                            this.Wait(1000);
                            string tmpClip = this.AddressTB.Text.Trim() + Environment.NewLine + this.CityTB.Text + " " + this.StateTB.Text + " " + this.ZipCodeTB.Text;
                            Clipboard.SetDataObject(tmpClip, true);

                            return;
                        }
                    }
                }
                else if (orderLookUpRecord.StatusDaz.Status == ReadyStatus.VerifiedCityStateZipCodeValue) // warning
                {
                    //Just have to open address.
                    DialogResult alert = MessageBox.Show(
                         "This address has multiple possible matches."
                         + Environment.NewLine
                         + Environment.NewLine
                         + "You can choose the best match by clicking the Dial-A-Zip button on the DAZzle toolbar to see a list of possible matches.  Once you've found a good match, copy and paste it back into "
                         + AppTitle
                         + "."
                         + Environment.NewLine
                         + Environment.NewLine
                         + "Click OK open this address in DAZzle."
                         , AppTitle
                         , MessageBoxButtons.OKCancel
                         , MessageBoxIcon.Warning
                         );

                    // This prompt appears without checking bZip4Warnings, and it also suppresses
                    // the later single-line dialogs.
                    bOpenUsaAddressInDazzle = false;

                    if (DialogResult.OK == alert)
                    {
                        this.menuStartDAZzle.PerformClick();
                        this.Wait(1000);
                        // Only the address box text is copied here; city, state and ZIP are not
                        // appended, unlike the Warning branch.
                        Clipboard.SetDataObject(this.AddressTB.Text, true);

                        return;
                    }
                }//END warning

                #endregion

            }

            // Refreshes the status label from Status after any second pass. Status is read here,
            // not StatusDaz.
            this.AddressStatusLBL0.Text = Helper.GetEnumDescription(orderLookUpRecord.Status.Status);
            
            // With HatcheryCustomFeatures on, the zone is also written into RubberStamp8TB.
            if (HatcheryCustomFeatures == true) { RubberStamp8TB.Text = "Zone " + orderLookUpRecord.Zone.ToString(); }

            //Do not produce a dialog message if this status is returned.
            if (orderLookUpRecord.StatusDaz.Status != ReadyStatus.VerifyAlreadyInProgress)
            {
                #region Single Line Dialog Response

                // The branches are checked in order. The three named statuses show a message only
                // with bZip4Warnings on. A DazReturnCode below 22 always shows the status
                // description. Anything else shows a message only with bZip4Warnings on.
                if (bOpenUsaAddressInDazzle == true)
                {
                    if (orderLookUpRecord.StatusDaz.Status == ReadyStatus.InvalidDeliveryAndCityStateZip && ActiveProfile.bZip4Warnings == true)
                    {
                        MessageBox.Show("The address could not be verified with a precise match:"
                            + Environment.NewLine
                            + Environment.NewLine
                            + Helper.GetEnumDescription(ReadyStatus.InvalidDeliveryAndCityStateZip)
                            + ".",
                            AppTitle,
                            MessageBoxButtons.OK,
                            MessageBoxIcon.Information);
                    }
                    else if (orderLookUpRecord.StatusDaz.Status == ReadyStatus.CityStateZipWeakMatch
                             && ActiveProfile.bZip4Warnings == true)
                    {
                        MessageBox.Show("A default match was found for this address.  You may be able to get a precise match with more information such as a suite or apartment number."
                            , AppTitle
                            , MessageBoxButtons.OK
                            , MessageBoxIcon.Information);
                    }
                    
                    #region Undeliverable Street Address

                    else if (orderLookUpRecord.StatusDaz.Status == ReadyStatus.UndeliverableStreetAddress
                             && ActiveProfile.bZip4Warnings == true)
                    {
                        MessageBox.Show("According to the USPS this street address is non-deliverable."
                            , AppTitle
                            , MessageBoxButtons.OK
                            , MessageBoxIcon.Information);
                    }
                    #endregion

                    #region General Verification Fault
                    //Other Possible Faults And Codes to Display are Delivery Error Codes.
                    else if (orderLookUpRecord.DazReturnCode < 22)
                    {
                        // This branch ignores bZip4Warnings, so a return code below 22 always
                        // produces a dialog.
                        MessageBox.Show(
                            Helper.GetEnumDescription(orderLookUpRecord.Status.Status)
                            , AppTitle
                            , MessageBoxButtons.OK
                            , MessageBoxIcon.Information);
                    }
                    else if (ActiveProfile.bZip4Warnings == true)
                    {
                        // Reached only when DazReturnCode is 22 or more, none of the named
                        // statuses matched and warnings are enabled.
                        MessageBox.Show("The address could not be verified with a precise match:"
                            + Environment.NewLine
                            + Environment.NewLine
                            + Helper.GetEnumDescription(orderLookUpRecord.Status.Status)
                            + ".",
                            AppTitle,
                            MessageBoxButtons.OK,
                            MessageBoxIcon.Information);
                    }

                    #endregion

                }

                #endregion

            }

            //10192012 - There is a user option to populate the tracking combo with available tracking options
            //This should be able to happen regardless of dazzle.            
            this.PopulateTrackingCB(orderLookUpRecord.TrackingOptions);

			// Runs after the tracking combo is filled from the record's TrackingOptions and before
			// SelectTrackingCbItem, so the combo shows Tracking as it stands after this call.
			orderLookUpRecord.DoTrackingByMailClassAutomation();
            this.SelectTrackingCbItem(orderLookUpRecord.Tracking);

            // The postage display is refreshed last, after the mail class, address and tracking
            // selection have all been updated.
            this.UpdatePostageDisplay();
            
            Cursor.Current = Cursors.Default;

            #endregion

        }
	}
}
