/*
 * Loads a shipping address for the order typed in the form from an ODBC data source and copies it
 * into the shared orderLookUpRecord. It also applies client-specific adjustments, chosen by
 * SerialNumber, to that record and to the mail class, tracking, insurance and other controls.
 * GetZenriNorSourceData reads its connection details from a settings XML file and opens the
 * connection. It reads three candidate keys from the Invoice row and queries Location or Customer
 * with the first nonzero key. The connection is closed before the results are copied onto the
 * record. DoClientRules reads fields that must already be on orderLookUpRecord, such as rubber
 * stamps, weight, state and country, and writes its results straight into the form.
 */
using System;
using System.Data;
using System.Data.Odbc;
using System.IO;
using System.Text;
using System.Windows.Forms;

using TalleRel.Common;
using TalleRel.Plugins.Interfaces;
using TalleRel.AddressBook;

namespace Quatalix.Galaxy
{
    public partial class Form1 : Form
    {
        #region ZENRINOR

        /// <summary>
        /// Looks up the Invoice row whose Invoice_ID is the trimmed text of OrderNumberTB and fills
        /// orderLookUpRecord from the matching address row. Returns RecordNotFound only when the
        /// invoice query yields no row. Returns GeneralFailure when the connection fails, a query
        /// fails, no key is nonzero or the keyed row is missing. Returns Success only after the
        /// record has been filled.
        /// </summary>
        private RetrieveShippingDataReturnCode GetZenriNorSourceData(string itemNumber)
        {
            #region SET UP VARIABLES

            string dbServer = "";
            string dbUserId = "";
            string dbPassword = "";
            // Capacity 100, maximum capacity 1000; appending past 1000 characters throws
            // ArgumentOutOfRangeException rather than growing the buffer.
            StringBuilder connectionParams = new StringBuilder(100, 1000);
            // sb1, sb2 and sb3 receive the Location_ID, Ship_To_ID and Customer_ID values of the
            // invoice row as text. Their "0" tests later choose which table supplies the address.
            StringBuilder sb1 = new StringBuilder(100, 1000);
            StringBuilder sb2 = new StringBuilder(100, 1000);
            StringBuilder sb3 = new StringBuilder(500, 1000);
            string sql = "";
            // Passed to _controlfp in the finally block after the database work, together with the
            // mask 0xFFFFF.
            int floatingPointConditionCode = 0x8001f;

            #endregion

            #region INITIALIZE FORM

            AddressTB.Text = "";

            #endregion
            
            #region GET PARAMETERS FROM CUSTOM SETTINGS

            // When the settings file is missing or has no Main rows, server, user and password all
            // stay empty. The connection string then carries only "DSN=".
            string settingsFile = Form1.AppDataDirectory + "\\ZenriNor Settings.xml";
            if (new FileInfo(settingsFile).Exists)
            {
                Custom_Settings dsKeys = new Custom_Settings();
                dsKeys.ReadXml(settingsFile, XmlReadMode.IgnoreSchema);
                if (dsKeys.Main.Rows.Count > 0)
                {
                    // Only the first Main row is used; any later rows are ignored.
                    Custom_Settings.MainRow drKeys = dsKeys.Main[0];
                    dbServer = drKeys.Server;
                    dbUserId = drKeys.UserID;
                    dbPassword = drKeys.Password;
                }
            }

            #endregion

            #region OPEN DATABASE CONNECTION

            //Create connection string based on that file
            connectionParams.Length = 0;
            // For example, server "Ship1" and user "op" give "DSN=Ship1;uid=op". The uid and pwd
            // parts are appended only when their values are non-empty.
            connectionParams.Append("DSN=" + dbServer);
            if (dbUserId.Length > 0) { connectionParams.Append(";uid="); connectionParams.Append(dbUserId); }
            if (dbPassword.Length > 0) { connectionParams.Append(";pwd="); connectionParams.Append(dbPassword); }
            // With the source-database diagnostics option on, each stage shows a message box: the
            // assembled connection string, the SQL text and the keys read.
            if (Form1.ActiveProfilePostBackOptions.bSourceDbDiag) { MessageBox.Show(connectionParams.ToString(), "Galaxy Diagnostics"); }

            //Create connection, open database
            OdbcConnection objConn1 = new OdbcConnection(connectionParams.ToString());
            
            // An OdbcException from Open resets the cursor, shows the details in a dialog owned by
            // this form and returns GeneralFailure before any query is run.
            try
            {
                objConn1.Open();
                if (Form1.ActiveProfilePostBackOptions.bSourceDbDiag) { MessageBox.Show("ODBC connection opened", "Galaxy Diagnostics"); }
            }
            catch (OdbcException ex)
            {
                Cursor.Current = Cursors.Default;

                SLK.Utilities.DetailMessageBox dialog = new SLK.Utilities.DetailMessageBox("The database connection did not open. ", ex.ToString(), AppTitle);

                dialog.Owner = this;
                dialog.ShowDialog();

                return RetrieveShippingDataReturnCode.GeneralFailure;
            }

            #endregion

            // Open normally throws on failure, so the else branch only covers a connection that
            // returned without error but is not in the Open state.
            if (objConn1.State == ConnectionState.Open)
            {
                AddressTB.Text = "";

                #region INITIALIZE VARIABLES

                sb1.Length = 0;
                sb2.Length = 0;
                sb3.Length = 0;

                string zname = "";
                string zfirstname = "";
                string zlastname = "";
                string zcname = "";
                string zaddress1 = "";
                string zaddress2 = "";
                string zaddress3 = "";
                string zaddress4 = "";
                string zcity = "";
                string zstate = "";
                string zzip = "";
                string zcountry = "";
                string zphone = "";
                string zemail = "";
                
                #endregion

                #region BUILD FIRST SQL QUERY AND GET LOCATION_ID, SHIP_TO_ID
                // ODBC uses positional "?" placeholders. The name given to AddWithValue is only a
                // label, and the value is bound to the first "?".
                sql = "SELECT Location_ID,Ship_To_ID,Customer_ID,Ship_Via FROM Invoice WHERE Invoice_ID=?";
                
                //Define a command we'll use to query the database
                //To read results from it in a forward only basis and in an optimized way,
                //We should use a DataReader
                OdbcCommand cmd1 = new OdbcCommand(sql, objConn1);
                // The invoice key comes from the order-number box, trimmed.
                cmd1.Parameters.AddWithValue("Invoice_ID", OrderNumberTB.Text.Trim());
                OdbcDataReader objRecordSet = null;
                try
                {
                    if (Form1.ActiveProfilePostBackOptions.bSourceDbDiag) { MessageBox.Show(sql, "INVOICE.Location_ID"); }
                    
                    objRecordSet = cmd1.ExecuteReader();

                    // Read positions the reader on the first row so the column indexers below can
                    // be used. HasRows then reports whether the result set had any row at all.
                    objRecordSet.Read();

                    if (objRecordSet.HasRows)
                    {
                        // A missing column name throws from the indexer. That is caught here,
                        // reported with the column names in the message, and returns
                        // GeneralFailure. The finally block still closes the reader and the
                        // connection.
                        try
                        {
                            sb1.Append(objRecordSet["Location_ID"].ToString());
                            sb2.Append(objRecordSet["Ship_To_ID"].ToString());
                            sb3.Append(objRecordSet["Customer_ID"].ToString());
                            string shipvia = objRecordSet["Ship_Via"].ToString();
                        }
                        catch (Exception ex)
                        {
                            MessageBox.Show("Error accessing Location_ID, Ship_To_ID, or Customer_ID in table Invoice\n\nDetails:\n" + ex.ToString(), Form1.AppTitle);
                            return RetrieveShippingDataReturnCode.GeneralFailure;
                        }

                        if (Form1.ActiveProfilePostBackOptions.bSourceDbDiag) { MessageBox.Show("Location_ID = " + sb1.ToString() + "\nShip_To_ID = " + sb2.ToString() + "\nCustomer_ID = " + sb3.ToString(), "Galaxy Diagnostics"); }

                        #region USE LOCATION_ID AS KEY
                        // Key priority is Location_ID, then Ship_To_ID, then Customer_ID; the
                        // first value whose text is not "0" wins. The test compares text, so a
                        // NULL column, which becomes "" through DBNull.ToString, counts as nonzero
                        // and selects that branch.
                        if (sb1.ToString() != "0")
                        {
                            // The invoice reader is closed before the same command is executed
                            // again on this connection.
                            objRecordSet.Close();

                            sql = "SELECT Name,Address_1,Address_2,Address_3,Address_4,Address_5,City,State,Zip,Country,Phone,eMail FROM Location WHERE Location_ID=?";
                            
                            //reassign the SQL query to the command
                            cmd1.CommandText = sql;
                            // Clearing the parameters keeps the new single "?" bound to the new
                            // key instead of the stale invoice ID.
                            cmd1.Parameters.Clear();
                            cmd1.Parameters.AddWithValue("Location_ID", sb1.ToString().Trim());

                            if (Form1.ActiveProfilePostBackOptions.bSourceDbDiag) { MessageBox.Show(sql, "Using Location_ID as record key"); }
                            
                            objRecordSet = cmd1.ExecuteReader();

                            objRecordSet.Read();

                            if(objRecordSet.HasRows)
                            {
                                // The Location branch fills the name and four address lines. The
                                // Customer branches below fill only two address lines, so
                                // zaddress3 and zaddress4 stay empty there.
                                zname = objRecordSet["Name"].ToString();
                                zaddress1 = objRecordSet["Address_1"].ToString();
                                zaddress2 = objRecordSet["Address_2"].ToString();
                                zaddress3 = objRecordSet["Address_3"].ToString();
                                zaddress4 = objRecordSet["Address_4"].ToString();
                                string zaddress5 = objRecordSet["Address_5"].ToString();
                                zcity = objRecordSet["City"].ToString();
                                zstate = objRecordSet["State"].ToString();
                                zzip = objRecordSet["Zip"].ToString();
                                zcountry = objRecordSet["Country"].ToString();
                                // Phone and email are taken from the values already on
                                // orderLookUpRecord, and the Phone and eMail columns of the query
                                // are not read. Writing them back later leaves these two fields as
                                // they were.
                                zphone = orderLookUpRecord.Phone;
                                zemail = orderLookUpRecord.Email;                                
                            }
                            else
                            {
                                // When no row is found, a message is shown and the method returns
                                // a failure before the order record is written.
                                MessageBox.Show("Datareader did not return a row!", "Location_ID=" + sb1.ToString().Trim());
                                objRecordSet.Close();
                                return RetrieveShippingDataReturnCode.GeneralFailure;
                            }
                        }
                        #endregion

                        #region USE SHIP_TO_ID AS KEY
                        else if (sb2.ToString() != "0")
                        {
                            objRecordSet.Close();

                            // The Ship_To_ID value is matched against Customer.Customer_ID in the
                            // Customer table.
                            sql = "SELECT First_Name,Ct_First_Name,Ct_Last_Name,Company_Name,Address_1,Address_2,City,State,Zip,Country,Telephone_Main,eMail FROM Customer WHERE Customer_ID=?";

                            //reassign the SQL query to the command
                            cmd1.CommandText = sql;
                            cmd1.Parameters.Clear();
                            cmd1.Parameters.AddWithValue("Customer_ID", sb2.ToString().Trim());

                            if (Form1.ActiveProfilePostBackOptions.bSourceDbDiag) { MessageBox.Show(sql, "Using Ship_To_ID as record key"); }

                            objRecordSet = cmd1.ExecuteReader();

                            objRecordSet.Read();
                            
                            if (objRecordSet.HasRows)
                            {
                                zfirstname = objRecordSet["First_Name"].ToString();
                                zcname = objRecordSet["Company_Name"].ToString();

                                // The name is First_Name plus Company_Name only when both are
                                // non-empty. For example, "Ann" and "Acme" give "Ann Acme".
                                // Otherwise the contact first and last names are joined: "Bo" and
                                // "Li" give "Bo Li", and two empty names give a single space.
                                if (zfirstname.Length > 0 && zcname.Length > 0)
                                {
                                    zname = zfirstname + " " + zcname;
                                }
                                else
                                {
                                    zfirstname = objRecordSet["Ct_First_Name"].ToString();
                                    zlastname = objRecordSet["Ct_Last_Name"].ToString();

                                    zname = zfirstname + " " + zlastname;
                                    zcname = objRecordSet["Company_Name"].ToString();
                                }

                                zaddress1 = objRecordSet["Address_1"].ToString();
                                zaddress2 = objRecordSet["Address_2"].ToString();
                                zcity = objRecordSet["City"].ToString();
                                zstate = objRecordSet["State"].ToString();
                                zzip = objRecordSet["Zip"].ToString();
                                zcountry = objRecordSet["Country"].ToString();
                                zphone = orderLookUpRecord.Phone;
                                zemail = orderLookUpRecord.Email;
                            }
                            else
                            {
                                MessageBox.Show("Datareader did not return a row!", "Ship_To_ID=" + sb2.ToString().Trim());
                                objRecordSet.Close();
                                return RetrieveShippingDataReturnCode.GeneralFailure;
                            }
                        }
                        #endregion

                        #region USE CUSTOMER_ID AS KEY
                        else if (sb3.ToString() != "0")
                        {
                            // Same Customer query and name rules as the Ship_To_ID branch, keyed
                            // by Customer_ID instead.
                            objRecordSet.Close();

                            sql = "SELECT First_Name,Ct_First_Name,Ct_Last_Name,Company_Name,Address_1,Address_2,City,State,Zip,Country,Telephone_Main,eMail FROM Customer WHERE Customer_ID=?";

                            //reassign the SQL query to the command
                            cmd1.CommandText = sql;
                            cmd1.Parameters.Clear();
                            cmd1.Parameters.AddWithValue("Customer_ID", sb3.ToString().Trim());
                            if (Form1.ActiveProfilePostBackOptions.bSourceDbDiag) { MessageBox.Show(sql,"Using Customer_ID as record key"); }

                            objRecordSet = cmd1.ExecuteReader();
                           
                            objRecordSet.Read();

                            if (objRecordSet.HasRows)
                            {
                                zfirstname = objRecordSet["First_Name"].ToString();
                                zcname = objRecordSet["Company_Name"].ToString();

                                if (zfirstname.Length > 0 && zcname.Length > 0)
                                {
                                    zname = zfirstname + " " + zcname;
                                }
                                else
                                {
                                    zfirstname = objRecordSet["Ct_First_Name"].ToString();
                                    zlastname = objRecordSet["Ct_Last_Name"].ToString();

                                    zname = zfirstname + " " + zlastname;
                                    zcname = objRecordSet["Company_Name"].ToString();
                                }

                                zaddress1 = objRecordSet["Address_1"].ToString();
                                zaddress2 = objRecordSet["Address_2"].ToString();
                                zcity = objRecordSet["City"].ToString();
                                zstate = objRecordSet["State"].ToString();
                                zzip = objRecordSet["Zip"].ToString();
                                zcountry = objRecordSet["Country"].ToString();
                                zphone = orderLookUpRecord.Phone;
                                zemail = orderLookUpRecord.Email;
                            }
                            else
                            {
                                MessageBox.Show("Datareader did not return a row!", "Customer_ID=" + sb3.ToString().Trim());
                                objRecordSet.Close();
                                return RetrieveShippingDataReturnCode.GeneralFailure;
                            }
                        }
                        #endregion

                        else
                        {
                            // Reached only when all three key texts are exactly "0".
                            MessageBox.Show("Could not locate a record key!\nLocation_ID, Ship_To_ID, and Customer_ID are all equal to zero.", Form1.AppTitle);
                            objRecordSet.Close();
                            return RetrieveShippingDataReturnCode.GeneralFailure;
                        }
                    }
                    else
                    {
                        // This is the only path that returns RecordNotFound, so callers can tell a
                        // missing order apart from other failures.
                        MessageBox.Show("Order number " + OrderNumberTB.Text.Trim() + " not found!", "Galaxy");
                        objRecordSet.Close();
                        return RetrieveShippingDataReturnCode.RecordNotFound;
                    }
                }
                catch (OdbcException ex)
                {
                    // A failure in any of the ExecuteReader calls lands here: the cursor is reset,
                    // the details are shown and GeneralFailure is returned.
                    Cursor.Current = Cursors.Default;

                    SLK.Utilities.DetailMessageBox dialog = new SLK.Utilities.DetailMessageBox("An error ocurred while executing the query.  ", ex.ToString(), AppTitle); 

                    dialog.Owner = this;
                    dialog.ShowDialog();

                    if (objRecordSet != null) { objRecordSet.Close(); }
                    return RetrieveShippingDataReturnCode.GeneralFailure;
                }
                finally
                {
                    // The finally block runs on every exit from the try, including the early
                    // returns inside it. The reader and connection are therefore closed before the
                    // method returns or goes on to copy the values.
                    if (objRecordSet != null) { objRecordSet.Close(); }
                    objConn1.Close();

                    // The _controlfp call runs after every query attempt. Any exception it throws
                    // is discarded so that it cannot replace the method's return value.
                    try { _controlfp(floatingPointConditionCode, 0xFFFFF); }
                    catch { }
                }
                #endregion

                #region ASSIGN VALUES TO LOOKUP RECORD

                // The values are copied from locals after the connection is closed, and only on
                // the success path. No failure return touches orderLookUpRecord.
                orderLookUpRecord.Name = zname;
                orderLookUpRecord.Address1 = zaddress1;
                orderLookUpRecord.Address2 = zaddress2;
                orderLookUpRecord.Address3 = zaddress3;
                orderLookUpRecord.Address4 = zaddress4;
                orderLookUpRecord.City = zcity;
                orderLookUpRecord.State = zstate;
                orderLookUpRecord.PostalCode = zzip;

                // An empty country or a US spelling ("United States", "us", "USA", in any case,
                // trimmed) selects the combo item whose CountryCode is "US". Any other name is
                // matched case-insensitively against CountryName, so "canada" matches an item
                // named "Canada".
                if (zcountry.Length > 0 && zcountry.ToLower().Trim() != "united states" && zcountry.ToLower().Trim() != "us" && zcountry.ToLower().Trim() != "usa")
                {
                    foreach (Country cntry in CountryCB.Items)
                    {
                        // Only the first match is used. When no item matches,
                        // orderLookUpRecord.Country keeps its previous value.
                        if (cntry.CountryName.ToUpper() == zcountry.ToUpper())
                        {
                            orderLookUpRecord.Country = cntry;
                            break;
                        }
                    }
                }
                else
                {
                    foreach (Country cntry in CountryCB.Items)
                    {
                        if (cntry.CountryCode == "US")
                        {
                            orderLookUpRecord.Country = cntry;
                            break;
                        }
                    }
                }

                orderLookUpRecord.Phone = zphone;
                orderLookUpRecord.Email = zemail; 

                #endregion

                GC.Collect();

                return RetrieveShippingDataReturnCode.Success;
            }
            else
            {
                MessageBox.Show("Couldn't connect to database!", AppTitle);

                GC.Collect();

                return RetrieveShippingDataReturnCode.GeneralFailure;
            }
        }

