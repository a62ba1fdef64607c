/*
 * Connects a shipping host's plugin interface to a desktop QuickBooks company file through the
 * QBFC COM library. It reads a ship-to address and customer e-mail for one reference number, and
 * writes shipment details back to the same transaction as a new line. InitializePlugin loads or
 * creates an XML settings file: which transaction type to search, and which details to post back;
 * ShowSetupDialog edits and saves these settings. GetShipmentData and SetShipmentData dispatch on
 * the stored search type to a reader or writer for invoices, sales receipts or sales orders. Each
 * reader and writer opens and closes its own QuickBooks session, and builds its requests through
 * getLatestMsgSetRequest, which first asks the host which qbXML versions it supports.
 */
using Quatalix.Galaxy;
using TalleRel.Common;
using TalleRel.Plugins.Interfaces;
using QBFC13Lib;
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Net;
using System.Runtime.InteropServices;
using System.Text;
using System.Windows.Forms;


namespace QuickBooksPlugin
{
    /// <summary>
    /// State kept between calls is the settings loaded by InitializePlugin plus the values the host
    /// assigns through the properties. Only the single-order lookup and post-back paths do real
    /// work; batch lookup, post-back status, pending-delete and unship return empty objects or do
    /// nothing.
    /// </summary>
    public class QuickBooksPluginClass : IPluginInterface
    {
        /// <summary>
        /// These capability flags tell the host which paths to call. Single lookup and post-back
        /// report true; batch lookup reports false, matching GetBatchShipmentData, which returns an
        /// empty list.
        /// </summary>
        public bool SingleOrderLookupImplemented { get { return true; } }
        public bool BatchOrderLookupImplemented { get { return false; } }
        public bool PostBackImplemented { get { return true; } }
        public string PluginID { get { return "QuickBooks (Desktop)"; } }
        /// <summary>
        /// Connection, service URL, proxy, account and title values are stored and returned as
        /// given; no method in this class reads them.
        /// </summary>
        public string DataConnectionID { get { return _dataConnectionID; } set { _dataConnectionID = value; } }
        public string DataConnectionName { get { return _dataConnectionName; } set { _dataConnectionName = value; } }
        public ServiceUrlsClass ServiceUrls { get { return _serviceUrls; } set { _serviceUrls = value; } }
        public WebProxy WebProxy { get { return _webproxy; } set { _webproxy = value; } }
        public string AccountNumber { get { return _accountNumber; } set { _accountNumber = value; } }
        public string AccountPassword { get { return _accountPassword; } set { _accountPassword = value; } }
        public string AppTitle { get { return _apptitle; } set { _apptitle = value; } }
        public string ActiveProfileSettingsPath { get { return _activeprofilesettingspath; } set { _activeprofilesettingspath = value; } }

        /// <summary>
        /// Folder holding QuickBooks.xml. InitializePlugin sets it and SaveSettings reuses it, so
        /// InitializePlugin has to run before settings can be saved to the right place.
        /// </summary>
        private string pluginSettingsFolderPath = string.Empty;
        /// <summary>
        /// Company file path picked in the setup dialog and persisted with the settings; the
        /// session calls in this class do not pass it to QuickBooks.
        /// </summary>
        private String quickBooksFilePath = string.Empty;
        private string _dataConnectionName = String.Empty;
        private string _dataConnectionID = String.Empty;
        private ServiceUrlsClass _serviceUrls = new ServiceUrlsClass();
        private WebProxy _webproxy;
        private string _accountNumber = string.Empty;
        private string _accountPassword = string.Empty;
        private string _apptitle = String.Empty;
        private string _activeprofilesettingspath = String.Empty;
        /// <summary>
        /// Post-back flags, all on until settings say otherwise. Each decides whether one part
        /// (shipping date, tracking number, postage) goes into the note written back to QuickBooks.
        /// </summary>
        private bool _postBackTrackingNumber = true;
        private bool _postBackShippingDate = true;
        private bool _postBackPostageAmt = true;        
        /// <summary>
        /// Process error mode saved when a QuickBooks call switches to mode 1, and restored in that
        /// call's finally block.
        /// </summary>
        private int windowsErrorMode;
        /// <summary>
        /// Selects the transaction type that both lookups and post-backs use. It is saved as its
        /// integer value; any value other than SalesReceipt or SalesRecord falls through to the
        /// invoice path.
        /// </summary>
        private SearchType _searchType;


        /// <summary>
        /// Win32 SetErrorMode returns the process's previous mode. Mode 1 (SEM_FAILCRITICALERRORS)
        /// stops the system from showing critical-error message boxes; each QuickBooks call sets it
        /// and later restores the returned value.
        /// </summary>
        [DllImport("kernel32.dll", EntryPoint = "SetErrorMode", SetLastError = true)]
        private static extern int SetErrorMode(int wMode);     

        /// <summary>
        /// Returns the same text as PluginID, so a list that shows the plugin by ToString matches
        /// its id.
        /// </summary>
        public override string ToString()
        {
            return "QuickBooks (Desktop)";
        }

        /// <summary>
        /// The unship request is accepted and ignored; nothing is changed in QuickBooks.
        /// </summary>
        public void MarkAsUnShipped(string WebStoreId, string OrderID, string TrackingID)
        {
            // Do Nothing
        }

        /// <summary>
        /// Post-back status is not tracked; a new empty list is returned whatever ids are passed.
        /// </summary>
        public List<PluginShipmentData> GetPostBackStatus(List<string> orderIds)
        {
            return new List<PluginShipmentData>();

        }

        /// <summary>
        /// The argument is ignored and a fresh empty PluginShipmentData is returned, so no pending
        /// post-back is altered.
        /// </summary>
        public PluginShipmentData DeletePendingPostBack(PluginShipmentData pluginShipmentData)
        {
            return new PluginShipmentData();
        }

        /// <summary>
        /// The dialog is seeded with the current settings. Only on OK are the five values copied
        /// back and written through SaveSettings, so Cancel leaves both the fields and the file
        /// unchanged; the dialog result goes back to the host either way.
        /// </summary>
        public DialogResult ShowSetupDialog()
        {
            SetupForm setupForm;
            setupForm = new SetupForm(quickBooksFilePath, _searchType ,_postBackTrackingNumber, _postBackShippingDate,_postBackPostageAmt);
            DialogResult setupFormResult = setupForm.ShowDialog();
            if (setupFormResult == DialogResult.OK)
            {
                quickBooksFilePath = setupForm.QuickBooksFileName;
                _searchType = setupForm.SearchFor;
                _postBackTrackingNumber = setupForm.PostBackTrackingNumber;
                _postBackShippingDate = setupForm.PostBackShippingDate;
                _postBackPostageAmt = setupForm.PostBackPostageAmt;
                SaveSettings();
            }
            return setupFormResult;
        }

