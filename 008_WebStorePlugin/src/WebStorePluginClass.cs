/*
 * Connects the host shipping program to a remote web store service over SOAP. It lets the user
 * pick a store, downloads recent orders as shipment records, and posts tracking numbers back; it
 * can also query, revert or delete those postbacks. The host sets credentials, service URLs and an
 * optional proxy through properties, then calls InitializePlugin to build the mail class table
 * that GetBatchShipmentData attaches to each record. Each service method builds a fresh
 * WebStoreService client from ServiceUrls and WebProxy and fills a request with the account number
 * and password. It turns a SoapException into a plain Exception whose message is taken from the
 * detail. The store chosen in ShowSetupDialog is kept as DataConnectionName and DataConnectionID,
 * which GetBatchShipmentData uses to select and label orders.
 */
namespace WebStorePlugin
{
    using TalleRel.Common;
    using TalleRel.Plugins.Interfaces;
    using System;
    using System.Collections.Generic;
    using System.Net;
    using System.Web.Services.Protocols;
    using System.Windows.Forms;
    using System.Xml;
    using WebStorePlugin.WebStoreService;

    /// <summary>
    /// Implements the host's plugin contract. Each instance holds per-connection state (chosen
    /// store, credentials, proxy, mail class table) that the host fills in through the public
    /// properties before calling any service method.
    /// </summary>
    public class WebStorePluginClass : IPluginInterface
    {
        private string _dataConnectionName = string.Empty;
        /// <summary>
        /// Store ID kept as decimal text. ShowSetupDialog sets it from WebStore.WebStoreId, and
        /// GetBatchShipmentData parses it back with Convert.ToInt32, so it must stay numeric text;
        /// the empty default makes that parse throw FormatException.
        /// </summary>
        private string _dataConnectionID = string.Empty;
        private WebStore _webStore = new WebStore();
        private ServiceUrlsClass _serviceUrls = new ServiceUrlsClass();
        /// <summary>
        /// Account number kept as text and parsed with Convert.ToInt32 for every request. The empty
        /// default throws FormatException, so the host must set it before any service call.
        /// </summary>
        private string _accountNumber = string.Empty;
        private string _accountPassword = string.Empty;
        /// <summary>
        /// Stays null unless the host sets it; while null, each service method leaves the client's
        /// own proxy setting in place.
        /// </summary>
        private WebProxy _webproxy;
        private string _apptitle = string.Empty;
        private string _activeprofilesettingspath = string.Empty;
        /// <summary>
        /// Null until InitializePlugin runs CreateMailClassAutomationCollections.
        /// GetBatchShipmentData hands this same instance to every record, so records built before
        /// initialization carry null.
        /// </summary>
        private MailClassAutomationObjectCollection _mailClassAutomationObjectCollection;

        /// <summary>
        /// Display name the host shows for this plugin; PluginID below is the separate fixed
        /// identifier.
        /// </summary>
        public override string ToString()
        {
            return "Web Store";
        }

        /// <summary>
        /// Reports false, consistent with GetShipmentData returning a record with default values.
        /// </summary>
        public bool SingleOrderLookupImplemented
        {
            get
            {
                return false;
            }
        }
        /// <summary>
        /// Reports true because order lookup goes through GetBatchShipmentData, which returns all
        /// recent orders of the chosen store at once.
        /// </summary>
        public bool BatchOrderLookupImplemented
        {
            get
            {
                return true;
            }
        }
        public bool PostBackImplemented
        {
            get
            {
                return false;
            }
        }
        public string PluginID
        {
            get
            {
                return "WebStore";
            }
        }
        public string DataConnectionName
        {
            get
            {
                return this._dataConnectionName;
            }
            set
            {
                this._dataConnectionName = value;
            }
        }   
        public string DataConnectionID
        {
            get
            {
                return this._dataConnectionID;
            }
            set
            {
                this._dataConnectionID = value;
            }
        }
        public WebStore WebStore
        {
            get
            {
                return this._webStore;
            }
            set
            {
                this._webStore = value;
            }
        }
        public ServiceUrlsClass ServiceUrls
        {
            get
            {
                return this._serviceUrls;
            }
            set
            {
                this._serviceUrls = value;
            }
        }
        public string AccountNumber
        {
            get
            {
                return this._accountNumber;
            }
            set
            {
                this._accountNumber = value;
            }
        }
        public string AccountPassword
        {
            get
            {
                return this._accountPassword;
            }
            set
            {
                this._accountPassword = value;
            }
        }
        public WebProxy WebProxy
        {
            get
            {
                return this._webproxy;
            }
            set
            {
                this._webproxy = value;
            }
        }
        public string AppTitle
        {
            get
            {
                return this._apptitle;
            }
            set
            {
                this._apptitle = value;
            }
        }
        public string ActiveProfileSettingsPath
        {
            get
            {
                return this._activeprofilesettingspath;
            }
            set
            {
                this._activeprofilesettingspath = value;
            }
        }