        /// <summary>
        /// Maps the cost-center combo text to a group code, for example "Marketing" to "350" and
        /// "Retail Freight Out" to "53110". The match is exact and case-sensitive; any other or
        /// empty text returns "".
        /// </summary>
        private string GetZenriNorGroupCode()
        {
            string editorialCode = "";

            switch (ZenriNorCostCenterCB.Text)
            {
                case "Administration": { editorialCode = "100"; break; }
                case "Sales": { editorialCode = "300"; break; }
                case "Marketing": { editorialCode = "350"; break; }
                case "Production": { editorialCode = "400"; break; }
                case "Editorial Magazines": { editorialCode = "450"; break; }
                case "Editorial Books": { editorialCode = "500"; break; }
                case "Wholesale Freight Out": { editorialCode = "53100"; break; }
                case "Retail Freight Out": { editorialCode = "53110"; break; }
                case "Consignment": { editorialCode = "53120"; break; }
                case "Standing Orders": { editorialCode = "888"; break; }
                case "Promo Sales": { editorialCode = "900"; break; }
                case "Promo Marketing": { editorialCode = "999"; break; }
            }
            
            return editorialCode;
        }

        #endregion  ZENRINOR

        #region EBAY

        /// <summary>
        /// Returns 0 for an empty item number and 1 otherwise. A null argument throws on Length.
        /// </summary>
        private int GetEBayData(string itemNumber)
        {
            if (itemNumber.Length == 0)
            {
                return 0;
            }
            else
            {
                return 1;
            }
        }
        