        /// <summary>
        /// Places the settings folder as a "QuickBooks" subfolder of the given directory, creating
        /// it if absent, then loads the first settings row into the fields. When no settings file
        /// exists, it writes one holding a single new row and leaves the fields at their initial
        /// values.
        /// </summary>
        public void InitializePlugin(string plugInDataDirectory)
        {
            QuickBookSettings quickBookSettingsObj = new QuickBookSettings();

            pluginSettingsFolderPath = Path.Combine(plugInDataDirectory, "QuickBooks");
            if (!Directory.Exists(pluginSettingsFolderPath ))
            {
                Directory.CreateDirectory(pluginSettingsFolderPath);
            }

            string settingsFilePath = Path.Combine(pluginSettingsFolderPath, "QuickBooks.xml");

            // Move the Settings XML file from the old location to new location
            if (!File.Exists(settingsFilePath) && File.Exists(Path.Combine(plugInDataDirectory, "QuickBooks.xml")))
            {
                // The old file is moved only when the new one is absent, so an existing file at
                // the new location always wins and the old one stays where it is.
                File.Move(Path.Combine(plugInDataDirectory, "QuickBooks.xml"), settingsFilePath);
            }


            FileInfo settingFile = new FileInfo(settingsFilePath);
            if (settingFile.Exists)
            {

                try{
                    // With IgnoreSchema, only data that fits the typed dataset's tables is read. A
                    // read failure is rethrown as a plain Exception that keeps the message and
                    // inner exception.
                    quickBookSettingsObj.ReadXml(settingsFilePath, System.Data.XmlReadMode.IgnoreSchema);
                }catch(Exception err){
                    throw new Exception(err.Message, err.InnerException);
                }

                // A file with no Fields rows leaves every setting at its initial value; with
                // several rows, only the first is used.
                if (quickBookSettingsObj.Fields.Rows.Count > 0)
                {
                    QuickBookSettings.FieldsRow fieldsRow = quickBookSettingsObj.Fields[0];
                    quickBooksFilePath = fieldsRow.QuickBooksFilePath;
                    // The stored integer is cast straight back to SearchType. A number matching
                    // neither SalesReceipt nor SalesRecord ends up on the invoice path in both
                    // dispatchers.
                    _searchType = (SearchType)fieldsRow.SearchType;
                    _postBackTrackingNumber = fieldsRow.PostBackTrackingNumber;
                    _postBackShippingDate = fieldsRow.PostBackShippingDate;
                    _postBackPostageAmt = fieldsRow.PostBackPostageAmount;
                }
            }
            else
            {
                // The row written here carries the typed dataset's column defaults; the in-memory
                // fields keep their own initial values until the setup dialog saves.
                QuickBookSettings.FieldsRow fieldsRow = quickBookSettingsObj.Fields.NewFieldsRow();
                quickBookSettingsObj.Fields.AddFieldsRow(fieldsRow);
                quickBookSettingsObj.WriteXml(settingsFilePath, System.Data.XmlWriteMode.IgnoreSchema);
            }

        }

        /// <summary>
        /// Builds a fresh dataset holding one row taken from the current fields and writes it over
        /// QuickBooks.xml, so after a save the file holds exactly one settings row. The folder is
        /// created again if it has gone missing since initialization.
        /// </summary>
        private void SaveSettings()
        {
            QuickBookSettings quickBookSettingsObj = new QuickBookSettings();
            if (!Directory.Exists(pluginSettingsFolderPath))
            {
                Directory.CreateDirectory(pluginSettingsFolderPath);
            }

            string settingsFilePath = Path.Combine(pluginSettingsFolderPath, "QuickBooks.xml");

            try
            {
                // Every persisted setting is copied in here; a new setting needs a column here and
                // a matching read in InitializePlugin, or it will not survive a restart.
                QuickBookSettings.FieldsRow fieldsRow = quickBookSettingsObj.Fields.NewFieldsRow();
                fieldsRow.QuickBooksFilePath = quickBooksFilePath;
                fieldsRow.SearchType = (int) _searchType;
                fieldsRow.PostBackTrackingNumber = _postBackTrackingNumber;
                fieldsRow.PostBackShippingDate = _postBackShippingDate ;
                fieldsRow.PostBackPostageAmount = _postBackPostageAmt;
                quickBookSettingsObj.Fields.AddFieldsRow(fieldsRow);
                quickBookSettingsObj.WriteXml(settingsFilePath, XmlWriteMode.IgnoreSchema);
            }
            catch (Exception ex)
            {
                // Write failures surface as a plain Exception with the original message and inner
                // exception.
                throw new Exception(ex.Message, ex.InnerException);
            }
        }

        /// <summary>
        /// Dispatches on _searchType: SalesReceipt reads a sales receipt, SalesRecord reads a sales
        /// order, and every other value reads an invoice. The chosen reader's result is returned
        /// unchanged, and its exceptions reach the caller.
        /// </summary>
        public PluginShipmentData GetShipmentData(PluginShipmentData pluginshipmentdata)
        {
            // Order is for Shopping cart
            // Transaction is for accounting software
            PluginShipmentData shipData = new PluginShipmentData();
            if (_searchType == SearchType.SalesReceipt)
            {
                shipData = GetShipmentDataBySalesReceipt(pluginshipmentdata);
            }
            else if (_searchType == SearchType.SalesRecord)
            {
                shipData = GetShipmentDataBySalesOrder(pluginshipmentdata);
            }
            else
            {
                shipData = GetShipmentDataByInvoice(pluginshipmentdata);
            }
            return shipData;
        }

