/*
 * Reads customs line items for the order being looked up from an external customs database and
 * turns each row into a customs data row. It also handles the form's closing and a set of menu and
 * control events. OrderLookupReadCustomsDb opens myCustomsDataSource and picks a key from the
 * order field that the data map names. It then queries the source and converts the mapped columns
 * into a quantity, a weight in ounces, a value, a description and a country, and flags each row as
 * valid or not. A short description can be substituted from a local tariff-code file through
 * LookupHtsData. Form1_Closing saves settings, trims the postage log, may run an automatic
 * postback, and releases devices and the form's database connections. The remaining handlers keep
 * orderLookUpRecord in step with the value, certified mail and tracking controls, and refresh the
 * postage display.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Data;
using System.Data.OleDb;
using System.Data.Odbc;
using System.Data.SqlClient;
using System.Data.Common;
using System.Drawing;
using System.Windows.Forms;
using System.IO;
using System.Xml.XPath;
using System.Xml.Xsl;
using System.Xml.Serialization;
using System.Net;
using System.Net.NetworkInformation;
using JustinIO;
using System.Text;
using Quatalix.Rates;
using TalleRel.Common;
using TalleRel.Plugins.Interfaces;

namespace Quatalix.Galaxy 
{
	public partial class Form1 : System.Windows.Forms.Form
	{
        /// <summary>
        /// Returns the raw customs rows for the given order without converting them. It returns
        /// null when no connection can be made or when the selected key field is empty. The
        /// connection and key steps are the same as in OrderLookupReadCustomsDb, but this method
        /// takes the order as a parameter instead of using orderLookUpRecord.
        /// </summary>
        DataTable ReadCustomsDataBase2(OrderRecord order)
        {
            System.Windows.Forms.Cursor.Current = Cursors.WaitCursor;

            // When the profile asks to close the database between uses, or the source is an Excel
            // workbook, the connection is closed first so that the open below starts fresh. The
            // same close is repeated after the query so the connection is not held between
            // lookups.
            if (ActiveProfile.bCloseDatabase || myCustomsDataSource.DbType.IndexOf("Microsoft Excel") >= 0)
            {
                myCustomsDataSource.CloseDbConnection();
            }

            if (myCustomsDataSource.GetDbConnectionState() == ConnectionState.Closed)
            {
                myCustomsDataSource.OpenDbConnection();
            }

            // State is checked a second time because OpenDbConnection can leave the connection
            // closed. In that case the user sees a message and the caller gets null instead of a
            // table.
            if (myCustomsDataSource.GetDbConnectionState() == ConnectionState.Closed)
            {
                MessageBox.Show("Could not connect to customs database.   ", AppTitle, MessageBoxButtons.OK,
                                MessageBoxIcon.Exclamation);
                return null;
            }


            string eqval = "";


            // The data map names which order field holds the value that matches customs rows: the
            // order number, the description or one of the ten rubber stamps. Any other setting
            // leaves eqval empty, and the method then returns without querying.
            if (myCustomsDataSource.DataMap.GalaxyReferenceIdSource == "Order Number")
            {
                eqval = order.ReferenceId;
            }
            else if (myCustomsDataSource.DataMap.GalaxyReferenceIdSource == "Description")
            {
                eqval = order.Description;
            }
            else if (myCustomsDataSource.DataMap.GalaxyReferenceIdSource == "Rubber Stamp 1")
            {
                eqval = order.RubberStamp1;
            }
            else if (myCustomsDataSource.DataMap.GalaxyReferenceIdSource == "Rubber Stamp 2")
            {
                eqval = order.RubberStamp2;
            }
            else if (myCustomsDataSource.DataMap.GalaxyReferenceIdSource == "Rubber Stamp 3")
            {
                eqval = order.RubberStamp3;
            }
            else if (myCustomsDataSource.DataMap.GalaxyReferenceIdSource == "Rubber Stamp 4")
            {
                eqval = order.RubberStamp4;
            }
            else if (myCustomsDataSource.DataMap.GalaxyReferenceIdSource == "Rubber Stamp 5")
            {
                eqval = order.RubberStamp5;
            }
            else if (myCustomsDataSource.DataMap.GalaxyReferenceIdSource == "Rubber Stamp 6")
            {
                eqval = order.RubberStamp6;
            }
            else if (myCustomsDataSource.DataMap.GalaxyReferenceIdSource == "Rubber Stamp 7")
            {
                eqval = order.RubberStamp7;
            }
            else if (myCustomsDataSource.DataMap.GalaxyReferenceIdSource == "Rubber Stamp 8")
            {
                eqval = order.RubberStamp8;
            }
            else if (myCustomsDataSource.DataMap.GalaxyReferenceIdSource == "Rubber Stamp 9")
            {
                eqval = order.RubberStamp9;
            }
            else if (myCustomsDataSource.DataMap.GalaxyReferenceIdSource == "Rubber Stamp 10")
            {
                eqval = order.RubberStamp10;
            }

            // An empty key means the order has no value to match on, so no query is run and null
            // is returned.
            if (eqval.Length == 0)
            {
                return null;
            }

            // BuildSelectStatement supplies the SQL text, and GetSelectData runs it with eqval as
            // the match value. Both come from the customs data source, so the table and columns
            // come from its configuration rather than from this method.
            string SQLCommand = myCustomsDataSource.BuildSelectStatement();

            DataTable dt = myCustomsDataSource.GetSelectData(eqval, SQLCommand);

            if (ActiveProfile.bCloseDatabase || myCustomsDataSource.DbType.IndexOf("Microsoft Excel") >= 0)
            {
                myCustomsDataSource.CloseDbConnection();
            }

            return dt;
        }

        /// <summary>
        /// Fills orderLookUpRecord.CustomsDataSet from the customs database and reports the outcome
        /// as a code. It returns Failed when there is no connection or the query returns no table,
        /// and NoMatch when the key is empty or no rows come back. It returns Success once one
        /// customs row has been added for every result row.
        /// </summary>
        RetrieveShippingDataReturnCode OrderLookupReadCustomsDb()
        {
            System.Windows.Forms.Cursor.Current = Cursors.WaitCursor;
            string eqval = "";

            if (ActiveProfile.bCloseDatabase || myCustomsDataSource.DbType.IndexOf("Microsoft Excel") >= 0)
            {
                myCustomsDataSource.CloseDbConnection();
            }

            if (myCustomsDataSource.GetDbConnectionState() == ConnectionState.Closed)
            {
                myCustomsDataSource.OpenDbConnection();
            }

            if (myCustomsDataSource.GetDbConnectionState() == ConnectionState.Closed)
            {
                MessageBox.Show("Could not connect to customs database.   ", AppTitle, MessageBoxButtons.OK,
                                MessageBoxIcon.Exclamation);
                return RetrieveShippingDataReturnCode.Failed;
            }

            if (myCustomsDataSource.DataMap.GalaxyReferenceIdSource == "Order Number")
            {
                eqval = orderLookUpRecord.ReferenceId;
            }
            else if (myCustomsDataSource.DataMap.GalaxyReferenceIdSource == "Description")
            {
                eqval = orderLookUpRecord.Description;
            }
            else if (myCustomsDataSource.DataMap.GalaxyReferenceIdSource == "Rubber Stamp 1")
            {
                eqval = orderLookUpRecord.RubberStamp1;
            }
            else if (myCustomsDataSource.DataMap.GalaxyReferenceIdSource == "Rubber Stamp 2")
            {
                eqval = orderLookUpRecord.RubberStamp2;
            }
            else if (myCustomsDataSource.DataMap.GalaxyReferenceIdSource == "Rubber Stamp 3")
            {
                eqval = orderLookUpRecord.RubberStamp3;
            }
            else if (myCustomsDataSource.DataMap.GalaxyReferenceIdSource == "Rubber Stamp 4")
            {
                eqval = orderLookUpRecord.RubberStamp4;
            }
            else if (myCustomsDataSource.DataMap.GalaxyReferenceIdSource == "Rubber Stamp 5")
            {
                eqval = orderLookUpRecord.RubberStamp5;
            }
            else if (myCustomsDataSource.DataMap.GalaxyReferenceIdSource == "Rubber Stamp 6")
            {
                eqval = orderLookUpRecord.RubberStamp6;
            }
            else if (myCustomsDataSource.DataMap.GalaxyReferenceIdSource == "Rubber Stamp 7")
            {
                eqval = orderLookUpRecord.RubberStamp7;
            }
            else if (myCustomsDataSource.DataMap.GalaxyReferenceIdSource == "Rubber Stamp 8")
            {
                eqval = orderLookUpRecord.RubberStamp8;
            }
            else if (myCustomsDataSource.DataMap.GalaxyReferenceIdSource == "Rubber Stamp 9")
            {
                eqval = orderLookUpRecord.RubberStamp9;
            }
            else if (myCustomsDataSource.DataMap.GalaxyReferenceIdSource == "Rubber Stamp 10")
            {
                eqval = orderLookUpRecord.RubberStamp10;
            }

            // An empty key gives NoMatch rather than Failed, so the caller can treat it as
            // "nothing to import" instead of as an error.
            if (eqval.Length == 0)
            {
                return RetrieveShippingDataReturnCode.NoMatch;
            }

            string SQLCommand = myCustomsDataSource.BuildSelectStatement();


            DataTable dt = myCustomsDataSource.GetSelectData(eqval, SQLCommand);

            if (ActiveProfile.bCloseDatabase || myCustomsDataSource.DbType.IndexOf("Microsoft Excel") >= 0)
            {
                myCustomsDataSource.CloseDbConnection();
            }

            // A null table is treated as a failed query, which is kept distinct from an empty
            // result; an empty result reaches the NoMatch branch below.
            if (dt == null)
            {
                return RetrieveShippingDataReturnCode.Failed;
            }

            if (dt.Rows.Count > 0)
            {
                // The content type comes from the profile's customs options, not from the
                // database. Any string other than the five listed ones maps to Other. The content
                // type is set only when at least one row was found.
                if (ActiveProfileCustomsOptions.ContentsType == "SAMPLE") 
                {
                    orderLookUpRecord.CustomsContentType = new CustomsContentTypeClass(CustomsContentTypeOption.CommercialSample);
                }
                else if (ActiveProfileCustomsOptions.ContentsType == "GIFT")
                {
                    orderLookUpRecord.CustomsContentType = new CustomsContentTypeClass(CustomsContentTypeOption.Gift);
                }
                else if (ActiveProfileCustomsOptions.ContentsType == "DOCUMENTS")
                {
                    orderLookUpRecord.CustomsContentType = new CustomsContentTypeClass(CustomsContentTypeOption.Documents);
                }
                else if (ActiveProfileCustomsOptions.ContentsType == "RETURNEDGOODS")
                {
                    orderLookUpRecord.CustomsContentType = new CustomsContentTypeClass(CustomsContentTypeOption.ReturnedGoods);
                }
                else if (ActiveProfileCustomsOptions.ContentsType == "MERCHANDISE")
                {
                    orderLookUpRecord.CustomsContentType = new CustomsContentTypeClass(CustomsContentTypeOption.Merchandise);
                }
                else
                {
                    orderLookUpRecord.CustomsContentType = new CustomsContentTypeClass(CustomsContentTypeOption.Other);
                }

                // A new data set replaces any previous one, so lines from an earlier lookup never
                // mix with this order's lines.
                orderLookUpRecord.CustomsDataSet = new CustomsDataSet();

                foreach (DataRow dr in dt.Rows)
                {
                    // Quantity defaults to 1 when no quantity column is mapped. Weight,
                    // description and country default to zero or empty, so an unmapped one of
                    // those makes every row invalid. Value stays 0, and so also invalid, only when
                    // its column is unmapped.
                    bool valid;

                    int quantity = 1;
                    int Weight = 0;
                    string itemcodeString = "";
                    string itemdescString = "";
                    string HtsCode = "";
                    decimal valueDec = 0;
                    string CountryString=""; 
        
                    if (myCustomsDataSource.DataMap.Quantity.Length > 0)
                    {
                        // Mapped column names may carry a "Table:" prefix, which is removed to get
                        // the column name in the result table. For example, with Table "Items" and
                        // the mapping "Items:Qty", the code reads the column "Qty".
                        string tempStr = dr[myCustomsDataSource.DataMap.Quantity.Replace(myCustomsDataSource.DataMap.Table + ":", string.Empty)].ToString();
                        try
                        {
                            // Empty or non-numeric text gives a quantity of 0. The row is still
                            // added, but its valid flag will be false.
                            quantity = tempStr.Length > 0 ? Convert.ToInt32(tempStr) : 0;
                        }
                        catch
                        {
                            quantity = 0;
                        }
                    }


                    if (myCustomsDataSource.DataMap.Description.Length > 0)
                    {
                        itemdescString = dr[myCustomsDataSource.DataMap.Description.Replace(myCustomsDataSource.DataMap.Table + ":", string.Empty)].ToString();
                        // A description of ten characters or fewer is tried as a tariff code. It
                        // is right-padded with zeros to ten characters and looked up; for example,
                        // "8471" is searched as "8471000000". On a hit, the original text is kept
                        // as HtsCode and the short description from the file becomes the item
                        // description. Lookup errors are swallowed and the text is kept as it was.
                        if (itemdescString.Length <= 10)
                        {
                            string temp = "";
                            try
                            {
                                temp = LookupHtsData(itemdescString.PadRight(10, '0'));
                            }
                            catch
                            {
                            }
                            if (temp.Length > 0)
                            {
                                HtsCode = itemdescString;
                                itemdescString = temp;
                            }

                        }
                    }

                    if (myCustomsDataSource.DataMap.ItemCode.Length > 0)
                    {
                        itemcodeString = dr[myCustomsDataSource.DataMap.ItemCode.Replace(myCustomsDataSource.DataMap.Table + ":", string.Empty)].ToString();
                        // Item codes longer than two characters are compared, in upper case,
                        // against the mail class's item code list. The first match replaces the
                        // code with that item's name; with no match the text stays unchanged.
                        if (itemcodeString.Length > 2)
                        {
                            ArrayList itemcodeArray = orderLookUpRecord.MailClass.GetEGSItemCodeList();
                            foreach (ItemCodeName icn in itemcodeArray)
                            {
                                if (icn.ItemCode == itemcodeString.ToUpper())
                                {
                                    itemcodeString = icn.ItemName;
                                    break;
                                }

                            }
                        }
                    }

                    if (myCustomsDataSource.DataMap.Weight.Length > 0)
                    {
                        string tempString = dr[myCustomsDataSource.DataMap.Weight.Replace(myCustomsDataSource.DataMap.Table + ":", string.Empty)].ToString();
                        try
                        {
                            decimal weight1 = Convert.ToDecimal(tempString);

                            // Weight is stored in whole ounces. A value in pounds is multiplied by
                            // 16 and the result is always rounded up. For example, 1.2 lb becomes
                            // 19.2 oz and then 20, and 3.1 oz becomes 4. Unparseable text sets the
                            // weight to 0, which makes the row invalid.
                            if (myCustomsDataSource.DataMap.bPounds)
                            {
                                weight1 = weight1 * 16;
                            }
                            Weight = (int)Math.Ceiling(weight1);

                        }
                        catch
                        {
                            Weight = 0;
                        }
                    }

                    if (myCustomsDataSource.DataMap.Value.Length > 0)
                    {
                        string tempStr = dr[myCustomsDataSource.DataMap.Value.Replace(myCustomsDataSource.DataMap.Table + ":", string.Empty)].ToString();

                        // A mapped value can never end up at zero or below. Unparseable text
                        // becomes 1, and empty text, zero or a negative number is raised to 1. So
                        // when the value column is mapped, the value alone never makes a row
                        // invalid.
                        try
                        {
                            valueDec = tempStr.Length > 0 ? Convert.ToDecimal(tempStr) : 0;
                        }
                        catch
                        {
                            valueDec = 1;
                        }

                        if (valueDec <= 0)
                        {
                            valueDec = 1;
                        }
                    }

                    if (myCustomsDataSource.DataMap.Country.Length > 0)
                    {
                        string tempString = dr[myCustomsDataSource.DataMap.Country.Replace(myCustomsDataSource.DataMap.Table + ":", string.Empty)].ToString().ToUpper();
                        // Common spellings of the United States are turned into the full name
                        // before ReturnCountryNameFromISO3166Code converts the text. That result
                        // is then upper-cased, so the stored country is always upper case.
                        if (tempString == "U.S." || tempString == "US" || tempString == "U.S.A." || tempString == "USA")
                        {
                            tempString = "UNITED STATES";
                        }
                        CountryString = ReturnCountryNameFromISO3166Code(tempString).ToUpper();
                    }

                    // A row is valid only when the quantity, weight and value are all positive and
                    // the description and country are both non-empty. Invalid rows are still
                    // added, with the flag left for later code to check.
                    valid = quantity > 0 && Weight > 0 && valueDec > 0 && itemdescString.Length > 0 && CountryString.Length > 0;

                    // The second and last arguments are passed as empty strings. The meaning of
                    // each position is defined by the typed data set's AddCustomsDataTableRow.
                    orderLookUpRecord.CustomsDataSet.CustomsDataTable.AddCustomsDataTableRow(quantity, String.Empty, itemcodeString, itemdescString, HtsCode, Weight, valueDec, CountryString, valid, String.Empty);
                }//foreach
                
                return RetrieveShippingDataReturnCode.Success;
            }//if count>0
            else
            {
                return RetrieveShippingDataReturnCode.NoMatch;
            }
        }

        /// <summary>
        /// Looks up a ten-character tariff code in exp-code.txt in the application's startup
        /// folder, using the ODBC text driver. It returns the ShortDescription of the first row
        /// whose HtsCode matches, or an empty string when no row matches. Driver or file errors are
        /// not caught here; the caller swallows them.
        /// </summary>
        private string LookupHtsData(string hts_code)
        {
            string SourceString = "Driver={Microsoft Text Driver (*.txt; *.csv)};DBQ=" + System.Windows.Forms.Application.StartupPath + ";Extensions=csv,txt";
            string table = "exp-code.txt";

            OdbcConnection odbccnn;
            odbccnn= new OdbcConnection(SourceString);
            
            DataSet m_objDataSet = new DataSet();

            OdbcDataAdapter m_objDataAdapter = new OdbcDataAdapter();
            // The file name is bracketed because it contains a hyphen and a dot. The code is
            // passed as a positional "?" parameter, so the parameter name given below is not used
            // for matching.
            string SQLCommand = "SELECT * FROM [" + table  + "] WHERE HtsCode=?";

            m_objDataAdapter.SelectCommand = new OdbcCommand(SQLCommand, odbccnn);
            m_objDataAdapter.SelectCommand.Parameters.AddWithValue("@HtsCode", hts_code);
            m_objDataAdapter.Fill(m_objDataSet);

            if (m_objDataSet.Tables[0].Rows.Count > 0)
            {
                return m_objDataSet.Tables[0].Rows[0]["ShortDescription"].ToString();
            }

            return "";
        }
       
        /// <summary>
        /// Copies the address text to the clipboard; passing true keeps the data available after
        /// the application exits.
        /// </summary>
        private void button2_Click(object sender, System.EventArgs e)
        {
            Clipboard.SetDataObject(AddressTB.Text,true);

        }

        /// <summary>
        /// Builds CountryListArray by calling RateDll.GetCountryList repeatedly. Each call that
        /// returns 0 fills the buffers with the next country, and the first nonzero result ends the
        /// list. Names and codes are upper-cased, the list is sorted with CountrySorterClass, and
        /// then the United States is placed first. The method always returns true.
        /// </summary>
        private bool LoadCountryList()
		{
            CountryListArray = new ArrayList();

            StringBuilder sCountryName = new StringBuilder(500);
            StringBuilder sCountryCode = new StringBuilder(10);
            StringBuilder sTransitTimePage = new StringBuilder(50);

			int response = 0;

            do
			{
                response = RateDll.GetCountryList(sCountryName, sCountryCode, sTransitTimePage);

                if (response == 0)
                {
                    Country mycountry = new Country();
                    
                    mycountry.CountryName = sCountryName.ToString().ToUpper();
                    mycountry.CountryCode = sCountryCode.ToString().ToUpper();
                    
                    CountryListArray.Add(mycountry);

                    // The buffers are emptied before the next call so each country is written into
                    // empty builders. Their capacities of 500, 10 and 50 characters stay as set
                    // above.
                    sCountryName.Length = 0;
                    sCountryCode.Length = 0;
                    sTransitTimePage.Length = 0;
                }
			}while(response==0);

            System.Collections.IComparer mySorterClass = new CountrySorterClass();
            CountryListArray.Sort(mySorterClass);

            Country uscountry=new Country();

            uscountry.CountryCode="US";
            uscountry.CountryName="UNITED STATES";
            // The United States is inserted after sorting so it is always at index 0, whether or
            // not the DLL's list also contained it.
            CountryListArray.Insert(0, uscountry);
            
            return true;
		}

        /// <summary>
        /// Loads the zone chart for the origin ZIP from the zone table service and stores it in
        /// ZoneChart. Every failure is raised as an Exception whose message is meant for the user,
        /// so callers must catch and show it.
        /// </summary>
        private void GetZoneChart()
        {
            string zoneChartXML = string.Empty;

            // The ELS, Jalvavia, CNSBP and CNSBPCAT modes take the profile's PO ZIP; the other
            // modes use OriginZip. If that is empty, ElsFromPostalCode is used instead. Longer
            // values are cut to five characters, so "12345-6789" becomes "12345". Anything shorter
            // than five characters throws, with a message chosen by mode.
            string originZIP = AppMode == "ELS" || AppMode == "Jalvavia" || AppMode == "CNSBP" || AppMode == "CNSBPCAT" ? ActiveProfile.ElsPOZipCode : OriginZip;
            if (originZIP.Length == 0)
            {
                originZIP = ActiveProfile.ElsFromPostalCode;
            }
            if (originZIP.Length >= 5)
            {
                originZIP = originZIP.Substring(0, 5);
            }

            if (originZIP.Length != 5)
            {
                if (AppMode == "ELS" || AppMode == "Jalvavia" || AppMode == "CNSBP" || AppMode == "CNSBPCAT")
                {
                    throw new Exception("USPS Zone information could not be loaded. Make sure you have entered your ZIP code on the Account Setup dialog.");
                }
                else
                {
                    throw new Exception("USPS Zone information could not be loaded. Please check the Sender Information settings in DAZzle.");
                }
            }

            // When the configured URL names that endpoint, the ZIP is wrapped as
            // "input=<zip>12345</zip>"; otherwise it is appended to the URL as is.
            if (ServiceUrls.GetZoneTableUrl.Contains("GetZoneChartForOriginZip"))
            {
                originZIP = "input=<zip>" + originZIP + "</zip>";
            }
            string sXmlInputString = ServiceUrls.GetZoneTableUrl + originZIP;
            WebRequest request = HttpWebRequest.Create(sXmlInputString);

            // The request times out after 30 seconds. The headers identify the account, the client
            // and its version, and carry a new GUID on every call as a log id.
            request.Timeout = 30000;
            request.Headers.Add("Quatalix-Account", OutboundAccount.AccountNumber);
            request.Headers.Add("Quatalix-Client-Software", "QuatalixPro");
            request.Headers.Add("Quatalix-Client-Version", AppVersion.ToString());
            request.Headers.Add("Quatalix-Client-LogId", Guid.NewGuid().ToString());
            if (ActiveProfile.HttpProxy != "")
            {
                AttachHttpProxy(request);
            }

            // Any error while sending the request or reading the response is replaced by one
            // generic connection message; the original exception is not passed on.
            try
            {
                using (WebResponse webResponse = request.GetResponse())
                {
                    StreamReader sReader = new StreamReader(webResponse.GetResponseStream());
                    zoneChartXML = sReader.ReadToEnd();
                }
            }
            catch
            {
                throw new Exception("USPS Zone information could not be loaded." + System.Environment.NewLine + "Please check your internet connection.");
            }

            // Deserialisation runs outside the try block, so malformed XML surfaces as whatever
            // XmlHelper throws rather than as the connection message.
            ZoneChart = (ZoneChart)XmlHelper.GetObjectFromXml(zoneChartXML, typeof(ZoneChart));
        }

        /// <summary>
        /// Shows the About dialog modally, then selects and focuses the order number box so the
        /// next value typed replaces its text.
        /// </summary>
        private void menuItem6_Click_1(object sender, System.EventArgs e)
        {
            AboutForm aboutForm = new AboutForm();
            aboutForm.Icon = this.Icon;
            aboutForm.Owner = this;
            aboutForm.ShowDialog();

            OrderNumberTB.SelectAll();
            OrderNumberTB.Focus();
        }

        private void OrderNumberTB_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
        }

        private void OrderNumberTB_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
        }

        /// <summary>
        /// The order of steps matters here. In the CNSBP modes the manifest reminder can still
        /// cancel the close, before anything has been saved. After that, settings are saved, the
        /// postage log is trimmed, postback runs, and then devices, connections and the batch print
        /// form are released.
        /// </summary>
        private void Form1_Closing(object sender, System.ComponentModel.CancelEventArgs e)
        {
            if (AppMode == "CNSBP" || AppMode == "CNSBPCAT")
            {
                // Yes submits the manifest through the menu item's click handler, and Cancel stops
                // the form from closing. Any other answer lets the close continue without
                // submitting. SubmitManifestReminderDismissed is reset to false whatever the
                // answer.
                if (PrintedLabelNeedManifest)
                {
                    SubmitManifestReminderForm SubmitManifestReminderDialog = new SubmitManifestReminderForm("CNSBP Manifest Reminder");
                    SubmitManifestReminderDialog.Icon = this.Icon;
                    SubmitManifestReminderDialog.Owner = this;
                    DialogResult dr = SubmitManifestReminderDialog.ShowDialog();
                    SubmitManifestReminderDismissed = false;
                    if (dr == DialogResult.Yes)
                    {
                        SubmitManifestMenuItem.PerformClick();
                    }
                    else if (dr == DialogResult.Cancel)
                    {
                        e.Cancel = true;
                        return;
                    }
                }                
            }

            System.Windows.Forms.Cursor.Current = Cursors.WaitCursor;

            SaveGalaxySettings();
            SaveGalaxyProfile();  //save profile
            SaveGalaxyProfilePostBackOptions();
            SaveGalaxyProfileCustomsOptions();
            SaveGalaxyProfileBatchPrintOptions();
            SavePackageSizes(); //save package sizes file
            SaveOrdersGridSettings2();
            SavePostageLogSettings();
            SaveAddressBookSettings();

            // Raising events is switched off before disposal so the watcher fires no more file
            // events during shutdown.
            if (XMLPrintWatcher != null)
            {
                XMLPrintWatcher.EnableRaisingEvents = false;
                XMLPrintWatcher.Dispose();
            }  

            // The ZenriNor settings file is updated only if it already exists. The selected cost
            // centre index is written to Int1 of the first Main row, and the file is rewritten
            // even if that table has no rows.
            if (AppMode == "ZenriNor")
            {
                //save the ZenriNor settings xml file
                string ZenriNorSettingsFile = AppDataDirectory + @"\ZenriNor Settings.xml";
                FileInfo f1 = new FileInfo(ZenriNorSettingsFile);
                if (f1.Exists)
                {
                Custom_Settings CustomSettings = new Custom_Settings();
                    CustomSettings.ReadXml(ZenriNorSettingsFile, System.Data.XmlReadMode.IgnoreSchema);
                    if (CustomSettings.Main.Rows.Count > 0)
                    {
                        Custom_Settings.MainRow r1 = (Custom_Settings.MainRow)CustomSettings.Main[0];
                        r1.Int1 = ZenriNorCostCenterCB.SelectedIndex;
                    }
                    CustomSettings.WriteXml(ZenriNorSettingsFile, System.Data.XmlWriteMode.IgnoreSchema);
                }
            }

            #region save EmsMigratedAcctList

            // The account list is written with an empty namespace so the file carries no xmlns
            // declarations. Any write or serialisation error is ignored so the form still closes.
            try
            {
                using (TextWriter writer = new StreamWriter(Path.Combine(AppDataDirectory, "EMS Accounts.xml")))
                {
                    XmlSerializerNamespaces ns = new XmlSerializerNamespaces();
                    ns.Add("", "");
                    XmlSerializer serializer = new XmlSerializer(EmsMigratedAcctList.GetType());
                    serializer.Serialize(writer, EmsMigratedAcctList, ns);
                }
            }
            catch
            {
            }
            
            #endregion

            // The grid is unbound before old records are deleted. A retention below 7 days is
            // replaced by 90 in the CNSBP modes and by 30 otherwise. For example, a setting of 3
            // becomes 30 outside those modes, and records older than 30 days before now are
            // removed.
            if (PostageLog != null)
            {
                PostageLogDataGridView.DataSource = null;
                if (PostageLogRetentionDays < 7)
                {
                    if (AppMode == "CNSBP" || AppMode == "CNSBPCAT") { PostageLogRetentionDays = 90; }
                    else { PostageLogRetentionDays = 30; }
                }
                TimeSpan ts = new TimeSpan(PostageLogRetentionDays, 0, 0, 0);
                PostageLog.DeleteOldRecords(DateTime.Now.Subtract(ts));
            }

            // When automatic postback is on but neither a plugin nor a DSN is configured, and the
            // mode is one of the five listed, the wizard runs first. Postback then runs only if
            // the wizard produced a DSN. In every other case postback runs directly.
            if (ActiveProfilePostBackOptions.bAutoPostBack)
            {
                //Display postback dialog if they haven't configured it yet.
                if ((ActiveProfile.PostBackShipmentDataPlugin == null) && (ActiveProfile.PostBackDSN.Length == 0)
                    && (AppMode == "ODBC" || AppMode == "ELS" || AppMode == "Jalvavia" || AppMode == "CNSBP" || AppMode == "CNSBPCAT"))
                {
                    RunPostBackMapWizard();

                    //Do postback if new settings were configured
                    if (ActiveProfile.PostBackDSN.Length > 0)
                    {
                        System.Windows.Forms.Cursor.Current = Cursors.WaitCursor;
                        Postback.DoAutoPostback();
                        System.Windows.Forms.Cursor.Current = Cursors.Default;
                    }
                }
                else
                {
                    System.Windows.Forms.Cursor.Current = Cursors.WaitCursor;
                    Postback.DoAutoPostback();
                    System.Windows.Forms.Cursor.Current = Cursors.Default;
                }
            }

            // The object named br is closed, the serial port is closed if it is open, and the
            // scale thread is aborted before the database connections are closed.
            if (br != null)
            {
                br.Close();
            }

            if (MyComm != null)
            {
                if (MyComm.Opened)
                {
                    MyComm.Close();
                }
            }

            if (this.ScaleThread != null)
            {
                ScaleThread.Abort();
            }

            // Each connection is closed in its own try block so that one failure does not skip the
            // connections after it.
            try
            {
                SourceDataSourceBatchPrint.CloseDbConnection();
            }
            catch 
            {      
            }

            try
            {
                SourceDataSourceOrderLookup.CloseDbConnection();
            }
            catch
            {
            }

            try
            {
                myPostBackDataSource.CloseDbConnection();
            }
            catch
            {
            }

            try
            {
                myCustomsDataSource.CloseDbConnection();
            }
            catch
            {
            }

            if (batchPrintForm != null)
            {
                batchPrintForm.Close();
            }

            // tbClass is static on Form1, so stopping it affects every user of that shared member,
            // not just this form instance.
            Form1.tbClass.Stop(true);

            System.Windows.Forms.Cursor.Current = Cursors.Default;
        }

        /// <summary>
        /// Whenever the form regains focus with the order lookup tab showing, the order number is
        /// selected and focused so the next value typed replaces it.
        /// </summary>
        private void Form1_Activated(object sender, System.EventArgs e)
        {
            if (MainTabControl.SelectedTab == tabOrderLookupPage)
            {
                OrderNumberTB.SelectAll();
                OrderNumberTB.Focus();
            }
        }

        /// <summary>
        /// Opens the postback dialog modally with this form as owner. menuItem21_Click_1 does the
        /// same and then returns focus to the order number.
        /// </summary>
        private void menuItem21_Click(object sender, System.EventArgs e)
        {
            Postback pb = new Postback(this);
            pb.Owner = this;
            pb.ShowDialog();
        }

        /// <summary>
        /// Only digits, the decimal point, the dollar sign, character 127 and backspace (8) are
        /// accepted; any other key is swallowed by setting Handled. Pasted text does not raise
        /// KeyPress, so it is not filtered here.
        /// </summary>
        private void ValueTB_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
            string ValidKeys = "1234567890.$" + (char)127 + (char)8;

            if (ValidKeys.IndexOf(e.KeyChar) == -1)
            {
                e.Handled = true;
            }
        }

        /// <summary>
        /// On leaving the box, any "$" is removed and the text is parsed as a float. On success the
        /// text is reformatted as currency with no decimals, so "120.6" shows as "$121" in a dollar
        /// culture. Text that fails to parse is left unchanged and counts as 0 for the limit check.
        /// </summary>
        private void ValueTB_Leave(object sender, System.EventArgs e)
        {
            double ValueDouble = 0; ;
            if (ValueTB.Text != "")
            {
                float parsedValue;
                if (float.TryParse(ValueTB.Text.Replace("$", ""), out parsedValue))
                {
                    ValueDouble = parsedValue;
                    ValueTB.Text = ValueDouble.ToString("c0");
                }
            }

            // The cap depends on the profile's insurance type: a value above the limit for that
            // type is replaced by the limit and the user is told. Any other insurance type is not
            // capped here. The postage display is refreshed in every case.
            if (ActiveProfile.InsuranceType == "Quatalix" && ValueDouble > (double)QuatalixInsuranceLimit)
            {
                ValueTB.Text = QuatalixInsuranceLimit.ToString("c0");
                MessageBox.Show("Quatalix insurance is limited to " + QuatalixInsuranceLimit.ToString("c0") + ".  ", AppTitle, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
            else if (ActiveProfile.InsuranceType == "USPS" && ValueDouble > (double)UspsInsuranceLimit)
            {
                ValueTB.Text = UspsInsuranceLimit.ToString("c0");
                MessageBox.Show("USPS insurance is limited to " + UspsInsuranceLimit.ToString("c0") + ".  ", AppTitle, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }

            UpdatePostageDisplay();
        }

        /// <summary>
        /// The postage display is refreshed on every text change as well as when leaving the box,
        /// so it follows each keystroke.
        /// </summary>
        private void ValueTB_TextChanged(object sender, System.EventArgs e)
        {
            UpdatePostageDisplay();
        }

        private void groupBox7_Enter(object sender, System.EventArgs e)
        {
        }

        /// <summary>
        /// The help target depends on the mode. The CNSBP modes open WebHelp\Default.htm in the
        /// executable's folder; the other modes open a URL from ServiceUrls.
        /// </summary>
        private void menuItem23_Click(object sender, System.EventArgs e)
        {
            string helpUrl = string.Empty;

            if (AppMode == "ELS" || AppMode == "Jalvavia")
            {
                helpUrl = ServiceUrls.WebHelpEPwElsUrl;
            }
            else if (AppMode == "MOM")
            {
                helpUrl = ServiceUrls.WebHelpMomUrl;
            }
            else if (AppMode == "CNSBP" || AppMode == "CNSBPCAT")
            {
                helpUrl = Path.Combine(Path.GetDirectoryName(System.Windows.Forms.Application.ExecutablePath), @"WebHelp");
                helpUrl = Path.Combine(helpUrl, "Default.htm");
            }
            else
            {
                helpUrl = ServiceUrls.WebHelpUrl;
            }

            OpenWebPage(helpUrl);
        }

        private void menuItem24_Click(object sender, System.EventArgs e)
        {
            OpenWebPage(ServiceUrls.InsuranceHelpUrl);
        }

        private void menuItem26_Click(object sender, System.EventArgs e)
        {
            OpenWebPage(ServiceUrls.AccountPagesUrl);
        }

        /// <summary>
        /// Starts the URL or file path through the shell so it opens in its default handler. A
        /// failure resets the cursor and shows an error instead of throwing to the menu handler.
        /// </summary>
        private void OpenWebPage(string url)
        {
            System.Diagnostics.Process myProcess = new System.Diagnostics.Process();

            myProcess.StartInfo.FileName = url;
            myProcess.StartInfo.UseShellExecute = true;
            myProcess.StartInfo.WindowStyle = System.Diagnostics.ProcessWindowStyle.Normal;
            myProcess.StartInfo.RedirectStandardOutput = false;
            myProcess.StartInfo.Arguments = "";

            try
            {
                myProcess.Start();
            }
            catch
            {
                this.Cursor = Cursors.Default;
                MessageBox.Show("Could not open the requested web page.", AppTitle, MessageBoxButtons.OK, MessageBoxIcon.Error);
                System.Windows.Forms.Application.DoEvents();
            }
        }

        /// <summary>
        /// Shows one of two support contact texts in a message box, chosen by whether the mode is
        /// CNSBP or CNSBPCAT.
        /// </summary>
        private void menuItem27_Click(object sender, System.EventArgs e)
        {
            string supportPhone = string.Empty;

            if (AppMode == "CNSBP" || AppMode == "CNSBPCAT")
            {
                supportPhone = "Technical Support:" + System.Environment.NewLine + System.Environment.NewLine +
                    "Email: support@postal-service.example " + System.Environment.NewLine + System.Environment.NewLine +
                    "Phone:  (555) 010-0199" + System.Environment.NewLine + 
                     "Please follow the voice prompts to select the appropriate option for Click-N-Ship Business Pro account support or product support.";
            }
            else
            {
                supportPhone = "Technical Support:" + System.Environment.NewLine + System.Environment.NewLine +
                    "Email: support@shipping-software.example" + System.Environment.NewLine + System.Environment.NewLine +
                    "Phone: (555) 010-0130 x130";
            }

            MessageBox.Show(supportPhone, AppTitle, MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        /// <summary>
        /// The record's certified mail flag is true only when the box is both checked and enabled.
        /// The checked state alone is copied to the service matrices, and only when the selected
        /// mail class has one. The postage display is refreshed in every case.
        /// </summary>
        private void CertifiedMailCB_CheckedChanged(object sender, System.EventArgs e)
        {
            orderLookUpRecord.CertifiedMail = CertifiedMailCB.Checked && CertifiedMailCB.Enabled;
            SetTrackingCbEnabled();
            var selectedMailClass = (MailClass)MailClassCB.SelectedItem;
            if (selectedMailClass != null && selectedMailClass.MailClassServiceMatrix != null)
            {
                selectedMailClass.MailClassServiceMatrix.CertifiedMail = CertifiedMailCB.Checked;
                orderLookUpRecord.MailClass.MailClassServiceMatrix.CertifiedMail = CertifiedMailCB.Checked;
                EnableDisableServiceOptionControls();
            }
            UpdatePostageDisplay();
        }

        private void menuItem21_Click_1(object sender, System.EventArgs e)
        {
            Postback pb = new Postback(this);
            pb.Owner = this;
            pb.ShowDialog();

            OrderNumberTB.SelectAll();
            OrderNumberTB.Focus();
        }

        private void TrackingCB_TextChanged(object sender, System.EventArgs e)
        {
        }

        private void InsuranceCB2_TextChanged(object sender, System.EventArgs e)
        {
        }

        /// <summary>
        /// Nothing happens until a mail class is selected. When both the record and a tracking
        /// option exist, the option is stored on the record, postage is refreshed, and the status
        /// label shows the enum's description. Service option controls are re-evaluated even when
        /// no tracking option is selected.
        /// </summary>
        private void TrackingCB_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            var selectedMailClass = (MailClass)MailClassCB.SelectedItem;
            if (selectedMailClass == null)
            {
                return;
            }

            ServiceOptionClass selectedValue = null;
            if (TrackingCB.SelectedItem != null)
            {
                selectedValue = (ServiceOptionClass)TrackingCB.SelectedItem;
            }
            if (orderLookUpRecord != null && selectedValue != null)
            {
                orderLookUpRecord.Tracking = selectedValue;
                UpdatePostageDisplay();
                AddressStatusLBL0.Text = Helper.GetEnumDescription(orderLookUpRecord.Status.Status);
            }
            EnableDisableServiceOptionControls();
        }

        /// <summary>
        /// The stealth control's availability is recomputed whenever the tracking box is enabled or
        /// disabled.
        /// </summary>
        private void TrackingCB_EnabledChanged(object sender, EventArgs e)
        {
            SetStealthEnabled();
        }
    }
}