        public MailClassAutomationObjectCollection MailClassAutomationObjectCollection
        {
            get
            {
                return this._mailClassAutomationObjectCollection;
            }
            set
            {
                this._mailClassAutomationObjectCollection = value;
            }
        }

        /// <summary>
        /// Opens the store picker with the current credentials, proxy, URLs and profile path. Only
        /// an OK result with a selected store overwrites DataConnectionName and DataConnectionID,
        /// so Cancel or an empty selection keeps the previous store. The dialog result is returned
        /// as is so the host can tell whether anything changed.
        /// </summary>
        public DialogResult ShowSetupDialog()
        {
            SelectWebStoreForm selectWebStoreform = new SelectWebStoreForm(DataConnectionName, ServiceUrls, _webproxy, _accountNumber, _accountPassword, AppTitle, ActiveProfileSettingsPath);
            DialogResult dialogresult = selectWebStoreform.ShowDialog();
            if (dialogresult == DialogResult.OK)
            {
                if (selectWebStoreform.WebStore != null)
                {
                    DataConnectionName = selectWebStoreform.WebStore.Name;
                    // WebStoreId is an int; it is stored here as text and parsed back to int for
                    // each request.
                    DataConnectionID = selectWebStoreform.WebStore.WebStoreId.ToString();
                }
            }
            return dialogresult;
        }
        /// <summary>
        /// Returns a new PluginShipmentData with default field values.
        /// </summary>
        public PluginShipmentData GetShipmentData(PluginShipmentData pluginshipmentdata)
        {
            return new PluginShipmentData();
        }