        /// <summary>
        /// Looks up one invoice by using the reference id as its RefNumber, then fills a new result
        /// with the customer's e-mail and an address. Every COM object along the way is checked,
        /// and a missing one raises an exception with its own message. Status ends as 0 when an
        /// address was copied. It is 2 when nothing matched, when the invoice had no address, or
        /// when the host returned status 500. Any other nonzero host status gives 3 with the host's
        /// message.
        /// </summary>
        public PluginShipmentData GetShipmentDataByInvoice(PluginShipmentData pluginshipmentdata)
        {
            // Order is for Shopping cart
            // Transaction is for accounting software

            PluginShipmentData result = new PluginShipmentData();

            QBSessionManager sessionManager = new QBSessionManager();
            if (sessionManager == null)
            {
                throw new Exception("Failed to get a QBSessionManager.");
            }

            /* Turn off windows error reporting */
            windowsErrorMode = SetErrorMode(1);

            try
            {
                // The connection must be opened before the session begins; the finally block
                // undoes both in reverse order.
                sessionManager.OpenConnection("Quatalix Professional", "Quatalix Professional");
                sessionManager.BeginSession(string.Empty, ENOpenMode.omDontCare);
                string companyFile = sessionManager.GetCurrentCompanyFileName();
                if (companyFile == null)
                {
                    throw new Exception("Failed to get the current company file name.");
                }

                // The request set is created at the version picked by getLatestMsgSetRequest,
                // which sends its own host query over this session first.
                IMsgSetRequest requestSet = getLatestMsgSetRequest(sessionManager);
                if (requestSet == null)
                {
                    throw new Exception("Failed to get a IMsgSetRequest.");
                }

                if (requestSet.Attributes == null)
                {
                    throw new Exception("requestSet.Attributes is null.");
                }

                // With roeStop, the host stops processing the set at the first failing request.
                requestSet.Attributes.OnError = ENRqOnError.roeStop;

                IInvoiceQuery InvoiceQueryRq = requestSet.AppendInvoiceQueryRq();
                if (InvoiceQueryRq == null)
                {
                    throw new Exception("Failed to get an IInvoiceQuery.");
                }

                if (InvoiceQueryRq.IncludeLineItems == null)
                {
                    throw new Exception("CustQ.IncludeLineItems is null.");
                }

                InvoiceQueryRq.IncludeLineItems.SetValue(true);

                if (InvoiceQueryRq.ORInvoiceQuery == null)
                {
                    throw new Exception("CustQ.ORInvoiceQuery is null.");
                }

                if (InvoiceQueryRq.ORInvoiceQuery.RefNumberList == null)
                {
                    throw new Exception("CustQ.ORInvoiceQuery.RefNumberList is null.");
                }

                // The filter matches on reference number, so several invoices can come back; only
                // the first returned is used below.
                InvoiceQueryRq.ORInvoiceQuery.RefNumberList.Add(pluginshipmentdata.ReferenceId);

                IMsgSetResponse responseSet = sessionManager.DoRequests(requestSet);
                if (responseSet == null)
                {
                    throw new Exception("Failed to get a IMsgSetResponse.");
                }

                if (responseSet.ResponseList == null)
                {
                    throw new Exception("responseSet.ResponseList is null.");
                }

                // Only one request was sent, so the first response holds its result.
                IResponse response = responseSet.ResponseList.GetAt(0);
                if (response == null)
                {
                    throw new Exception("Failed to get a IResponse from the IMsgSetResponse.");
                }
                if (response.StatusMessage == null)
                {
                    throw new Exception("response.StatusMessage is null.");
                }
                if (response.StatusSeverity == null)
                {
                    throw new Exception("response.StatusSeverity is null.");
                }
                Int32 statusCode = response.StatusCode;
                String statusMessage = response.StatusMessage;
                String statusSeverity = response.StatusSeverity;

                // A status of 0 means the query itself succeeded; the list can still be empty.
                if (response.StatusCode == 0)
                {
                    IInvoiceRetList invoiceRetList = response.Detail as IInvoiceRetList;
                    if (invoiceRetList == null)
                    {
                        throw new Exception("Failed to get an IInvoiceRetList.");
                    }

                    // A successful query with no invoices is reported as Status 2, the same as a
                    // missing address.
                    if (invoiceRetList.Count > 0)
                    {
                        IInvoiceRet invoiceRet = invoiceRetList.GetAt(0);
                        if (invoiceRet == null)
                        {
                            throw new Exception("Failed to get an IInvoiceRet from the IInvoiceRetList.");
                        }

                        if (invoiceRet.TxnID == null)
                        {
                            throw new Exception("invoiceRet.TxnID is null.");
                        }

                        if (invoiceRet.EditSequence == null)
                        {
                            throw new Exception("invoiceRet.EditSequence is null.");
                        }

                        StringBuilder s = new StringBuilder(500);
                        string txnID = invoiceRet.TxnID.GetValue();
                        string editSequence = invoiceRet.EditSequence.GetValue();


                        if (invoiceRet.CustomerRef == null || invoiceRet.CustomerRef.ListID == null)
                        {
                            throw new Exception("invoiceRet.CustomerRef is null.");
                        }

                        // The invoice only references its customer, so a second round trip queries
                        // the customer list by ListID to get the e-mail.
                        string customerListID = invoiceRet.CustomerRef.ListID.GetValue();


                        // A new request set is built rather than reusing requestSet, which still
                        // holds the invoice query. This also costs another host query inside
                        // getLatestMsgSetRequest.
                        IMsgSetRequest getCustomerRequestMsg = getLatestMsgSetRequest(sessionManager);
                        if (getCustomerRequestMsg == null)
                        {
                            throw new Exception("Failed to get an IMsgSetRequest while fetching the email address.");
                        }

                        ICustomerQuery customerQueryRq = getCustomerRequestMsg.AppendCustomerQueryRq();
                        if (customerQueryRq == null)
                        {
                            throw new Exception("Failed to get an ICustomerQuery while fetching the email address.");
                        }

                        if (customerQueryRq.ORCustomerListQuery == null || customerQueryRq.ORCustomerListQuery.ListIDList == null)
                        {
                            throw new Exception("customerQueryRq.ORCustomerListQuery is null.");
                        }

                        customerQueryRq.ORCustomerListQuery.ListIDList.Add(customerListID);
                        IMsgSetResponse queryResponse = sessionManager.DoRequests(getCustomerRequestMsg);
                        if (queryResponse == null)
                        {
                            throw new Exception("Failed to get an IMsgSetResponse while fetching the email address.");
                        }

                        if (queryResponse.ResponseList == null)
                        {
                            throw new Exception("responseMsgSet.ResponseList is null.");
                        }

                        IResponse queryResponseObj = queryResponse.ResponseList.GetAt(0);
                        if (queryResponseObj == null || queryResponseObj.Detail == null)
                        {
                            throw new Exception("Failed to get an IResponse while fetching the email address.");
                        }

                        // A customer without an e-mail leaves ToEmail unset instead of failing the
                        // lookup.
                        ICustomerRetList custRetList = (ICustomerRetList)queryResponseObj.Detail;
                        if (custRetList != null && custRetList.Count > 0)
                        {
                            ICustomerRet custRet = custRetList.GetAt(0);
                            if (custRet.Email != null)
                            {
                                result.ToEmail = custRet.Email.GetValue();
                            }
                        }

                        // The ship-to address is preferred. The bill-to address is used only when
                        // the invoice has no ship address at all; the two are never merged field
                        // by field.
                        if (invoiceRet.ShipAddress != null)
                        {
                            result.Status = 0;

                            // Each address line, city, state, postal code and country is copied
                            // only if present, so absent parts keep PluginShipmentData's defaults.
                            if (invoiceRet.ShipAddress.Addr1 != null)
                            {
                                result.ToAddress1 = invoiceRet.ShipAddress.Addr1.GetValue();
                            }
                            if (invoiceRet.ShipAddress.Addr2 != null)
                            {
                                result.ToAddress2 = invoiceRet.ShipAddress.Addr2.GetValue();
                            }
                            if (invoiceRet.ShipAddress.Addr3 != null)
                            {
                                result.ToAddress3 = invoiceRet.ShipAddress.Addr3.GetValue();
                            }
                            if (invoiceRet.ShipAddress.Addr4 != null)
                            {
                                result.ToAddress4 = invoiceRet.ShipAddress.Addr4.GetValue();
                            }
                            if (invoiceRet.ShipAddress.City != null)
                            {
                                result.ToCity = invoiceRet.ShipAddress.City.GetValue();
                            }
                            if (invoiceRet.ShipAddress.State != null)
                            {
                                result.ToState = invoiceRet.ShipAddress.State.GetValue();
                            }
                            if (invoiceRet.ShipAddress.PostalCode != null)
                            {
                                result.ToPostalCode = invoiceRet.ShipAddress.PostalCode.GetValue();
                            }
                            if (invoiceRet.ShipAddress.Country != null)
                            {
                                result.ToCountry = invoiceRet.ShipAddress.Country.GetValue();
                            }
                        }
                        else if (invoiceRet.BillAddress != null)
                        {
                            result.Status = 0;

                            if (invoiceRet.BillAddress.Addr1 != null)
                            {
                                result.ToAddress1 = invoiceRet.BillAddress.Addr1.GetValue();
                            }
                            if (invoiceRet.BillAddress.Addr2 != null)
                            {
                                result.ToAddress2 = invoiceRet.BillAddress.Addr2.GetValue();
                            }
                            if (invoiceRet.BillAddress.Addr3 != null)
                            {
                                result.ToAddress3 = invoiceRet.BillAddress.Addr3.GetValue();
                            }
                            if (invoiceRet.BillAddress.Addr4 != null)
                            {
                                result.ToAddress4 = invoiceRet.BillAddress.Addr4.GetValue();
                            }
                            if (invoiceRet.BillAddress.City != null)
                            {
                                result.ToCity = invoiceRet.BillAddress.City.GetValue();
                            }
                            if (invoiceRet.BillAddress.State != null)
                            {
                                result.ToState = invoiceRet.BillAddress.State.GetValue();
                            }
                            if (invoiceRet.BillAddress.PostalCode != null)
                            {
                                result.ToPostalCode = invoiceRet.BillAddress.PostalCode.GetValue();
                            }
                            if (invoiceRet.BillAddress.Country != null)
                            {
                                result.ToCountry = invoiceRet.BillAddress.Country.GetValue();
                            }
                        }
                        else
                        {
                            // Neither a ship nor a bill address is present, so there is nothing to
                            // ship to and the result is marked 2.
                            result.Status = 2;
                        }
                    }
                    else
                    {
                        result.Status = 2;
                    }
                }
                else if (response.StatusCode == 500)
                {
                    // A 500 status is reported as Status 2, like an empty match, but keeps the
                    // host's message.
                    result.Status = 2;
                    result.ErrorMessage = response.StatusMessage;
                }
                else
                {
                    // Any other nonzero host status is reported as Status 3, carrying the host's
                    // message.
                    result.Status = 3;
                    result.ErrorMessage = response.StatusMessage;
                }

            }
            catch (Exception ex)
            {
                //Added to handle exception and give a valid error message
                if (ex.Message.IndexOf("Could not start QuickBooks.") >= 0 || 
                    ex.Message.IndexOf("If the QuickBooks company data file is not open") >= 0)
                {
                    // A QuickBooks that is not running, or has no company open, is recognized by
                    // case-sensitive substrings of the COM error message. The message is then
                    // replaced with one instruction for the user, so a change in the library's
                    // wording would let the raw message through.
                    throw new Exception("Please start QuickBooks and open your company file.");
                }
                // Every other exception is rethrown with its original stack trace.
                throw;
            }
            finally
            {
                // Runs on success and failure alike: the session ends before the connection
                // closes, and then the saved error mode is put back.
                if (sessionManager != null)
                {
                    sessionManager.EndSession();
                    sessionManager.CloseConnection();
                }
                /* reset windowsErrorMode */
                SetErrorMode(windowsErrorMode);

            }
            // Reached only when no exception escaped, so failed lookups are not recorded through
            // this event.
            Form1.tbClass.EventTrack(null, "QuickBooks Fetch by Invoice", null, false);
            return result;

        }