        #endregion

        #region CLIENT RULES

        /// <summary>
        /// Runs at most one block of rules, the first whose serial-number test matches, and always
        /// returns true. Most blocks pick a combo entry with FindStringExact, which matches whole
        /// item text without regard to case. A result of -1 (not found) leaves the current
        /// selection unchanged.
        /// </summary>
        private bool DoClientRules()
        {
            string profileName = "";
            string trackingType = "";
            decimal insuranceAmt = 0;
            int idx = 0;

            // Insurance rules. Half of the entered value goes to the first customs row. The value
            // is then rounded down to a fixed coverage tier, reduced for express classes and given
            // a floor for Global Priority Mail.
            if (SerialNumber == "535325")
            {
                try
                {
                    // A value that does not parse after "$" is removed throws, and the empty catch
                    // at the end of the block then leaves the customs row, the value box and the
                    // checkbox untouched.
                    insuranceAmt = Convert.ToDecimal(ValueTB.Text.Replace("$", "").Trim());

                    if (insuranceAmt > 0 && orderLookUpRecord.CustomsDataSet.CustomsDataTable.Rows.Count > 0)
                    {
                        // This uses the value as entered, before tiering. For example, $300 puts
                        // 150 in the first customs row. This only happens when the value is
                        // positive and a customs row exists.
                        orderLookUpRecord.CustomsDataSet.CustomsDataTable.Rows[0]["Value"] = insuranceAmt / 2; //THIS CLIENT SHIPS SEPARATE BOXES TO MEXICO.  EACH BOX SHOULD CONTAIN A CUSTOMS FORM AND HALF OF THE INSURANCE AMOUNT
                    }

                    // Tiers are half-open ranges. For example, 300 lies in [225, 425) and becomes
                    // 200, 74.99 becomes 0, and anything from 1425 up becomes 1000.
                    if (insuranceAmt < 75)
                    {
                        insuranceAmt = 0;
                    }
                    else if (insuranceAmt >= 75 && insuranceAmt < 125)
                    {
                        insuranceAmt = 50;
                    }
                    else if (insuranceAmt >= 125 && insuranceAmt < 225)
                    {
                        insuranceAmt = 100;
                    }
                    else if (insuranceAmt >= 225 && insuranceAmt < 425)
                    {
                        insuranceAmt = 200;
                    }
                    else if (insuranceAmt >= 425 && insuranceAmt < 625)
                    {
                        insuranceAmt = 300;
                    }
                    else if (insuranceAmt >= 625 && insuranceAmt < 825)
                    {
                        insuranceAmt = 400;
                    }
                    else if (insuranceAmt >= 825 && insuranceAmt < 1125)
                    {
                        insuranceAmt = 600;
                    }
                    else if (insuranceAmt >= 1125 && insuranceAmt < 1425)
                    {
                        insuranceAmt = 700;
                    }
                    else if (insuranceAmt >= 1425)
                    {
                        insuranceAmt = 1000;
                    }

                    // Express classes take 100 off a tier of at least 100. For example, the 200
                    // tier under "Priority Mail Express" becomes 100, while the 50 tier is left as
                    // is.
                    if (MailClassCB.Text.ToUpper().StartsWith("PRIORITY MAIL EXPRESS") || MailClassCB.Text.ToUpper().StartsWith("EXPRESS") || MailClassCB.Text.ToUpper().StartsWith("GLOBAL EXPRESS"))
                    {
                        if (insuranceAmt >= 100)  //INSURANCE COVERS $100 GOODS TRANSPORTATION
                        {
                            insuranceAmt = insuranceAmt - 100;
                        }
                    }

                    // Global Priority Mail is raised to at least 100. For example, a $60 entry
                    // tiers to 0 and then becomes 100.
                    if (insuranceAmt < 100 && MailClassCB.Text.ToUpper().StartsWith("GLOBAL PRIORITY MAIL"))
                    {
                        insuranceAmt = 100;
                    }

                    // "c0" is currency with no decimals in the current culture. The value box
                    // therefore shows the final tier, and the insurance checkbox follows whether
                    // that tier is above zero.
                    ValueTB.Text = insuranceAmt.ToString("c0");

                    if (insuranceAmt > 0)
                    {
                        UseInsuranceCBox.Checked = true;
                    }
                    else
                    {
                        UseInsuranceCBox.Checked = false;
                    }
                }
                catch { }
            }
            else if (SerialNumber == "533592")
            {
                // Only the Priority Mail case at 800 ounce-tenths (80 oz) or more sets
                // profileName. The guard below skips the other two cases, so their tracking
                // choices are never applied to the combos.
                if (MailClassCB.Text.StartsWith("First-Class") && MailClassCB.Text.IndexOf(" Intl") < 0)
                {
                    trackingType = "None";

                }
                else if (MailClassCB.Text == "Priority Mail" && orderLookUpRecord.Weight.OunceTenths < 800)
                {
                    trackingType = "USPS Tracking";
                }
                else if (MailClassCB.Text == "Priority Mail" && orderLookUpRecord.Weight.OunceTenths >= 800)
                {
                    profileName = "Standard Post";
                    trackingType = "USPS Tracking";
                    NonMachinableCB.Checked = false;
                }

                if (profileName.Length > 0)
                {
                    idx = MailClassCB.FindStringExact(profileName);
                    if (idx >= 0)
                    {
                        MailClassCB.SelectedIndex = idx;
                    }

                    idx = TrackingCB.FindStringExact(trackingType);
                    if (idx >= 0)
                    {
                        TrackingCB.SelectedIndex = idx;
                    }
                }
            }
            else if (SerialNumber == "526502" || SerialNumber == "525136" || SerialNumber == "602511")
            {
                // Fills the email box with a fixed placeholder only when it is empty; an existing
                // address is kept.
                if (EmailTB.Text == "")
                {
                    EmailTB.Text = "trash@customer.example";
                }
            }
            else if (SerialNumber == "539940") 
            {
                // The military state codes are checked first, so a military order with a PO Box
                // still gets insurance. An order matching neither test keeps the checkbox as it
                // was.
                if (orderLookUpRecord.State == "AA" || orderLookUpRecord.State == "AE" || orderLookUpRecord.State == "AP") //Military
                {
                    UseInsuranceCBox.Checked = true;
                }
                else if (AddressTB.Text.ToUpper().IndexOf("PO BOX") >= 0 || (orderLookUpRecord.Country.CountryCode.Length > 0 && orderLookUpRecord.Country.CountryCode != "US")) //Turn OFF if going to a PO Box or internationally.
                {
                    UseInsuranceCBox.Checked = false;
                }
            }
            else if (SerialNumber == "516106")
            {
                bool isInternational = false;

                // An empty CountryCode counts as domestic, both here and in the next block.
                if (orderLookUpRecord.Country.CountryCode.Length > 0 && orderLookUpRecord.Country.CountryCode != "US")
                {
                    isInternational = true;
                }

                // Only international orders are changed: USPE becomes Global Express Mail and USPP
                // becomes Global Priority Mail. Domestic orders keep their mail class.
                if (orderLookUpRecord.MailClassCode == "USPE" && isInternational == true)
                {
                    profileName = "Global Express Mail";
                }
                else if (orderLookUpRecord.MailClassCode == "USPP")
                {
                    if (isInternational)
                    {
                        profileName = "Global Priority Mail";
                    }
                }

                if (profileName.Length > 0)
                {
                    idx = MailClassCB.FindStringExact(profileName);
                    if (idx >= 0)
                    {
                        MailClassCB.SelectedIndex = idx;
                    }
                }
            }
            else if (SerialNumber == "533495")
            {
                bool isInternational = false;

                if (orderLookUpRecord.Country.CountryCode.Length > 0 && orderLookUpRecord.Country.CountryCode != "US")
                {
                    isInternational = true;
                }

                // Weight is in tenths of an ounce, so 70 means 7 oz. Mexico and Canada always get
                // "No Mail Class". Between the two tests, every other non-US order also gets it:
                // under 70 through the first test, 70 or more through the second.
                if ((orderLookUpRecord.Weight.OunceTenths < 70 && isInternational == true) || orderLookUpRecord.Country.CountryCode == "MX" || orderLookUpRecord.Country.CountryCode == "CA")
                {
                    profileName = "No Mail Class";
                }
                else if (orderLookUpRecord.Weight.OunceTenths >= 7)
                {
                    if (isInternational)
                    {
                        profileName = "No Mail Class";
                    }
                }

                if (profileName.Length > 0)
                {
                    idx = MailClassCB.FindStringExact(profileName);
                    if (idx >= 0)
                    {
                        MailClassCB.SelectedIndex = idx;
                    }
                }
            }
            else if (SerialNumber == "547390" || SerialNumber == "500361")
            {
                // RubberStamp5 is upper-cased and trimmed, then tested in order. Only the last
                // case demands an exact match; the others match on prefix, so "EXPRESS MAIL" does
                // not catch "GLOBAL EXPRESS MAIL". A value matching no case leaves the tracking
                // combo and the stealth checkbox untouched.
                if (orderLookUpRecord.RubberStamp5.ToUpper().Trim().StartsWith("-1ST CLASS MAIL-") || orderLookUpRecord.RubberStamp5.ToUpper().Trim().StartsWith("AMAZON.COM - STANDARD SHIPPING"))
                {
                    trackingType = "USPS Tracking";
                    StealthPostageCB.Checked = true;
                }
                else if (orderLookUpRecord.RubberStamp5.ToUpper().Trim().StartsWith("-PRIORITY MAIL-"))
                {
                    trackingType = "USPS Tracking";
                    StealthPostageCB.Checked = true;
                }
                else if (orderLookUpRecord.RubberStamp5.ToUpper().Trim().StartsWith("EXPRESS MAIL"))
                {
                    trackingType = "None";
                    StealthPostageCB.Checked = true;
                }
                else if (orderLookUpRecord.RubberStamp5.ToUpper().Trim().StartsWith("AIR MAIL"))
                {
                    trackingType = "None";
                    StealthPostageCB.Checked = false;
                }
                else if (orderLookUpRecord.RubberStamp5.ToUpper().Trim().StartsWith("GLOBAL PRIORITY"))
                {
                    trackingType = "None";
                    StealthPostageCB.Checked = false;
                }
                else if (orderLookUpRecord.RubberStamp5.ToUpper().Trim().Equals("GLOBAL EXPRESS MAIL"))
                {
                    trackingType = "None";
                    StealthPostageCB.Checked = false;
                }

                if (trackingType.Length > 0)
                {
                    idx = TrackingCB.FindStringExact(trackingType);
                    if (idx >= 0)
                    {
                        TrackingCB.SelectedIndex = idx;
                    }
                }

                double insuranceValue = 0.0;

                try
                {
                    // The declared value is RubberStamp3 minus RubberStamp4. For example, "120"
                    // and "20" give 100, shown as "$100". If either value does not parse, the
                    // exception is swallowed and the value box keeps its text.
                    insuranceValue = Convert.ToDouble(orderLookUpRecord.RubberStamp3) - Convert.ToDouble(orderLookUpRecord.RubberStamp4);
                    ValueTB.Text = insuranceValue.ToString("c0");
                }
                catch { }
            }
            else if (SerialNumber == "543296")
            {
                // "0" means tracking without insurance and "1" means signature confirmation with
                // insurance. Any other value changes nothing.
                if (orderLookUpRecord.RubberStamp4.ToString().ToUpper().Equals("0"))
                {
                    trackingType = "USPS Tracking";
                    UseInsuranceCBox.Checked = false;
                }
                else if (orderLookUpRecord.RubberStamp4.ToString().ToUpper().Equals("1"))
                {
                    trackingType = "Signature Confirmation";
                    UseInsuranceCBox.Checked = true;
                }

                if (trackingType.Length > 0)
                {
                    idx = TrackingCB.FindStringExact(trackingType);
                    if (idx >= 0)
                    {
                        TrackingCB.SelectedIndex = idx;
                    }
                }
            }
            else if (SerialNumber == "550808")
            {
                // The RubberStamp2 prefix chooses the tracking type. The RubberStamp3 prefix
                // separately decides insurance and its provider.
                if (orderLookUpRecord.RubberStamp2.ToString().ToUpper().StartsWith("NONE"))
                {
                    trackingType = "None";
                }
                else if (orderLookUpRecord.RubberStamp2.ToString().ToUpper().StartsWith("DELIVERY CONFIRMATION"))
                {
                    trackingType = "USPS Tracking";
                }
                else if (orderLookUpRecord.RubberStamp2.ToString().ToUpper().StartsWith("SIGNATURE CONFIRMATION"))
                {
                    trackingType = "Signature Confirmation";
                }

                if (trackingType.Length > 0)
                {
                    idx = TrackingCB.FindStringExact(trackingType);
                    if (idx >= 0)
                    {
                        TrackingCB.SelectedIndex = idx;
                    }
                }

                // Besides the checkbox, the Quatalix, UPIC and USPS cases write InsuranceType on
                // the shared ActiveProfile object, not only on this order.
                if (orderLookUpRecord.RubberStamp3.ToString().ToUpper().StartsWith("NONE"))
                {
                    UseInsuranceCBox.Checked = false;
                }
                else if (orderLookUpRecord.RubberStamp3.ToString().ToUpper().StartsWith("QUATALIX.COM"))
                {
                    UseInsuranceCBox.Checked = true;
                    Form1.ActiveProfile.InsuranceType = "Quatalix";
                }
                else if (orderLookUpRecord.RubberStamp3.ToString().ToUpper().StartsWith("UPIC"))
                {
                    UseInsuranceCBox.Checked = true;
                    Form1.ActiveProfile.InsuranceType = "Third Party";
                }
                else if (orderLookUpRecord.RubberStamp3.ToString().ToUpper().StartsWith("USPS"))
                {
                    UseInsuranceCBox.Checked = true;
                    Form1.ActiveProfile.InsuranceType = "USPS";
                }
            }
            else if (SerialNumber == "518136")
            {
                // "0" and "1" map to no tracking and USPS Tracking; any other value leaves the
                // combo as it is.
                if (orderLookUpRecord.RubberStamp2.ToString().ToUpper().Equals("0"))
                {
                    trackingType = "None";
                }
                else if (orderLookUpRecord.RubberStamp2.ToString().ToUpper().Equals("1"))
                {
                    trackingType = "USPS Tracking";
                }

                if (trackingType.Length > 0)
                {
                    idx = TrackingCB.FindStringExact(trackingType);
                    if (idx >= 0)
                    {
                        TrackingCB.SelectedIndex = idx;
                    }
                }
            }
            else if (SerialNumber == "519878")
            {
                // The default is "None". RubberStamp5 is tested after RubberStamp4, so when both
                // flags are set Signature Confirmation wins. A flag counts as set when it is "1"
                // or "true" in any case.
                trackingType = "None";

                if (orderLookUpRecord.RubberStamp4.Equals("1") || orderLookUpRecord.RubberStamp4.ToLower().Equals("true"))
                {
                    trackingType = "USPS Tracking";
                }

                if (orderLookUpRecord.RubberStamp5.Equals("1") || orderLookUpRecord.RubberStamp5.ToLower().Equals("true"))
                {
                    trackingType = "Signature Confirmation";
                }

                // Selects the first item whose freshly built ServiceOptionClass has a DisplayText
                // equal to the chosen type. The FindStringExact step below then selects by the
                // combo's listed text, and replaces this choice when it finds a match.
                foreach (ServiceOptionClass svc in TrackingCB.Items)
                {
                    ServiceOptionClass thisSvc = new ServiceOptionClass(svc.ServiceOption);

                    if (thisSvc.DisplayText == trackingType)
                    {
                        TrackingCB.SelectedItem = svc;
                        break;
                    }
                }

                idx = TrackingCB.FindStringExact(trackingType);
                if (idx >= 0)
                {
                    TrackingCB.SelectedIndex = idx;
                }
            }
            else if (SerialNumber == "562085")
            {
                // This serial always requests USPS Tracking, whatever the order holds.
                trackingType = "USPS Tracking";
                idx = TrackingCB.FindStringExact(trackingType);
                if (idx >= 0)
                {
                    TrackingCB.SelectedIndex = idx;
                }
            }
            else if (SerialNumber == "546378")
            {
                decimal customValue = 0;

                try
                {
                    // An unparseable value leaves customValue at 0, which selects USPS Tracking.
                    customValue = Convert.ToDecimal(ValueTB.Text.Replace("$", "").Trim());
                }
                catch { }

                // A value of 100 or more, such as $100, gets Signature Confirmation; anything
                // lower gets USPS Tracking.
                if (customValue >= 100)
                {
                    idx = TrackingCB.FindStringExact("Signature Confirmation");
                }
                else
                {
                    idx = TrackingCB.FindStringExact("USPS Tracking");
                }

                if (idx >= 0)
                {
                    TrackingCB.SelectedIndex = idx;
                }

            }
            else if (SerialNumber == "585873" || SerialNumber == "588780")
            {
                // "Y" in either case turns COD on and writes "COD" into RubberStamp9. Any other
                // value turns COD off and clears RubberStamp9.
                if (orderLookUpRecord.RubberStamp10.ToString().ToUpper().Equals("Y"))
                {
                    CodCB.Checked = true;
                    orderLookUpRecord.RubberStamp9 = "COD";
                }
                else
                {
                    CodCB.Checked = false;
                    orderLookUpRecord.RubberStamp9 = "";
                }
            }
            else if (SerialNumber == "542954")
            {
                // These comparisons are case-sensitive, so "d" does not match "D".
                if (orderLookUpRecord.RubberStamp10.Equals("D"))
                {
                    trackingType = "USPS Tracking";
                }
                else if (orderLookUpRecord.RubberStamp10.Equals("S"))
                {
                    trackingType = "Signature Confirmation";
                }
                else if (orderLookUpRecord.RubberStamp10.Equals("N"))
                {
                    trackingType = "None";
                }

                idx = TrackingCB.FindStringExact(trackingType);
                if (idx >= 0)
                {
                    TrackingCB.SelectedIndex = idx;
                }
            }
            else if (SerialNumber == "551068" || SerialNumber == "538842")
            {
                // The upper-cased RubberStamp5 must equal one of the listed strings exactly. The
                // three global options set only the mail class, and any unlisted value falls back
                // to No Mail Class with no tracking.
                if (orderLookUpRecord.RubberStamp5.ToString().ToUpper() == "USPS FIRST CLASS")
                {
                    profileName = "First-Class Package";
                    trackingType = "USPS Tracking";
                    StealthPostageCB.Checked = true;
                }
                else if (orderLookUpRecord.RubberStamp5.ToString().ToUpper() == "USPS 1ST CLASS")
                {
                    profileName = "First-Class Package";
                    trackingType = "None";
                    StealthPostageCB.Checked = false;
                }
                else if (orderLookUpRecord.RubberStamp5.ToString().ToUpper() == "USPS PRIORITY")
                {
                    profileName = "Priority Mail";
                    trackingType = "USPS Tracking";
                    StealthPostageCB.Checked = true;
                }
                else if (orderLookUpRecord.RubberStamp5.ToString().ToUpper() == "USPS MEDIA")
                {
                    profileName = "Media Mail";
                    trackingType = "USPS Tracking";
                    StealthPostageCB.Checked = true;
                }
                else if (orderLookUpRecord.RubberStamp5.ToString().ToUpper() == "GLOBAL PRIORITY")
                {
                    profileName = "Global Priority Mail";
                }
                else if (orderLookUpRecord.RubberStamp5.ToString().ToUpper() == "AIRMAIL PARCEL")
                {
                    profileName = "Global Air Standard Post";
                }
                else if (orderLookUpRecord.RubberStamp5.ToString().ToUpper() == "GLOBAL EXPRESS")
                {
                    profileName = "Global Express Mail";
                }
                else
                {
                    profileName = "No Mail Class";
                    trackingType = "None";
                    StealthPostageCB.Checked = false;
                }

                // Every branch above sets profileName, so this guard always passes for these
                // serials.
                if (profileName.Length > 0)
                {
                    idx = MailClassCB.FindStringExact(profileName);
                    if (idx >= 0)
                    {
                        MailClassCB.SelectedIndex = idx;
                    }

                    idx = TrackingCB.FindStringExact(trackingType);
                    if (idx >= 0)
                    {
                        TrackingCB.SelectedIndex = idx;
                    }
                }
            }
            else if (SerialNumber == "600333")
            {
                // Matches "true" and "false" after lower-casing and trimming.
                if (orderLookUpRecord.RubberStamp10.ToLower().Trim().Equals("true"))
                {
                    trackingType = "USPS Tracking";
                }
                else if (orderLookUpRecord.RubberStamp10.ToLower().Trim().Equals("false"))
                {
                    trackingType = "None";
                }

                idx = TrackingCB.FindStringExact(trackingType);
                if (idx >= 0)
                {
                    TrackingCB.SelectedIndex = idx;
                }
            }
            else if (SerialNumber == "609213")
            {
                // RubberStamp10 names the profile to select in ProfileCB; a name not in the list
                // leaves the selection unchanged.
                idx = ProfileCB.FindStringExact(orderLookUpRecord.RubberStamp10);
                if (idx >= 0)
                {
                    ProfileCB.SelectedIndex = idx;
                }
            }
            else if (SerialNumber == "656025")
            {
                // Stamps 8, 9 and 10 are joined with single spaces, so "A", "B" and "C" give "A B
                // C". The text goes into the first empty return-address line from 3 to 6. If all
                // four are filled, nothing is written.
                string printIt = orderLookUpRecord.RubberStamp8 + " " + orderLookUpRecord.RubberStamp9 + " " + orderLookUpRecord.RubberStamp10;

                if (orderLookUpRecord.ReturnAddress3.Length == 0)
                {
                    orderLookUpRecord.ReturnAddress3 = printIt;
                }
                else if (orderLookUpRecord.ReturnAddress4.Length == 0)
                {
                    orderLookUpRecord.ReturnAddress4 = printIt;
                }
                else if (orderLookUpRecord.ReturnAddress5.Length == 0)
                {
                    orderLookUpRecord.ReturnAddress5 = printIt;
                }
                else if (orderLookUpRecord.ReturnAddress6.Length == 0)
                {
                    orderLookUpRecord.ReturnAddress6 = printIt;
                }
            }
            else if (SerialNumber == "507831")
            {
                // Only turns ReplyPostage on; any other value leaves the flag as it was.
                if (orderLookUpRecord.RubberStamp10 == "1")
                {
                    orderLookUpRecord.ReplyPostage = true;
                }
            }

            #region Rubber Stamp 10 selects the profile

            else if (SerialNumber == "669139" || SerialNumber == "669686")
            {
                try
                {
                    // Scans the folders "Profile 001" to "Profile 099"; "d3" pads the index, so 7
                    // becomes "007". Missing folders and settings files are skipped.
                    for (int i = 1; i < 100; i++)
                    {
                        string filePath = Form1.AppDataDirectory + @"\Profiles\Profile " + i.ToString("d3");

                        if (Directory.Exists(filePath))
                        {
                            string settingsFile = filePath + @"\Settings.xml";

                            if (new FileInfo(settingsFile).Exists)
                            {
                                if (File.Exists(settingsFile))
                                {
                                    GalaxyProfile dsKeys = new GalaxyProfile();
                                    dsKeys.ReadXml(settingsFile, XmlReadMode.IgnoreSchema);
                                    if (dsKeys.Fields.Rows.Count > 0)
                                    {
                                        // Switches only when the profile's name equals
                                        // RubberStamp10 and is not already the current ProfileCB
                                        // text. The scan does not stop after a switch.
                                        if (dsKeys.Fields[0].ProfileName == orderLookUpRecord.RubberStamp10 && ProfileCB.Text != dsKeys.Fields[0].ProfileName)
                                        {
                                            SwitchProfile(dsKeys.Fields[0].ProfileName);
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
                catch (Exception ex)
                {
                    // Any exception while reading profiles or switching is shown in a detail
                    // dialog, and the method still goes on to set the return address.
                    Cursor.Current = Cursors.Default;

                    SLK.Utilities.DetailMessageBox dialog = new SLK.Utilities.DetailMessageBox("An error occured while changing profiles.", ex.ToString(), Form1.AppTitle);

                    dialog.Owner = this;
                    dialog.ShowDialog();
                }

                orderLookUpRecord.ReturnAddress4 = "100 SAMPLE RD";
                orderLookUpRecord.ReturnAddress5 = "ANYTOWN, TX 00000-0000";
            }
            #endregion
            else if (SerialNumber == "517225")
            {
                // Signature is required for any TrackingCode other than exactly "0", including an
                // empty one.
                SignatureRequiredCB.Checked = (!(orderLookUpRecord.TrackingCode == "0"));
            }

            // The result never signals failure; errors inside the rules are either swallowed or
            // shown in a dialog.
            return true;
        }
        #endregion

        #region FILE / EXIT
        /// <summary>
        /// The menu item closes the main form.
        /// </summary>
        void menuItem5_Click(object sender, EventArgs e)
        {
            Close();
        }
        #endregion
    }
}