        /// <summary>
        /// Refills the mail class table in a fixed order with pairs of a key and display text. Each
        /// call replaces the previous collection rather than appending to it. Keys follow the shape
        /// of the MailClass strings built in GetBatchShipmentData: an UspsMailClass name,
        /// optionally followed by a space and a UspsPackageType name, e.g. "PriorityExpress
        /// FlatRateBox".
        /// </summary>
        private void CreateMailClassAutomationCollections()
        {
            this._mailClassAutomationObjectCollection = new MailClassAutomationObjectCollection();
            MailClassAutomationObject o = new MailClassAutomationObject("MediaMail", "Media Mail");
            this._mailClassAutomationObjectCollection.Add(o);
            // "First" and "First Parcel" map to the same display text, so either key yields the
            // same service name.
            o = new MailClassAutomationObject("First", @"First-Class Package Service");
            this._mailClassAutomationObjectCollection.Add(o);
            o = new MailClassAutomationObject("First Letter", "First-Class Letter");
            this._mailClassAutomationObjectCollection.Add(o);
            o = new MailClassAutomationObject("First Parcel", @"First-Class Package Service");
            this._mailClassAutomationObjectCollection.Add(o);
            o = new MailClassAutomationObject("Priority", "Priority Mail");
            this._mailClassAutomationObjectCollection.Add(o);
            o = new MailClassAutomationObject("Priority SmallFlatRateBox", "Priority Mail Small Flat Rate Box");
            this._mailClassAutomationObjectCollection.Add(o);
            o = new MailClassAutomationObject("Priority FlatRateBox", "Priority Mail Medium Flat Rate Box");
            this._mailClassAutomationObjectCollection.Add(o);
            o = new MailClassAutomationObject("Priority LargeFlatRateBox", "Priority Mail Large Flat Rate Box");
            this._mailClassAutomationObjectCollection.Add(o);
            o = new MailClassAutomationObject("Priority FlatRateEnvelope", "Priority Mail Flat Rate Envelope");
            this._mailClassAutomationObjectCollection.Add(o);
            o = new MailClassAutomationObject("Priority LegalFlatRateEnvelope", "Priority Mail Legal Flat Rate Envelope");
            this._mailClassAutomationObjectCollection.Add(o);
            o = new MailClassAutomationObject("Priority PaddedFlatRateEnvelope", "Priority Mail Flat Rate Padded Envelope");
            this._mailClassAutomationObjectCollection.Add(o);
            o = new MailClassAutomationObject("Priority RegionalBoxA", "Priority Mail Regional Rate Box A");
            this._mailClassAutomationObjectCollection.Add(o);
            o = new MailClassAutomationObject("Priority RegionalBoxB", "Priority Mail Regional Rate Box B");
            this._mailClassAutomationObjectCollection.Add(o);
            o = new MailClassAutomationObject("PriorityExpress", "Priority Mail Express");
            this._mailClassAutomationObjectCollection.Add(o);
            o = new MailClassAutomationObject("PriorityExpress FlatRateEnvelope", "Priority Mail Express Flat Rate Envelope");
            this._mailClassAutomationObjectCollection.Add(o);
            o = new MailClassAutomationObject("PriorityExpress FlatRateBox", "Priority Mail Express Flat Rate Box");
            this._mailClassAutomationObjectCollection.Add(o);
            o = new MailClassAutomationObject("PriorityExpress PaddedFlatRateEnvelope", "Priority Mail Express Flat Rate Padded Envelope");
            this._mailClassAutomationObjectCollection.Add(o);
            o = new MailClassAutomationObject("FirstClassPackageInternationalService", "First-Class Mail Intl Package");
            this._mailClassAutomationObjectCollection.Add(o);
            o = new MailClassAutomationObject("PriorityMailInternational", "Priority Mail Intl");
            this._mailClassAutomationObjectCollection.Add(o);
            o = new MailClassAutomationObject("PriorityMailInternational SmallFlatRateBox", "Priority Mail Intl Small Flat Rate Box");
            this._mailClassAutomationObjectCollection.Add(o);
            o = new MailClassAutomationObject("PriorityMailInternational FlatRateBox", "Priority Mail Intl Medium Flat Rate Box");
            this._mailClassAutomationObjectCollection.Add(o);
            o = new MailClassAutomationObject("PriorityMailInternational LargeFlatRateBox", "Priority Mail Intl Large Flat Rate Box");
            this._mailClassAutomationObjectCollection.Add(o);
            o = new MailClassAutomationObject("PriorityMailInternational FlatRateEnvelope", "Priority Mail Intl Flat Rate Envelope");
            this._mailClassAutomationObjectCollection.Add(o);
            o = new MailClassAutomationObject("PriorityMailInternational LegalFlatRateEnvelope", "Priority Mail Intl Legal Flat Rate Envelope");
            this._mailClassAutomationObjectCollection.Add(o);
            o = new MailClassAutomationObject("PriorityMailInternational PaddedFlatRateEnvelope", "Priority Mail Intl Flat Rate Padded Envelope");
            this._mailClassAutomationObjectCollection.Add(o);
            o = new MailClassAutomationObject("PriorityMailExpressInternational", "Priority Mail Express Intl");
            this._mailClassAutomationObjectCollection.Add(o);
            o = new MailClassAutomationObject("PriorityMailExpressInternational FlatRateBox", "Priority Mail Express Intl Flat Rate Box");
            this._mailClassAutomationObjectCollection.Add(o);
            o = new MailClassAutomationObject("PriorityMailExpressInternational FlatRateEnvelope", "Priority Mail Express Intl Flat Rate Envelope");
            this._mailClassAutomationObjectCollection.Add(o);
            o = new MailClassAutomationObject("PriorityMailExpressInternational LegalFlatRateEnvelope", "Priority Mail Express Intl Legal Flat Rate Envelope");
            this._mailClassAutomationObjectCollection.Add(o);
            o = new MailClassAutomationObject("PriorityMailExpressInternational PaddedFlatRateEnvelope", "Priority Mail Express Intl Flat Rate Padded Envelope");
            this._mailClassAutomationObjectCollection.Add(o);
        }
        /// <summary>
        /// Downloads the selected store's orders of the last 30 days in one call and maps each
        /// order to a PluginShipmentData. Returns an empty list when the response holds no orders.
        /// Service errors surface as exceptions, and no partial list is returned.
        /// </summary>
        public List<PluginShipmentData> GetBatchShipmentData()
        {
            List<PluginShipmentData> ShipmentDataList = new List<PluginShipmentData>();
            // A new client per call means the URL, version and proxy always come from the current
            // property values.
            WebStoreService.WebStoreService webstoreservice = new WebStoreService.WebStoreService();
            webstoreservice.Url = ServiceUrls.WebStoreServiceUrl;
            // Of the service methods here, only this one sets ClientVersion, so only this request
            // carries the ClientVersion header that WebStoreService.GetWebRequest adds when the
            // value is non-null.
            webstoreservice.ClientVersion = ServiceUrls.AppVersion.ToString();
            if (WebProxy != null)
            {
                webstoreservice.Proxy = WebProxy;
            }
            
            GetSellerTransactionsRequest gstr = new GetSellerTransactionsRequest();
            gstr.AccountNumber = Convert.ToInt32(_accountNumber);
            gstr.Password = _accountPassword;
            // XmlSerializer writes a value-type element only when its matching Specified flag is
            // true. Without these flags, the account number, store ID and day count would be left
            // out of the request.
            gstr.AccountNumberSpecified = true;
            gstr.WebStoreId = Convert.ToInt32(this._dataConnectionID);
            gstr.WebStoreIdSpecified = true;
            // Asks the service for orders created in the last 30 days.
            gstr.NumberOfDays = Convert.ToInt32(30);
            gstr.NumberOfDaysSpecified = true;
            GetSellerTransactions gst = new GetSellerTransactions();
            try
            {
                gst = webstoreservice.GetSellerTransactions(gstr);
            }
            catch (SoapException se)
            {
                // The SoapException is rethrown as a plain Exception whose message is a node's
                // inner text from se.Detail when one is picked, otherwise se.Message. The
                // SoapException is not attached as inner exception, so callers see only the
                // message.
                XmlNode node = null;
                if (se.Detail.ChildNodes[0].ChildNodes.Count > 2)
                    node = se.Detail.ChildNodes[0].ChildNodes[3];
                throw new Exception(node != null ? node.InnerText : se.Message);
            }
            catch
            {
                // Any other exception, such as a network error, propagates unchanged with its
                // original stack trace.
                throw;
            }

            // The schema allows a null order array (IsNullable), which yields an empty list.
            if (gst.WebStoreOrders != null)
            {
                foreach (var order in gst.WebStoreOrders)
                {
                    PluginShipmentData psd = new PluginShipmentData();
                    psd.MarketplaceName = gst.MarketplaceName;
                    // Nullable strings from the service are turned into empty strings, so the host
                    // does not get null in these fields.
                    psd.ReferenceId = order.MarketplaceOrderId == null ? string.Empty :  order.MarketplaceOrderId;
                    psd.RubberStamp1 = order.Reference == null ? string.Empty : order.Reference;
                    // OrderDateTime is text: the creation time is converted with ToLocalTime and
                    // formatted with the current culture's short date and short time pattern "g".
                    psd.OrderDateTime = order.OrderCreationDatetime.ToLocalTime().ToString("g");
                    // Store ID and name come from this plugin's state, not from the order, so
                    // every record in one batch names the same store.
                    psd.StoreID = this._dataConnectionID;
                    psd.StoreName = this._dataConnectionName;
                    psd.ToName = order.ToAddress.Name == null ? string.Empty : order.ToAddress.Name;
                    psd.ToAddress1 = order.ToAddress.Address1 == null ? string.Empty : order.ToAddress.Address1;
                    psd.ToAddress2 = order.ToAddress.Address2 == null ? string.Empty : order.ToAddress.Address2;
                    psd.ToCity = order.ToAddress.City == null ? string.Empty :  order.ToAddress.City;
                    psd.ToState = order.ToAddress.State == null ? string.Empty : order.ToAddress.State;
                    psd.ToPostalCode = order.ToAddress.PostalCode == null ? string.Empty : order.ToAddress.PostalCode;
                    psd.ToCountry = order.ToAddress.Country == null ? string.Empty : order.ToAddress.Country;
                    psd.ToEmail = order.BuyerEmail == null ? string.Empty :  order.BuyerEmail;
                    psd.ToPhone = order.BuyerPhoneNumber == null ? string.Empty : order.BuyerPhoneNumber;
                    // Weight is a nullable decimal. A value such as 2.5 is formatted with the
                    // current culture, and a missing weight becomes an empty string.
                    psd.Weight = order.Weight.HasValue ? order.Weight.ToString() : string.Empty;
                    // Every record shares the one collection instance built by InitializePlugin.
                    psd.SourceDataMailClassAutomationCollection = this._mailClassAutomationObjectCollection;
                    // Mail class text is the enum name plus, when PackageType has a value, a space
                    // and the package type name. Priority with FlatRateBox gives "Priority
                    // FlatRateBox", and Priority with no package gives "Priority"; both shapes
                    // appear as keys in the mail class table.
                    psd.MailClass = order.UspsShippingMethod.UspsMailClass.ToString();
                    psd.MailClass = psd.MailClass + (order.UspsShippingMethod.PackageType == null ? string.Empty : " " + order.UspsShippingMethod.PackageType.ToString());
                    psd.ShippingService = order.ShippingService;
                    // Description lists the item titles separated by ", ", and an item bought more
                    // than once gets a "(Qty n)" suffix.
                    if (order.WebStoreOrderItems != null)
                    {
                        foreach (var item in order.WebStoreOrderItems)
                        {
                            if (item.QuantityPurchased > 1)
                                psd.Description += item.ItemTitle + " (Qty " + item.QuantityPurchased.ToString()+ "), ";
                            else
                                psd.Description += item.ItemTitle + ", ";

                        }
                        // Removes the trailing separator. Items "Book" x2 and "Pen" x1 build "Book
                        // (Qty 2), Pen, ", which becomes "Book (Qty 2), Pen". TrimEnd takes a
                        // character set, so commas or spaces that end the last title are removed
                        // as well.
                        psd.Description = psd.Description.TrimEnd(", ".ToCharArray());
                        
                    }
                    ShipmentDataList.Add(psd);

                }
            }
            return ShipmentDataList;
        }
        /// <summary>
        /// Posts one tracking number back for one order, using the record's StoreID and
        /// ReferenceId. The same record is updated in place and returned, with Status set from the
        /// service's answer.
        /// </summary>
        public PluginShipmentData SetShipmentData(PluginShipmentData pluginshipmentdata)
        {
            WebStoreService.WebStoreService webstoreservice = new WebStoreService.WebStoreService();
            webstoreservice.Url = ServiceUrls.WebStoreServiceUrl;
            if (WebProxy != null)
            {
                webstoreservice.Proxy = WebProxy;
            }            
            CompleteSalesRequest completesalesrequest = new CompleteSalesRequest();
            completesalesrequest.AccountNumber = Convert.ToInt32(_accountNumber);
            completesalesrequest.AccountNumberSpecified = true;
            completesalesrequest.Password = _accountPassword;
            // Uses the record's own StoreID rather than DataConnectionID, so a record goes back to
            // the store it was loaded from even if the selection changed since.
            completesalesrequest.WebStoreId = Convert.ToInt32(pluginshipmentdata.StoreID);
            completesalesrequest.WebStoreIdSpecified = true;
            List<CompleteSalesItem> completesalesitemlist = new List<CompleteSalesItem>();
            CompleteSalesItem completesalesitem = new CompleteSalesItem();            
            completesalesitem.MarketplaceOrderId = pluginshipmentdata.ReferenceId;
            completesalesitem.TrackingNumber = pluginshipmentdata.TrackingNumber;
            completesalesitemlist.Add(completesalesitem);
            completesalesrequest.CompleteSalesItems = completesalesitemlist.ToArray();
            CompleteSales completesales = new CompleteSales();
            try
            {
                completesales = webstoreservice.CompleteSales(completesalesrequest);
            }
            catch (SoapException se)
            {
                XmlNode node = null;
                if (se.Detail.ChildNodes[0].ChildNodes.Count > 2)
                    node = se.Detail.ChildNodes[0].ChildNodes[3];
                throw new Exception(node != null ? node.InnerText : se.Message);
            }
            catch
            {
                throw;
            }

            // Status mapping: a pending item gives the PostbackStatus value cast to int (Pending
            // 0, Success 1, Cancel 2). A failed item gives 2 plus the failure reason or an empty
            // string. If neither list has an entry, the result is 1. Only the first entry of each
            // list is read, matching the single item sent.
            if (completesales.PendingSalesItems.Length > 0)
            {
                pluginshipmentdata.Status = (Int32)completesales.PendingSalesItems[0].PostbackStatus;
            }
            else if (completesales.FailedSalesItems.Length > 0)
            {
                pluginshipmentdata.Status = 2;
                pluginshipmentdata.ErrorMessage = completesales.FailedSalesItems[0].FailureReason != null ? completesales.FailedSalesItems[0].FailureReason : string.Empty;
            }
            else
            {
                pluginshipmentdata.Status = 1;
            }
            return pluginshipmentdata;

        }