        /// <summary>
        /// Follows the same flow and the same Status mapping as the invoice reader, applied to
        /// sales receipts. No intermediate object is null-checked here, so a missing piece surfaces
        /// as a runtime exception that is rethrown.
        /// </summary>
        public PluginShipmentData GetShipmentDataBySalesReceipt(PluginShipmentData pluginshipmentdata)
        {
            // Order is for Shopping cart
            // Transaction is for accounting software

            PluginShipmentData result = new PluginShipmentData();

            QBSessionManager sessionManager = new QBSessionManager();

            // The returned previous mode is kept in the shared field until the finally block
            // restores it.
            windowsErrorMode = SetErrorMode(1);

            try
            {
                // Uses the same application id and name as the other calls; the session is ended
                // and the connection closed in the finally block.
                sessionManager.OpenConnection("Quatalix Professional", "Quatalix Professional");
                sessionManager.BeginSession(string.Empty, ENOpenMode.omDontCare);
                string companyFile = sessionManager.GetCurrentCompanyFileName();

                IMsgSetRequest requestSet = getLatestMsgSetRequest(sessionManager);

                requestSet.Attributes.OnError = ENRqOnError.roeStop;

                // Sales receipts are filtered through ORTxnQuery, unlike invoices, which use
                // ORInvoiceQuery.
                ISalesReceiptQuery SalesReceiptQueryRq = requestSet.AppendSalesReceiptQueryRq();
                SalesReceiptQueryRq.IncludeLineItems.SetValue(true);

                SalesReceiptQueryRq.ORTxnQuery.RefNumberList.Add(pluginshipmentdata.ReferenceId);

                IMsgSetResponse responseSet = sessionManager.DoRequests(requestSet);

                IResponse response = responseSet.ResponseList.GetAt(0);
                Int32 statusCode = response.StatusCode;
                String statusMessage = response.StatusMessage;
                String statusSeverity = response.StatusSeverity;

                if (response.StatusCode == 0)
                {
                    // The "as" cast yields null if the detail is not a sales receipt list.
                    ISalesReceiptRetList SalesReceiptRetList = response.Detail as ISalesReceiptRetList;

                    // With status 0 and no matching receipts, the result is Status 2.
                    if (SalesReceiptRetList.Count > 0)
                    {
                        ISalesReceiptRet SalesReceiptRet = SalesReceiptRetList.GetAt(0);

                        StringBuilder s = new StringBuilder(500);
                        string txnID = SalesReceiptRet.TxnID.GetValue();
                        string editSequence = SalesReceiptRet.EditSequence.GetValue();

                        // The receipt only carries a customer ListID, so the e-mail needs the
                        // customer query that follows.
                        string customerListID = SalesReceiptRet.CustomerRef.ListID.GetValue();


                        // A separate request set is built for the customer lookup, again running a
                        // host version query first.
                        IMsgSetRequest getCustomerRequestMsg = getLatestMsgSetRequest(sessionManager);
                        ICustomerQuery customerQueryRq = getCustomerRequestMsg.AppendCustomerQueryRq();
                        customerQueryRq.ORCustomerListQuery.ListIDList.Add(customerListID);
                        IMsgSetResponse queryResponse = sessionManager.DoRequests(getCustomerRequestMsg);
                        IResponse queryResponseObj = queryResponse.ResponseList.GetAt(0);
                        ICustomerRetList custRetList = (ICustomerRetList)queryResponseObj.Detail;

                        if (custRetList != null && custRetList.Count > 0)
                        {
                            ICustomerRet custRet = custRetList.GetAt(0);
                            if (custRet.Email != null)
                            {
                                result.ToEmail = custRet.Email.GetValue();
                            }
                        }

                        // As with invoices, the ship address wins and the bill address is used
                        // only when no ship address exists.
                        if (SalesReceiptRet.ShipAddress != null)
                        {
                            result.Status = 0;

                            if (SalesReceiptRet.ShipAddress.Addr1 != null)
                            {
                                result.ToAddress1 = SalesReceiptRet.ShipAddress.Addr1.GetValue();
                            }
                            if (SalesReceiptRet.ShipAddress.Addr2 != null)
                            {
                                result.ToAddress2 = SalesReceiptRet.ShipAddress.Addr2.GetValue();
                            }
                            if (SalesReceiptRet.ShipAddress.Addr3 != null)
                            {
                                result.ToAddress3 = SalesReceiptRet.ShipAddress.Addr3.GetValue();
                            }
                            if (SalesReceiptRet.ShipAddress.Addr4 != null)
                            {
                                result.ToAddress4 = SalesReceiptRet.ShipAddress.Addr4.GetValue();
                            }
                            if (SalesReceiptRet.ShipAddress.City != null)
                            {
                                result.ToCity = SalesReceiptRet.ShipAddress.City.GetValue();
                            }
                            if (SalesReceiptRet.ShipAddress.State != null)
                            {
                                result.ToState = SalesReceiptRet.ShipAddress.State.GetValue();
                            }
                            if (SalesReceiptRet.ShipAddress.PostalCode != null)
                            {
                                result.ToPostalCode = SalesReceiptRet.ShipAddress.PostalCode.GetValue();
                            }
                            if (SalesReceiptRet.ShipAddress.Country != null)
                            {
                                result.ToCountry = SalesReceiptRet.ShipAddress.Country.GetValue();
                            }
                        }
                        else if (SalesReceiptRet.BillAddress != null)
                        {
                            result.Status = 0;

                            if (SalesReceiptRet.BillAddress.Addr1 != null)
                            {
                                result.ToAddress1 = SalesReceiptRet.BillAddress.Addr1.GetValue();
                            }
                            if (SalesReceiptRet.BillAddress.Addr2 != null)
                            {
                                result.ToAddress2 = SalesReceiptRet.BillAddress.Addr2.GetValue();
                            }
                            if (SalesReceiptRet.BillAddress.Addr3 != null)
                            {
                                result.ToAddress3 = SalesReceiptRet.BillAddress.Addr3.GetValue();
                            }
                            if (SalesReceiptRet.BillAddress.Addr4 != null)
                            {
                                result.ToAddress4 = SalesReceiptRet.BillAddress.Addr4.GetValue();
                            }
                            if (SalesReceiptRet.BillAddress.City != null)
                            {
                                result.ToCity = SalesReceiptRet.BillAddress.City.GetValue();
                            }
                            if (SalesReceiptRet.BillAddress.State != null)
                            {
                                result.ToState = SalesReceiptRet.BillAddress.State.GetValue();
                            }
                            if (SalesReceiptRet.BillAddress.PostalCode != null)
                            {
                                result.ToPostalCode = SalesReceiptRet.BillAddress.PostalCode.GetValue();
                            }
                            if (SalesReceiptRet.BillAddress.Country != null)
                            {
                                result.ToCountry = SalesReceiptRet.BillAddress.Country.GetValue();
                            }
                        }
                        else
                        {
                            result.Status = 2;
                        }
                    }
                    else
                    {
                        result.Status = 2;
                    }
                }
                else if (response.StatusCode == 500)
                {
                    // Host status 500 gives Status 2 and keeps the host's message.
                    result.Status = 2;
                    result.ErrorMessage = response.StatusMessage;
                }
                else
                {
                    // Any other nonzero status gives Status 3 with the host's message.
                    result.Status = 3;
                    result.ErrorMessage = response.StatusMessage;
                }

            }
            catch (Exception ex)
            {
                //Added to handle exception and give a valid error message
                if (ex.Message.IndexOf("Could not start QuickBooks.") >= 0 ||
                    ex.Message.IndexOf("If the QuickBooks company data file is not open") >= 0)
                {
                    // The same substring test as the invoice reader turns the "QuickBooks not
                    // running" errors into one user instruction.
                    throw new Exception("Please start QuickBooks and open your company file.");
                }
                throw;
            }
            finally
            {

                // Unlike the invoice reader, the session is ended without a null test, since the
                // manager is always constructed before the try block.
                sessionManager.EndSession();
                sessionManager.CloseConnection();

                /* reset windowsErrorMode */
                SetErrorMode(windowsErrorMode);

            }
            // Records the sales receipt lookup only after a run that threw nothing.
            Form1.tbClass.EventTrack(null, "QuickBooks Fetch by Sales Receipt", null, false);
            return result;

        }