        /// <summary>
        /// Builds the mail class table; it must run before GetBatchShipmentData for the records to
        /// carry a non-null collection.
        /// </summary>
        public void InitializePlugin(string appdatadirectory)
        {
            CreateMailClassAutomationCollections();            
        }

        /// <summary>
        /// Asks the service to revert a completed sale identified by its tracking number within the
        /// given store, whose ID text must parse as int. The response object is not read, so
        /// failure shows only as an exception.
        /// </summary>
        public void MarkAsUnShipped(string WebStoreId, string OrderID, string TrackingID)
        {
            WebStoreService.WebStoreService webstoreservice = new WebStoreService.WebStoreService();
            webstoreservice.Url = ServiceUrls.WebStoreServiceUrl;
            if (WebProxy != null)
            {
                webstoreservice.Proxy = WebProxy;
            }           
            RevertSalesRequest reqrevertsales = new RevertSalesRequest();
            reqrevertsales.AccountNumber = Convert.ToInt32(_accountNumber);
            reqrevertsales.Password = _accountPassword;
            reqrevertsales.WebStoreId = Convert.ToInt32(WebStoreId);
            reqrevertsales.AccountNumberSpecified = true;
            reqrevertsales.WebStoreIdSpecified = true;
            List<RevertSalesItem> lstRevertSalesItems = new List<RevertSalesItem>();
            RevertSalesItem revertsalesitem = new RevertSalesItem();
            revertsalesitem.TrackingNumber = TrackingID;
            lstRevertSalesItems.Add(revertsalesitem);
            reqrevertsales.RevertSalesItems = lstRevertSalesItems.ToArray();
            RevertSales revertsales = new RevertSales();
            try
            {
                revertsales = webstoreservice.RevertSales(reqrevertsales);
            }
            catch (SoapException se)
            {
                XmlNode node = null;
                if (se.Detail.ChildNodes[0].ChildNodes.Count > 2)
                    node = se.Detail.ChildNodes[0].ChildNodes[3];
                throw new Exception(node != null ? node.InnerText : se.Message);
            }
            catch
            {
                throw;
            }

        }