        /// <summary>
        /// Same flow as the sales receipt reader, applied to sales orders. Their reference number
        /// filter sits under ORTxnNoAccountQuery, and the result list is cast to
        /// ISalesOrderRetList.
        /// </summary>
        public PluginShipmentData GetShipmentDataBySalesOrder(PluginShipmentData pluginshipmentdata)
        {
            // Order is for Shopping cart
            // Transaction is for accounting software
            PluginShipmentData result = new PluginShipmentData();

            QBSessionManager sessionManager = new QBSessionManager();
            // Saves the process error mode in the shared field before switching to mode 1.
            windowsErrorMode = SetErrorMode(1);

            try
            {
                sessionManager.OpenConnection("Quatalix Professional", "Quatalix Professional");
                sessionManager.BeginSession(string.Empty, ENOpenMode.omDontCare);
                string companyFile = sessionManager.GetCurrentCompanyFileName();

                IMsgSetRequest requestSet = getLatestMsgSetRequest(sessionManager);
                requestSet.Attributes.OnError = ENRqOnError.roeStop;

                ISalesOrderQuery SalesOrderQueryRq = requestSet.AppendSalesOrderQueryRq();
                SalesOrderQueryRq.IncludeLineItems.SetValue(true);
                // Sales orders are filtered through ORTxnNoAccountQuery rather than ORTxnQuery.
                SalesOrderQueryRq.ORTxnNoAccountQuery.RefNumberList.Add(pluginshipmentdata.ReferenceId);

                IMsgSetResponse responseSet = sessionManager.DoRequests(requestSet);
                IResponse response = responseSet.ResponseList.GetAt(0);
                Int32 statusCode = response.StatusCode;
                String statusMessage = response.StatusMessage;
                String statusSeverity = response.StatusSeverity;

                if (response.StatusCode == 0)
                {
                    ISalesOrderRetList SalesOrderRetList = response.Detail as ISalesOrderRetList;

                    // A successful query with no sales orders is reported as Status 2.
                    if (SalesOrderRetList.Count > 0)
                    {
                        ISalesOrderRet SalesOrderRet = SalesOrderRetList.GetAt(0);

                        StringBuilder s = new StringBuilder(500);
                        string txnID = SalesOrderRet.TxnID.GetValue();
                        string editSequence = SalesOrderRet.EditSequence.GetValue();

                        string customerListID = SalesOrderRet.CustomerRef.ListID.GetValue();

                        // A second request set fetches the customer by the ListID taken from the
                        // sales order.
                        IMsgSetRequest getCustomerRequestMsg = getLatestMsgSetRequest(sessionManager);
                        ICustomerQuery customerQueryRq = getCustomerRequestMsg.AppendCustomerQueryRq();
                        customerQueryRq.ORCustomerListQuery.ListIDList.Add(customerListID);
                        IMsgSetResponse queryResponse = sessionManager.DoRequests(getCustomerRequestMsg);
                        IResponse queryResponseObj = queryResponse.ResponseList.GetAt(0);
                        ICustomerRetList custRetList = (ICustomerRetList)queryResponseObj.Detail;

                        if (custRetList != null && custRetList.Count > 0)
                        {
                            ICustomerRet custRet = custRetList.GetAt(0);
                            if (custRet.Email != null)
                            {
                                result.ToEmail = custRet.Email.GetValue();
                            }
                        }

                        // Copies the ship address when present, otherwise the bill address; each
                        // part is copied only if present.
                        if (SalesOrderRet.ShipAddress != null)
                        {
                            result.Status = 0;

                            if (SalesOrderRet.ShipAddress.Addr1 != null)
                            {
                                result.ToAddress1 = SalesOrderRet.ShipAddress.Addr1.GetValue();
                            }
                            if (SalesOrderRet.ShipAddress.Addr2 != null)
                            {
                                result.ToAddress2 = SalesOrderRet.ShipAddress.Addr2.GetValue();
                            }
                            if (SalesOrderRet.ShipAddress.Addr3 != null)
                            {
                                result.ToAddress3 = SalesOrderRet.ShipAddress.Addr3.GetValue();
                            }
                            if (SalesOrderRet.ShipAddress.Addr4 != null)
                            {
                                result.ToAddress4 = SalesOrderRet.ShipAddress.Addr4.GetValue();
                            }
                            if (SalesOrderRet.ShipAddress.City != null)
                            {
                                result.ToCity = SalesOrderRet.ShipAddress.City.GetValue();
                            }
                            if (SalesOrderRet.ShipAddress.State != null)
                            {
                                result.ToState = SalesOrderRet.ShipAddress.State.GetValue();
                            }
                            if (SalesOrderRet.ShipAddress.PostalCode != null)
                            {
                                result.ToPostalCode = SalesOrderRet.ShipAddress.PostalCode.GetValue();
                            }
                            if (SalesOrderRet.ShipAddress.Country != null)
                            {
                                result.ToCountry = SalesOrderRet.ShipAddress.Country.GetValue();
                            }
                        }
                        else if (SalesOrderRet.BillAddress != null)
                        {
                            result.Status = 0;

                            if (SalesOrderRet.BillAddress.Addr1 != null)
                            {
                                result.ToAddress1 = SalesOrderRet.BillAddress.Addr1.GetValue();
                            }
                            if (SalesOrderRet.BillAddress.Addr2 != null)
                            {
                                result.ToAddress2 = SalesOrderRet.BillAddress.Addr2.GetValue();
                            }
                            if (SalesOrderRet.BillAddress.Addr3 != null)
                            {
                                result.ToAddress3 = SalesOrderRet.BillAddress.Addr3.GetValue();
                            }
                            if (SalesOrderRet.BillAddress.Addr4 != null)
                            {
                                result.ToAddress4 = SalesOrderRet.BillAddress.Addr4.GetValue();
                            }
                            if (SalesOrderRet.BillAddress.City != null)
                            {
                                result.ToCity = SalesOrderRet.BillAddress.City.GetValue();
                            }
                            if (SalesOrderRet.BillAddress.State != null)
                            {
                                result.ToState = SalesOrderRet.BillAddress.State.GetValue();
                            }
                            if (SalesOrderRet.BillAddress.PostalCode != null)
                            {
                                result.ToPostalCode = SalesOrderRet.BillAddress.PostalCode.GetValue();
                            }
                            if (SalesOrderRet.BillAddress.Country != null)
                            {
                                result.ToCountry = SalesOrderRet.BillAddress.Country.GetValue();
                            }
                        }
                        else
                        {
                            result.Status = 2;
                        }

                    }
                    else
                    {
                        result.Status = 2;
                    }
                }
                else if (response.StatusCode == 500)
                {
                    // Host status 500 is mapped to Status 2 with the host's message.
                    result.Status = 2;
                    result.ErrorMessage = response.StatusMessage;
                }
                else
                {
                    // Other nonzero host statuses are mapped to Status 3.
                    result.Status = 3;
                    result.ErrorMessage = response.StatusMessage;
                }

            }
            catch (Exception ex)
            {
                //Added to handle exception and give a valid error message
                if (ex.Message.IndexOf("Could not start QuickBooks.") >= 0 ||
                    ex.Message.IndexOf("If the QuickBooks company data file is not open") >= 0)
                {
                    // Known "QuickBooks not running" messages become a single instruction; any
                    // other error is rethrown as is.
                    throw new Exception("Please start QuickBooks and open your company file.");
                }
                throw;
            }
            finally
            {

                // Ends the session and closes the connection even when the lookup failed.
                sessionManager.EndSession();
                sessionManager.CloseConnection();

                /* reset windowsErrorMode */
                SetErrorMode(windowsErrorMode);

            }
            // Logs the sales order lookup; skipped when an exception escaped.
            Form1.tbClass.EventTrack(null, "QuickBooks Fetch by Sales Order", null, false);
            return result;

        }