        /// <summary>
        /// Queries postback status for the given marketplace order IDs account-wide, since this
        /// request has no store ID. Returns one record per pending item, with ReferenceId,
        /// TrackingNumber and Status as the PostbackStatus value cast to int (Pending 0, Success 1,
        /// Cancel 2).
        /// </summary>
        public List<PluginShipmentData> GetPostBackStatus(List<string> orderIds)
        {
            WebStoreService.WebStoreService webstoreservice = new WebStoreService.WebStoreService();
            webstoreservice.Url = ServiceUrls.WebStoreServiceUrl;
            if (WebProxy != null)
            {
                webstoreservice.Proxy = WebProxy;
            }
            GetPostbackRetryStatusRequest pbrstatusreq = new GetPostbackRetryStatusRequest();
            pbrstatusreq.AccountNumber = Convert.ToInt32(_accountNumber);
            pbrstatusreq.Password = _accountPassword;
            pbrstatusreq.AccountNumberSpecified = true;
            pbrstatusreq.MarketplaceOrderIds = orderIds.ToArray();
            GetPostbackRetryStatus pbrstatus = new GetPostbackRetryStatus();
            try
            {
                pbrstatus = webstoreservice.GetPostbackRetryStatus(pbrstatusreq);
            }
            catch (SoapException se)
            {
                XmlNode node = null;
                if (se.Detail.ChildNodes[0].ChildNodes.Count > 2)
                    node = se.Detail.ChildNodes[0].ChildNodes[3];
                throw new Exception(node != null ? node.InnerText : se.Message);
            }
            catch
            {
                throw;
            }

            List<PluginShipmentData> lstPendingSales = new List<PluginShipmentData>();
            foreach (PendingSalesItem pbritem in pbrstatus.PendingSalesItems)
            {
                PluginShipmentData psd = new PluginShipmentData();
                psd.ReferenceId = pbritem.MarketplaceOrderId;
                psd.TrackingNumber = pbritem.TrackingNumber;
                psd.Status = (Int32)pbritem.PostbackStatus;
                // ErrorMessage is set only for a non-empty reason; otherwise it keeps the record's
                // default value.
                if (pbritem.LastFailureReason != null && pbritem.LastFailureReason.Length > 0)
                    psd.ErrorMessage = pbritem.LastFailureReason;
                lstPendingSales.Add(psd);
            }
            return lstPendingSales;
        }
        /// <summary>
        /// Deletes the pending postback for the record's ReferenceId and returns a new record
        /// describing what the service reports as deleted.
        /// </summary>
        public PluginShipmentData DeletePendingPostBack(PluginShipmentData pluginshipmentdata)
        {
            WebStoreService.WebStoreService webstoreservice = new WebStoreService.WebStoreService();
            webstoreservice.Url = ServiceUrls.WebStoreServiceUrl;
            if (WebProxy != null)
            {
                webstoreservice.Proxy = WebProxy;
            }
            
            DeletePendingPostbackRequest delpbreq = new DeletePendingPostbackRequest();
            delpbreq.AccountNumber = Convert.ToInt32(_accountNumber);
            delpbreq.Password = _accountPassword;
            delpbreq.AccountNumberSpecified = true;
            List<string> marketplaceorderids = new List<string>();
            marketplaceorderids.Add(pluginshipmentdata.ReferenceId);
            delpbreq.MarketplaceOrderIds = marketplaceorderids.ToArray();
            DeletePendingPostback delpb = new DeletePendingPostback();
            try
            {
                delpb = webstoreservice.DeletePendingPostback(delpbreq);
            }
            catch (SoapException se)
            {
                XmlNode node = null;
                if (se.Detail.ChildNodes[0].ChildNodes.Count > 2)
                    node = se.Detail.ChildNodes[0].ChildNodes[3];
                throw new Exception(node != null ? node.InnerText : se.Message);
            }
            catch
            {
                throw;
            }

            // The loop replaces psd for each deleted item, so with several items the result
            // describes the last one. With none, it stays a fresh record with default values.
            PluginShipmentData psd = new PluginShipmentData();
            foreach (var delpbitem in delpb.DeletedPostbackItems)
            {
                psd = new PluginShipmentData();
                psd.ReferenceId = delpbitem.MarketplaceOrderId;
                psd.Status = (Int32)delpbitem.PostbackStatus;
            }
            // The tracking number is copied from the input record in every case, because the loop
            // does not read the deleted item's own tracking number.
            psd.TrackingNumber = pluginshipmentdata.TrackingNumber;
            return psd;
        }
    }
}