        public List<PluginShipmentData> GetBatchShipmentData()
        {
            return new List<PluginShipmentData>();
        }

        /// <summary>
        /// Dispatches on _searchType with the same mapping as GetShipmentData. Each writer catches
        /// exceptions raised inside its try block and reports them as Status 3 with the message.
        /// </summary>
        public PluginShipmentData SetShipmentData(PluginShipmentData pluginshipmentdata)
        {
            PluginShipmentData shipData = new PluginShipmentData();
            if (_searchType == SearchType.SalesReceipt)
            {
                shipData = SetSalesReceiptShipmentData(pluginshipmentdata);
            }
            else if (_searchType == SearchType.SalesRecord)
            {
                shipData = SetSalesOrderShipmentData(pluginshipmentdata);
            }
            else
            {
                shipData = SetInvoiceShipmentData(pluginshipmentdata);
            }
            return shipData;
        }

        /// <summary>
        /// Finds every invoice whose RefNumber equals the reference id and appends to each one new
        /// line carrying the shipment note, keeping existing lines. Any exception inside the try
        /// ends the loop and is reported as Status 3 with its message; this includes a rejected
        /// modify. A response without an invoice list gives Status 2.
        /// </summary>
        public PluginShipmentData SetInvoiceShipmentData(PluginShipmentData pluginshipmentdata)
        {
            // Order is for Shopping cart
            // Transaction is for accounting software

            PluginShipmentData result = new PluginShipmentData();

            QBSessionManager sessionManager = new QBSessionManager();
            windowsErrorMode = SetErrorMode(1);

            try
            {
                sessionManager.OpenConnection("Quatalix Professional", "Quatalix Professional");
                sessionManager.BeginSession("", ENOpenMode.omDontCare);

                IMsgSetRequest requestSet = getLatestMsgSetRequest(sessionManager);
                requestSet.Attributes.OnError = ENRqOnError.roeStop;

                IInvoiceQuery requestList = requestSet.AppendInvoiceQueryRq();
                requestList.ORInvoiceQuery.RefNumberList.Add(pluginshipmentdata.ReferenceId);
                requestList.IncludeLineItems.SetValue(true);

                IMsgSetResponse responseSet = sessionManager.DoRequests(requestSet);
                IResponse response = responseSet.ResponseList.GetAt(0);
                // A direct cast: a null detail becomes null and leads to Status 2, while a detail
                // of another type throws and is caught as Status 3.
                IInvoiceRetList invoiceRetList = (IInvoiceRetList)response.Detail;

                if (invoiceRetList != null)
                {
                    // One modify request is built and sent per matching invoice, one at a time.
                    for (int k = 0; k < invoiceRetList.Count; k++)
                    {
                        IInvoiceRet invoiceRet = invoiceRetList.GetAt(k);
                        string txnID = invoiceRet.TxnID.GetValue();
                        string editSequence = invoiceRet.EditSequence.GetValue();

                        if (invoiceRet.ORInvoiceLineRetList != null)
                        {
                            // The line ids are read before ClearRequests, so the modify can list
                            // them.
                            string[] txnLineIds = new string[invoiceRet.ORInvoiceLineRetList.Count];

                            for (int i = 0; i < invoiceRet.ORInvoiceLineRetList.Count; i++)
                            {
                                IORInvoiceLineRet lineRet = invoiceRet.ORInvoiceLineRetList.GetAt(i);
                                txnLineIds[i] = lineRet.InvoiceLineRet.TxnLineID.GetValue();
                            }

                            // Empties the reused set, so the DoRequests below sends only the
                            // modify request and not the earlier query again.
                            requestSet.ClearRequests();

                            IInvoiceMod mod = requestSet.AppendInvoiceModRq();
                            mod.TxnID.SetValue(txnID);
                            // The EditSequence just read is passed back. If the invoice changed in
                            // between, QuickBooks rejects the modify, and ThrowIfModifyRejected
                            // turns that into Status 3.
                            mod.EditSequence.SetValue(editSequence);

                            // In a qbXML modify that lists lines, existing lines left out are
                            // removed, so each current TxnLineID is echoed back unchanged.
                            for (int l = 0; l < invoiceRet.ORInvoiceLineRetList.Count; l++)
                            {
                                IORInvoiceLineMod existingLine = mod.ORInvoiceLineModList.Append();
                                existingLine.InvoiceLineMod.TxnLineID.SetValue(txnLineIds[l]);
                            }

                            IORInvoiceLineMod addNew = mod.ORInvoiceLineModList.Append();
                            // A TxnLineID of -1 asks QuickBooks to add a new line. Only its
                            // description is set below, so the line carries the note alone.
                            addNew.InvoiceLineMod.TxnLineID.SetValue("-1");

                            // Worked example: with all three flags on, the note is the fixed
                            // carrier text plus OrderDateTime, then a newline and "Tracking
                            // Number: " plus TrackingNumber, then a newline and "Postage: " plus
                            // Postage. With the date flag off, the text starts with a newline,
                            // which the Trim removes.
                            string trackingStr = string.Empty;

                            if (_postBackShippingDate)
                            {
                                trackingStr = "USPS Package sent " + pluginshipmentdata.OrderDateTime;
                            }


                            if (_postBackTrackingNumber)
                            {
                                trackingStr = trackingStr + System.Environment.NewLine + "Tracking Number: " + pluginshipmentdata.TrackingNumber;

                            }
                            if (_postBackPostageAmt)
                            {
                                trackingStr = trackingStr + System.Environment.NewLine + "Postage: " + pluginshipmentdata.Postage;
                            }

                            trackingStr = trackingStr.Trim();
                            // When every flag is off the note is empty: no modify is sent, yet the
                            // invoice still counts as Status 0.
                            if(trackingStr.Length > 0)
                            {
                                addNew.InvoiceLineMod.Desc.SetValue(trackingStr.Trim());
                                IMsgSetResponse updateResponse = sessionManager.DoRequests(requestSet);
                                ThrowIfModifyRejected(updateResponse);
                            }
                           
                            // Set for each processed invoice. An invoice whose line list is null
                            // leaves Status as it was.
                            result.Status = 0;
                        }
                    }
                }
                else
                {
                    // No invoice list in the response means nothing matched the reference id.
                    result.Status = 2;
                }
            }
            catch (Exception ex)
            {
                // Overwrites any 0 set for an invoice processed before the failure, so a partial
                // update across several invoices is reported as a failure.
                result.Status = 3;
                result.ErrorMessage = ex.Message;
            }
            finally
            {
                // Runs after both success and failure, ending the session before closing the
                // connection and then restoring the error mode.
                sessionManager.EndSession();
                sessionManager.CloseConnection();

                /* reset windowsErrorMode */
                SetErrorMode(windowsErrorMode);

            }

            return result;
        }

        /// <summary>
        /// Same post-back flow as the invoice writer, applied to sales receipts: all receipts with
        /// the reference number are modified, existing lines are echoed back, and one line with the
        /// note is added.
        /// </summary>
        public PluginShipmentData SetSalesReceiptShipmentData(PluginShipmentData pluginshipmentdata)
        {
            // Order is for Shopping cart
            // Transaction is for accounting software
            PluginShipmentData result = new PluginShipmentData();
            QBSessionManager sessionManager = new QBSessionManager();
            windowsErrorMode = SetErrorMode(1);

            try
            {
                sessionManager.OpenConnection("Quatalix Professional", "Quatalix Professional");
                sessionManager.BeginSession("", ENOpenMode.omDontCare);

                IMsgSetRequest requestSet = getLatestMsgSetRequest(sessionManager);
                requestSet.Attributes.OnError = ENRqOnError.roeStop;
                ISalesReceiptQuery requestList = requestSet.AppendSalesReceiptQueryRq();
                requestList.IncludeLineItems.SetValue(true);

                requestList.ORTxnQuery.RefNumberList.Add(pluginshipmentdata.ReferenceId);

                IMsgSetResponse responseSet = sessionManager.DoRequests(requestSet);
                IResponse response = responseSet.ResponseList.GetAt(0);
                // A null detail leads to Status 2; a detail of the wrong type throws and is
                // reported as Status 3.
                ISalesReceiptRetList SalesReceiptRetList = (ISalesReceiptRetList)response.Detail;

                if (SalesReceiptRetList != null)
                {
                    for (int k = 0; k < SalesReceiptRetList.Count; k++)
                    {
                        ISalesReceiptRet SalesReceiptRet = SalesReceiptRetList.GetAt(k);
                        string txnID = SalesReceiptRet.TxnID.GetValue();
                        string editSequence = SalesReceiptRet.EditSequence.GetValue();


                        if (SalesReceiptRet.ORSalesReceiptLineRetList != null)
                        {
                            // The existing line ids are collected first, since ClearRequests below
                            // discards the query that produced them.
                            string[] txnLineIds = new string[SalesReceiptRet.ORSalesReceiptLineRetList.Count];
                            for (int i = 0; i < SalesReceiptRet.ORSalesReceiptLineRetList.Count; i++)
                            {
                                IORSalesReceiptLineRet lineRet = SalesReceiptRet.ORSalesReceiptLineRetList.GetAt(i);
                                txnLineIds[i] = lineRet.SalesReceiptLineRet.TxnLineID.GetValue();
                            }

                            // Only the modify request remains in the set after this, so the query
                            // is not repeated.
                            requestSet.ClearRequests();
                            ISalesReceiptMod mod = requestSet.AppendSalesReceiptModRq();
                            mod.TxnID.SetValue(txnID);
                            // A stale EditSequence makes QuickBooks reject the modify, which
                            // ThrowIfModifyRejected reports.
                            mod.EditSequence.SetValue(editSequence);

                            // Each current line is listed by id so the modify keeps it.
                            for (int l = 0; l < SalesReceiptRet.ORSalesReceiptLineRetList.Count; l++)
                            {
                                IORSalesReceiptLineMod existingLine = mod.ORSalesReceiptLineModList.Append();
                                existingLine.SalesReceiptLineMod.TxnLineID.SetValue(txnLineIds[l]);
                            }

                            IORSalesReceiptLineMod addNew = mod.ORSalesReceiptLineModList.Append();
                            // A TxnLineID of -1 marks the appended line as new.
                            addNew.SalesReceiptLineMod.TxnLineID.SetValue("-1");


                            // The note is built the same way as for invoices, one part per enabled
                            // flag, separated by newlines.
                            string trackingStr = string.Empty;

                            if (_postBackShippingDate)
                            {
                                trackingStr = "USPS Package sent " + pluginshipmentdata.OrderDateTime;
                            }


                            if (_postBackTrackingNumber)
                            {
                                trackingStr = trackingStr + System.Environment.NewLine + "Tracking Number: " + pluginshipmentdata.TrackingNumber;
                            }
                            if (_postBackPostageAmt)
                            {
                                trackingStr = trackingStr + System.Environment.NewLine + "Postage: " + pluginshipmentdata.Postage;
                            }

                            trackingStr = trackingStr.Trim();
                            // An empty note skips the modify request but still yields Status 0.
                            if(trackingStr.Length > 0)
                            {
                                // The note was already trimmed above, so it is set as is.
                                addNew.SalesReceiptLineMod.Desc.SetValue(trackingStr);
                                IMsgSetResponse updateResponse = sessionManager.DoRequests(requestSet);
                                ThrowIfModifyRejected(updateResponse);
                            }

                            result.Status = 0;
                        }
                    }
                }
                else
                {
                    result.Status = 2;
                }
            }
            catch (Exception ex)
            {
                // Any failure, including a rejected modify, replaces an earlier 0 with 3 and keeps
                // the exception message.
                result.Status = 3;
                result.ErrorMessage = ex.Message;
            }
            finally
            {
                sessionManager.EndSession();
                sessionManager.CloseConnection();

                /* reset windowsErrorMode */
                SetErrorMode(windowsErrorMode);

            }

            return result;
        }

        /// <summary>
        /// Same post-back flow as the other writers, applied to sales orders filtered through
        /// ORTxnNoAccountQuery. Existing lines are echoed back by TxnLineID, and one new line holds
        /// the note.
        /// </summary>
        public PluginShipmentData SetSalesOrderShipmentData(PluginShipmentData pluginshipmentdata)
        {
            // Order is for Shopping cart
            // Transaction is for accounting software
            PluginShipmentData result = new PluginShipmentData();
            QBSessionManager sessionManager = new QBSessionManager();

            windowsErrorMode = SetErrorMode(1);

            try
            {
                sessionManager.OpenConnection("Quatalix Professional", "Quatalix Professional");
                sessionManager.BeginSession("", ENOpenMode.omDontCare);

                IMsgSetRequest requestSet = getLatestMsgSetRequest(sessionManager);
                requestSet.Attributes.OnError = ENRqOnError.roeStop;
                ISalesOrderQuery requestList = requestSet.AppendSalesOrderQueryRq();
                requestList.IncludeLineItems.SetValue(true);
                requestList.ORTxnNoAccountQuery.RefNumberList.Add(pluginshipmentdata.ReferenceId);

                IMsgSetResponse responseSet = sessionManager.DoRequests(requestSet);
                IResponse response = responseSet.ResponseList.GetAt(0);
                // A null detail means no sales order list and gives Status 2.
                ISalesOrderRetList SalesOrderRetList = (ISalesOrderRetList)response.Detail;

                if (SalesOrderRetList != null)
                {
                    for (int k = 0; k < SalesOrderRetList.Count; k++)
                    {
                        ISalesOrderRet SalesOrderRet = SalesOrderRetList.GetAt(k);
                        string txnID = SalesOrderRet.TxnID.GetValue();
                        string editSequence = SalesOrderRet.EditSequence.GetValue();


                        if (SalesOrderRet.ORSalesOrderLineRetList != null)
                        {
                            // Line ids are captured before ClearRequests, so the modify can name
                            // every existing line.
                            string[] txnLineIds = new string[SalesOrderRet.ORSalesOrderLineRetList.Count];
                            for (int i = 0; i < SalesOrderRet.ORSalesOrderLineRetList.Count; i++)
                            {
                                IORSalesOrderLineRet lineRet = SalesOrderRet.ORSalesOrderLineRetList.GetAt(i);
                                txnLineIds[i] = lineRet.SalesOrderLineRet.TxnLineID.GetValue();
                            }

                            // Clears the earlier query so only the sales order modify is sent.
                            requestSet.ClearRequests();
                            ISalesOrderMod mod = requestSet.AppendSalesOrderModRq();
                            mod.TxnID.SetValue(txnID);
                            mod.EditSequence.SetValue(editSequence);

                            for (int l = 0; l < SalesOrderRet.ORSalesOrderLineRetList.Count; l++)
                            {
                                IORSalesOrderLineMod existingLine = mod.ORSalesOrderLineModList.Append();
                                existingLine.SalesOrderLineMod.TxnLineID.SetValue(txnLineIds[l]);
                            }

                            IORSalesOrderLineMod addNew = mod.ORSalesOrderLineModList.Append();
                            // The -1 line id adds the note as a new line.
                            addNew.SalesOrderLineMod.TxnLineID.SetValue("-1");

                            string trackingStr = string.Empty;

                            if (_postBackShippingDate)
                            {
                                trackingStr = "USPS Package sent " + pluginshipmentdata.OrderDateTime;
                            }


                            if (_postBackTrackingNumber)
                            {
                                trackingStr = trackingStr + System.Environment.NewLine + "Tracking Number: " + pluginshipmentdata.TrackingNumber;
                            }
                            if (_postBackPostageAmt)
                            {
                                trackingStr = trackingStr + System.Environment.NewLine + "Postage: " + pluginshipmentdata.Postage;
                            }

                            trackingStr = trackingStr.Trim();
                            // With all flags off, nothing is sent but the order still counts as
                            // Status 0.
                            if(trackingStr.Length > 0)
                            {
                                addNew.SalesOrderLineMod.Desc.SetValue(trackingStr);
                                IMsgSetResponse updateResponse = sessionManager.DoRequests(requestSet);
                                ThrowIfModifyRejected(updateResponse);
                            }
                            result.Status = 0;
                        }
                    }
                }
                else
                {
                    result.Status = 2;
                }
            }
            catch (Exception ex)
            {
                // Catches any failure, including a rejected modify, and reports Status 3 with its
                // message.
                result.Status = 3;
                result.ErrorMessage = ex.Message;
            }
            finally
            {
                sessionManager.EndSession();
                sessionManager.CloseConnection();

                /* reset windowsErrorMode */
                SetErrorMode(windowsErrorMode);

            }
            return result;
        }


        private double
            QBFCLatestVersion(QBSessionManager SessionManager)
        {
            //The QBFCLatestVersion method gets latest QBFC version installed on this machine

            IMsgSetRequest requestSet = SessionManager.CreateMsgSetRequest("US", 1, 0);
            requestSet.AppendHostQueryRq();

            IMsgSetResponse responseSet = SessionManager.DoRequests(requestSet);

            IResponse response = responseSet.ResponseList.GetAt(0);
            IHostRet hostRet = response.Detail as IHostRet;
            IBSTRList bstList;
            bstList = hostRet.SupportedQBXMLVersionList;

            //Retrieve last version in the SupportedQBXMLVersionList's BSTR List
            int i;
            double maxVersion;
            double newMaxVersion = 0.0;
            string maxVersionStr = null;

            // A linear scan that does not depend on list order; an empty list leaves the result at
            // 0.0.
            for (i = 0; i <= (bstList.Count - 1); i++)
            {
                maxVersionStr = bstList.GetAt(i);
                maxVersion = Convert.ToDouble(maxVersionStr);
                if (maxVersion > newMaxVersion)
                {
                    newMaxVersion = maxVersion;
                }
            }
            return newMaxVersion;
        }

        //Create a request message set with the latest QuickBooks(R) Enterprise Solutions version, if the latest version is QB2002, it will create a request one minor version lower set. such as QB2002r1(major version 2, minor version 1)
        public IMsgSetRequest getLatestMsgSetRequest(QBSessionManager sessionManager)
        {
            // Each call costs a full host query round trip before the real request set is created;
            // every read or write makes one or two such calls.
            double newMaxVersion = QBFCLatestVersion(sessionManager);

            //Using the latest available qbXML Version defined by the QuickBooks version installed on the client computer

            short qbXMLMajorVer = 0;
            short qbXMLMinorVer = 0;
            // Steps the highest supported version down to fixed levels, capped at 6.0. For
            // example, 13.0 gives 6.0, 5.5 gives 5.0, 2.1 gives 2.0 and 1.1 stays 1.1. Anything
            // below 1.1 gives 1.0, so request sets are never created above 6.0.
            if (newMaxVersion >= 6.0)
            {
                qbXMLMajorVer = 6;
                qbXMLMinorVer = 0;
            }
            else if (newMaxVersion >= 5.0)
            {
                qbXMLMajorVer = 5;
                qbXMLMinorVer = 0;
            }
            else if (newMaxVersion >= 4.0)
            {
                qbXMLMajorVer = 4;
                qbXMLMinorVer = 0;
            }
            else if (newMaxVersion >= 3.0)
            {
                qbXMLMajorVer = 3;
                qbXMLMinorVer = 0;
            }
            else if (newMaxVersion >= 2.0)
            {
                qbXMLMajorVer = 2;
                qbXMLMinorVer = 0;
            }
            else if (newMaxVersion >= 1.1)
            {
                qbXMLMajorVer = 1;
                qbXMLMinorVer = 1;
            }
            else
            {
                qbXMLMajorVer = 1;
                qbXMLMinorVer = 0;
                // A modal message box blocks the calling thread until it is dismissed, then
                // version 1.0 is used. This also happens when the host reports no versions at all,
                // since the scan then returns 0.0.
                MessageBox.Show("It seems that you are running QuickBooks 2002 Release 1. We strongly recommend that you use QuickBooks' online update feature to obtain the latest fixes and enhancements");
            }
            // "US" selects the US edition of qbXML.
            return sessionManager.CreateMsgSetRequest("US", qbXMLMajorVer, qbXMLMinorVer);
        }

        /// <summary>
        /// OnError is roeStop, so a modify the host rejects raises no exception; the response
        /// status is checked here and the error thrown, which the caller reports as Status 3.
        /// </summary>
        private static void ThrowIfModifyRejected(IMsgSetResponse updateResponse)
        {
            // Each modify set holds exactly one request, so only the first response is examined.
            IResponse updateResult = updateResponse.ResponseList.GetAt(0);
            // Only a severity equal to "Error" throws; any other severity is treated as success.
            if (updateResult.StatusSeverity == "Error")
            {
                throw new Exception(updateResult.StatusMessage);
            }
        }

    }
}
