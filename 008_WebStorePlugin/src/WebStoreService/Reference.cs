#pragma warning disable 1591

namespace WebStorePlugin.WebStoreService {
    using System;
    using System.Web.Services;
    using System.Web.Services.Protocols;
    using System.Xml.Serialization;
    using System.ComponentModel;
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.1015")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.datacontract.org/2004/07/Quatalix.WebStore.ServiceContract")]
    public enum PostbackStatus {
        
        /// <remarks/>
        Pending,
        
        /// <remarks/>
        Success,
        
        /// <remarks/>
        Cancel,
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.1015")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.datacontract.org/2004/07/Quatalix.WebStore.ServiceContract")]
    public enum UspsMailClass {
        
        /// <remarks/>
        None,
        
        /// <remarks/>
        MediaMail,
        
        /// <remarks/>
        First,
        
        /// <remarks/>
        Priority,
        
        /// <remarks/>
        PriorityExpress,
        
        /// <remarks/>
        FirstClassPackageInternationalService,
        
        /// <remarks/>
        PriorityMailInternational,
        
        /// <remarks/>
        PriorityMailExpressInternational,
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCode("System.Web.Services", "4.0.30319.1")]
    public delegate void GetWebStoreListCompletedEventHandler(object sender, GetWebStoreListCompletedEventArgs e);

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCode("System.Web.Services", "4.0.30319.1")]
    public delegate void GetMarketplaceListCompletedEventHandler(object sender, GetMarketplaceListCompletedEventArgs e);

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCode("System.Web.Services", "4.0.30319.1")]
    public delegate void AddWebStoreCompletedEventHandler(object sender, AddWebStoreCompletedEventArgs e);

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCode("System.Web.Services", "4.0.30319.1")]
    public delegate void UpdateWebStoreCompletedEventHandler(object sender, UpdateWebStoreCompletedEventArgs e);

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCode("System.Web.Services", "4.0.30319.1")]
    public delegate void DeleteWebStoreCompletedEventHandler(object sender, DeleteWebStoreCompletedEventArgs e);

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCode("System.Web.Services", "4.0.30319.1")]
    public delegate void AddMarketplaceCompletedEventHandler(object sender, AddMarketplaceCompletedEventArgs e);

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCode("System.Web.Services", "4.0.30319.1")]
    public delegate void UpdateMarketplaceCompletedEventHandler(object sender, UpdateMarketplaceCompletedEventArgs e);

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCode("System.Web.Services", "4.0.30319.1")]
    public delegate void GetSellerTransactionsCompletedEventHandler(object sender, GetSellerTransactionsCompletedEventArgs e);

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCode("System.Web.Services", "4.0.30319.1")]
    public delegate void CompleteSalesCompletedEventHandler(object sender, CompleteSalesCompletedEventArgs e);

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCode("System.Web.Services", "4.0.30319.1")]
    public delegate void RevertSalesCompletedEventHandler(object sender, RevertSalesCompletedEventArgs e);

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCode("System.Web.Services", "4.0.30319.1")]
    public delegate void RunRetryPostbackCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCode("System.Web.Services", "4.0.30319.1")]
    public delegate void GetPostbackRetryStatusCompletedEventHandler(object sender, GetPostbackRetryStatusCompletedEventArgs e);

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCode("System.Web.Services", "4.0.30319.1")]
    public delegate void DeletePendingPostbackCompletedEventHandler(object sender, DeletePendingPostbackCompletedEventArgs e);
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.0.30319.1")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Web.Services.WebServiceBindingAttribute(Name="BasicHttpBinding_IWebStoreService", Namespace="http://www.postage-vendor.example/WebStoreService/")]
    public partial class WebStoreService : System.Web.Services.Protocols.SoapHttpClientProtocol {
        
        private string clientVersionField;
        
        /// <remarks/>
        public WebStoreService() {
            this.Url = "https://labelserver.postage-vendor.example/WebStoreService/WebStoreService.svc/soap";
        }
        
        /// <summary>
        /// The program version, sent with every call as the HTTP header ClientVersion.
        /// </summary>
        public string ClientVersion {
            get {
                return this.clientVersionField;
            }
            set {
                this.clientVersionField = value;
            }
        }
        
        /// <remarks/>
        protected override System.Net.WebRequest GetWebRequest(System.Uri uri) {
            System.Net.WebRequest request = base.GetWebRequest(uri);
            if ((this.ClientVersion != null)) {
                request.Headers.Add("ClientVersion", this.ClientVersion);
            }
            return request;
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.postage-vendor.example/WebStoreService/IWebStoreService/GetWebStoreList", RequestNamespace="http://www.postage-vendor.example/WebStoreService/", ResponseNamespace="http://www.postage-vendor.example/WebStoreService/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public GetWebStoreList GetWebStoreList([System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] GetWebStoreListRequest request) {
            object[] results = this.Invoke("GetWebStoreList", new object[] {
                        request});
            return ((GetWebStoreList)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.postage-vendor.example/WebStoreService/IWebStoreService/GetSellerTransactions", RequestNamespace="http://www.postage-vendor.example/WebStoreService/", ResponseNamespace="http://www.postage-vendor.example/WebStoreService/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public GetSellerTransactions GetSellerTransactions([System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] GetSellerTransactionsRequest request) {
            object[] results = this.Invoke("GetSellerTransactions", new object[] {
                        request});
            return ((GetSellerTransactions)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.postage-vendor.example/WebStoreService/IWebStoreService/CompleteSales", RequestNamespace="http://www.postage-vendor.example/WebStoreService/", ResponseNamespace="http://www.postage-vendor.example/WebStoreService/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public CompleteSales CompleteSales([System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] CompleteSalesRequest request) {
            object[] results = this.Invoke("CompleteSales", new object[] {
                        request});
            return ((CompleteSales)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.postage-vendor.example/WebStoreService/IWebStoreService/RevertSales", RequestNamespace="http://www.postage-vendor.example/WebStoreService/", ResponseNamespace="http://www.postage-vendor.example/WebStoreService/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public RevertSales RevertSales([System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] RevertSalesRequest request) {
            object[] results = this.Invoke("RevertSales", new object[] {
                        request});
            return ((RevertSales)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.postage-vendor.example/WebStoreService/IWebStoreService/GetPostbackRetryStatus", RequestNamespace="http://www.postage-vendor.example/WebStoreService/", ResponseNamespace="http://www.postage-vendor.example/WebStoreService/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public GetPostbackRetryStatus GetPostbackRetryStatus([System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] GetPostbackRetryStatusRequest request) {
            object[] results = this.Invoke("GetPostbackRetryStatus", new object[] {
                        request});
            return ((GetPostbackRetryStatus)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.postage-vendor.example/WebStoreService/IWebStoreService/DeletePendingPostback", RequestNamespace="http://www.postage-vendor.example/WebStoreService/", ResponseNamespace="http://www.postage-vendor.example/WebStoreService/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public DeletePendingPostback DeletePendingPostback([System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] DeletePendingPostbackRequest request) {
            object[] results = this.Invoke("DeletePendingPostback", new object[] {
                        request});
            return ((DeletePendingPostback)(results[0]));
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.1015")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.datacontract.org/2004/07/Quatalix.WebStore.ServiceContract")]
    public partial class GetWebStoreListRequest {
        
        private int accountNumberField;
        
        private bool accountNumberSpecifiedField;
        
        private string passwordField;
        
        /// <remarks/>
        public int AccountNumber {
            get {
                return this.accountNumberField;
            }
            set {
                this.accountNumberField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool AccountNumberSpecified {
            get {
                return this.accountNumberSpecifiedField;
            }
            set {
                this.accountNumberSpecifiedField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string Password {
            get {
                return this.passwordField;
            }
            set {
                this.passwordField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.1015")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.datacontract.org/2004/07/Quatalix.WebStore.ServiceContract")]
    public partial class GetWebStoreList {
        
        private WebStoreListItem[] webStoreListItemsField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlArrayAttribute(IsNullable=true)]
        [System.Xml.Serialization.XmlArrayItemAttribute("WebStoreListItem")]
        public WebStoreListItem[] WebStoreListItems {
            get {
                return this.webStoreListItemsField;
            }
            set {
                this.webStoreListItemsField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.1015")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.datacontract.org/2004/07/Quatalix.WebStore.ServiceContract")]
    public partial class WebStoreListItem {
        
        private WebStore[] webStoresField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlArrayAttribute(IsNullable=true)]
        [System.Xml.Serialization.XmlArrayItemAttribute("WebStore")]
        public WebStore[] WebStores {
            get {
                return this.webStoresField;
            }
            set {
                this.webStoresField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.1015")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.datacontract.org/2004/07/Quatalix.WebStore.ServiceContract")]
    public partial class WebStore {
        
        private string nameField;
        
        private int webStoreIdField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string Name {
            get {
                return this.nameField;
            }
            set {
                this.nameField = value;
            }
        }
        
        /// <remarks/>
        public int WebStoreId {
            get {
                return this.webStoreIdField;
            }
            set {
                this.webStoreIdField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.1015")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.datacontract.org/2004/07/Quatalix.WebStore.ServiceContract")]
    public partial class GetSellerTransactionsRequest {
        
        private int accountNumberField;
        
        private bool accountNumberSpecifiedField;
        
        private int numberOfDaysField;
        
        private bool numberOfDaysSpecifiedField;
        
        private string passwordField;
        
        private int webStoreIdField;
        
        private bool webStoreIdSpecifiedField;
        
        /// <remarks/>
        public int AccountNumber {
            get {
                return this.accountNumberField;
            }
            set {
                this.accountNumberField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool AccountNumberSpecified {
            get {
                return this.accountNumberSpecifiedField;
            }
            set {
                this.accountNumberSpecifiedField = value;
            }
        }
        
        /// <remarks/>
        public int NumberOfDays {
            get {
                return this.numberOfDaysField;
            }
            set {
                this.numberOfDaysField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool NumberOfDaysSpecified {
            get {
                return this.numberOfDaysSpecifiedField;
            }
            set {
                this.numberOfDaysSpecifiedField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string Password {
            get {
                return this.passwordField;
            }
            set {
                this.passwordField = value;
            }
        }
        
        /// <remarks/>
        public int WebStoreId {
            get {
                return this.webStoreIdField;
            }
            set {
                this.webStoreIdField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool WebStoreIdSpecified {
            get {
                return this.webStoreIdSpecifiedField;
            }
            set {
                this.webStoreIdSpecifiedField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.1015")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.datacontract.org/2004/07/Quatalix.WebStore.ServiceContract")]
    public partial class GetSellerTransactions {
        
        private string marketplaceNameField;
        
        private WebStoreOrder[] webStoreOrdersField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string MarketplaceName {
            get {
                return this.marketplaceNameField;
            }
            set {
                this.marketplaceNameField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlArrayAttribute(IsNullable=true)]
        [System.Xml.Serialization.XmlArrayItemAttribute("WebStoreOrder")]
        public WebStoreOrder[] WebStoreOrders {
            get {
                return this.webStoreOrdersField;
            }
            set {
                this.webStoreOrdersField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.1015")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.datacontract.org/2004/07/Quatalix.WebStore.ServiceContract")]
    public partial class WebStoreOrder {
        
        private string buyerEmailField;
        
        private string buyerPhoneNumberField;
        
        private string marketplaceOrderIdField;
        
        private System.DateTime orderCreationDatetimeField;
        
        private string referenceField;
        
        private string shippingServiceField;
        
        private WebStoreAddress toAddressField;
        
        private UspsShippingMethod uspsShippingMethodField;
        
        private System.Nullable<decimal> weightField;
        
        private WebStoreOrderItem[] webStoreOrderItemsField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string BuyerEmail {
            get {
                return this.buyerEmailField;
            }
            set {
                this.buyerEmailField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string BuyerPhoneNumber {
            get {
                return this.buyerPhoneNumberField;
            }
            set {
                this.buyerPhoneNumberField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string MarketplaceOrderId {
            get {
                return this.marketplaceOrderIdField;
            }
            set {
                this.marketplaceOrderIdField = value;
            }
        }
        
        /// <remarks/>
        public System.DateTime OrderCreationDatetime {
            get {
                return this.orderCreationDatetimeField;
            }
            set {
                this.orderCreationDatetimeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string Reference {
            get {
                return this.referenceField;
            }
            set {
                this.referenceField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string ShippingService {
            get {
                return this.shippingServiceField;
            }
            set {
                this.shippingServiceField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public WebStoreAddress ToAddress {
            get {
                return this.toAddressField;
            }
            set {
                this.toAddressField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public UspsShippingMethod UspsShippingMethod {
            get {
                return this.uspsShippingMethodField;
            }
            set {
                this.uspsShippingMethodField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<decimal> Weight {
            get {
                return this.weightField;
            }
            set {
                this.weightField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlArrayAttribute(IsNullable=true)]
        [System.Xml.Serialization.XmlArrayItemAttribute("WebStoreOrderItem")]
        public WebStoreOrderItem[] WebStoreOrderItems {
            get {
                return this.webStoreOrderItemsField;
            }
            set {
                this.webStoreOrderItemsField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.1015")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.datacontract.org/2004/07/Quatalix.WebStore.ServiceContract")]
    public partial class WebStoreAddress {
        
        private string address1Field;
        
        private string address2Field;
        
        private string cityField;
        
        private string countryField;
        
        private string nameField;
        
        private string postalCodeField;
        
        private string stateField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string Address1 {
            get {
                return this.address1Field;
            }
            set {
                this.address1Field = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string Address2 {
            get {
                return this.address2Field;
            }
            set {
                this.address2Field = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string City {
            get {
                return this.cityField;
            }
            set {
                this.cityField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string Country {
            get {
                return this.countryField;
            }
            set {
                this.countryField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string Name {
            get {
                return this.nameField;
            }
            set {
                this.nameField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string PostalCode {
            get {
                return this.postalCodeField;
            }
            set {
                this.postalCodeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string State {
            get {
                return this.stateField;
            }
            set {
                this.stateField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.1015")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.datacontract.org/2004/07/Quatalix.WebStore.ServiceContract")]
    public partial class UspsShippingMethod {
        
        private System.Nullable<UspsPackageType> packageTypeField;
        
        private UspsMailClass uspsMailClassField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<UspsPackageType> PackageType {
            get {
                return this.packageTypeField;
            }
            set {
                this.packageTypeField = value;
            }
        }
        
        /// <remarks/>
        public UspsMailClass UspsMailClass {
            get {
                return this.uspsMailClassField;
            }
            set {
                this.uspsMailClassField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.1015")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.datacontract.org/2004/07/Quatalix.WebStore.ServiceContract")]
    public enum UspsPackageType {
        
        /// <remarks/>
        SmallFlatRateBox,
        
        /// <remarks/>
        FlatRateBox,
        
        /// <remarks/>
        LargeFlatRateBox,
        
        /// <remarks/>
        FlatRateEnvelope,
        
        /// <remarks/>
        LegalFlatRateEnvelope,
        
        /// <remarks/>
        PaddedFlatRateEnvelope,
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.1015")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.datacontract.org/2004/07/Quatalix.WebStore.ServiceContract")]
    public partial class WebStoreOrderItem {
        
        private string itemTitleField;
        
        private int quantityPurchasedField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string ItemTitle {
            get {
                return this.itemTitleField;
            }
            set {
                this.itemTitleField = value;
            }
        }
        
        /// <remarks/>
        public int QuantityPurchased {
            get {
                return this.quantityPurchasedField;
            }
            set {
                this.quantityPurchasedField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.1015")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.datacontract.org/2004/07/Quatalix.WebStore.ServiceContract")]
    public partial class CompleteSalesRequest {
        
        private int accountNumberField;
        
        private bool accountNumberSpecifiedField;
        
        private CompleteSalesItem[] completeSalesItemsField;
        
        private string passwordField;
        
        private int webStoreIdField;
        
        private bool webStoreIdSpecifiedField;
        
        /// <remarks/>
        public int AccountNumber {
            get {
                return this.accountNumberField;
            }
            set {
                this.accountNumberField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool AccountNumberSpecified {
            get {
                return this.accountNumberSpecifiedField;
            }
            set {
                this.accountNumberSpecifiedField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlArrayAttribute(IsNullable=true)]
        [System.Xml.Serialization.XmlArrayItemAttribute("CompleteSalesItem")]
        public CompleteSalesItem[] CompleteSalesItems {
            get {
                return this.completeSalesItemsField;
            }
            set {
                this.completeSalesItemsField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string Password {
            get {
                return this.passwordField;
            }
            set {
                this.passwordField = value;
            }
        }
        
        /// <remarks/>
        public int WebStoreId {
            get {
                return this.webStoreIdField;
            }
            set {
                this.webStoreIdField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool WebStoreIdSpecified {
            get {
                return this.webStoreIdSpecifiedField;
            }
            set {
                this.webStoreIdSpecifiedField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.1015")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.datacontract.org/2004/07/Quatalix.WebStore.ServiceContract")]
    public partial class CompleteSalesItem {
        
        private string marketplaceOrderIdField;
        
        private string trackingNumberField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string MarketplaceOrderId {
            get {
                return this.marketplaceOrderIdField;
            }
            set {
                this.marketplaceOrderIdField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string TrackingNumber {
            get {
                return this.trackingNumberField;
            }
            set {
                this.trackingNumberField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.1015")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.datacontract.org/2004/07/Quatalix.WebStore.ServiceContract")]
    public partial class CompleteSales {
        
        private FailedSalesItem[] failedSalesItemsField;
        
        private PendingSalesItem[] pendingSalesItemsField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlArrayAttribute(IsNullable=true)]
        [System.Xml.Serialization.XmlArrayItemAttribute("FailedSalesItem")]
        public FailedSalesItem[] FailedSalesItems {
            get {
                return this.failedSalesItemsField;
            }
            set {
                this.failedSalesItemsField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlArrayAttribute(IsNullable=true)]
        [System.Xml.Serialization.XmlArrayItemAttribute("PendingSalesItem")]
        public PendingSalesItem[] PendingSalesItems {
            get {
                return this.pendingSalesItemsField;
            }
            set {
                this.pendingSalesItemsField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.1015")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.datacontract.org/2004/07/Quatalix.WebStore.ServiceContract")]
    public partial class FailedSalesItem {
        
        private string failureReasonField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string FailureReason {
            get {
                return this.failureReasonField;
            }
            set {
                this.failureReasonField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.1015")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.datacontract.org/2004/07/Quatalix.WebStore.ServiceContract")]
    public partial class PendingSalesItem {
        
        private string lastFailureReasonField;
        
        private string marketplaceOrderIdField;
        
        private PostbackStatus postbackStatusField;
        
        private string trackingNumberField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string LastFailureReason {
            get {
                return this.lastFailureReasonField;
            }
            set {
                this.lastFailureReasonField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string MarketplaceOrderId {
            get {
                return this.marketplaceOrderIdField;
            }
            set {
                this.marketplaceOrderIdField = value;
            }
        }
        
        /// <remarks/>
        public PostbackStatus PostbackStatus {
            get {
                return this.postbackStatusField;
            }
            set {
                this.postbackStatusField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string TrackingNumber {
            get {
                return this.trackingNumberField;
            }
            set {
                this.trackingNumberField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.1015")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.datacontract.org/2004/07/Quatalix.WebStore.ServiceContract")]
    public partial class RevertSalesRequest {
        
        private int accountNumberField;
        
        private bool accountNumberSpecifiedField;
        
        private string passwordField;
        
        private RevertSalesItem[] revertSalesItemsField;
        
        private int webStoreIdField;
        
        private bool webStoreIdSpecifiedField;
        
        /// <remarks/>
        public int AccountNumber {
            get {
                return this.accountNumberField;
            }
            set {
                this.accountNumberField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool AccountNumberSpecified {
            get {
                return this.accountNumberSpecifiedField;
            }
            set {
                this.accountNumberSpecifiedField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string Password {
            get {
                return this.passwordField;
            }
            set {
                this.passwordField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlArrayAttribute(IsNullable=true)]
        [System.Xml.Serialization.XmlArrayItemAttribute("RevertSalesItem")]
        public RevertSalesItem[] RevertSalesItems {
            get {
                return this.revertSalesItemsField;
            }
            set {
                this.revertSalesItemsField = value;
            }
        }
        
        /// <remarks/>
        public int WebStoreId {
            get {
                return this.webStoreIdField;
            }
            set {
                this.webStoreIdField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool WebStoreIdSpecified {
            get {
                return this.webStoreIdSpecifiedField;
            }
            set {
                this.webStoreIdSpecifiedField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.1015")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.datacontract.org/2004/07/Quatalix.WebStore.ServiceContract")]
    public partial class RevertSalesItem {
        
        private string trackingNumberField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string TrackingNumber {
            get {
                return this.trackingNumberField;
            }
            set {
                this.trackingNumberField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.1015")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.datacontract.org/2004/07/Quatalix.WebStore.ServiceContract")]
    public partial class RevertSales {
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.1015")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.datacontract.org/2004/07/Quatalix.WebStore.ServiceContract")]
    public partial class GetPostbackRetryStatusRequest {
        
        private int accountNumberField;
        
        private bool accountNumberSpecifiedField;
        
        private string[] marketplaceOrderIdsField;
        
        private string passwordField;
        
        /// <remarks/>
        public int AccountNumber {
            get {
                return this.accountNumberField;
            }
            set {
                this.accountNumberField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool AccountNumberSpecified {
            get {
                return this.accountNumberSpecifiedField;
            }
            set {
                this.accountNumberSpecifiedField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlArrayAttribute(IsNullable=true)]
        [System.Xml.Serialization.XmlArrayItemAttribute("string", Namespace="http://schemas.microsoft.com/2003/10/Serialization/Arrays")]
        public string[] MarketplaceOrderIds {
            get {
                return this.marketplaceOrderIdsField;
            }
            set {
                this.marketplaceOrderIdsField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string Password {
            get {
                return this.passwordField;
            }
            set {
                this.passwordField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.1015")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.datacontract.org/2004/07/Quatalix.WebStore.ServiceContract")]
    public partial class GetPostbackRetryStatus {
        
        private PendingSalesItem[] pendingSalesItemsField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlArrayAttribute(IsNullable=true)]
        [System.Xml.Serialization.XmlArrayItemAttribute("PendingSalesItem")]
        public PendingSalesItem[] PendingSalesItems {
            get {
                return this.pendingSalesItemsField;
            }
            set {
                this.pendingSalesItemsField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.1015")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.datacontract.org/2004/07/Quatalix.WebStore.ServiceContract")]
    public partial class DeletePendingPostbackRequest {
        
        private int accountNumberField;
        
        private bool accountNumberSpecifiedField;
        
        private string[] marketplaceOrderIdsField;
        
        private string passwordField;
        
        /// <remarks/>
        public int AccountNumber {
            get {
                return this.accountNumberField;
            }
            set {
                this.accountNumberField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool AccountNumberSpecified {
            get {
                return this.accountNumberSpecifiedField;
            }
            set {
                this.accountNumberSpecifiedField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlArrayAttribute(IsNullable=true)]
        [System.Xml.Serialization.XmlArrayItemAttribute("string", Namespace="http://schemas.microsoft.com/2003/10/Serialization/Arrays")]
        public string[] MarketplaceOrderIds {
            get {
                return this.marketplaceOrderIdsField;
            }
            set {
                this.marketplaceOrderIdsField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string Password {
            get {
                return this.passwordField;
            }
            set {
                this.passwordField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.1015")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.datacontract.org/2004/07/Quatalix.WebStore.ServiceContract")]
    public partial class DeletePendingPostback {
        
        private PendingSalesItem[] deletedPostbackItemsField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlArrayAttribute(IsNullable=true)]
        [System.Xml.Serialization.XmlArrayItemAttribute("PendingSalesItem")]
        public PendingSalesItem[] DeletedPostbackItems {
            get {
                return this.deletedPostbackItemsField;
            }
            set {
                this.deletedPostbackItemsField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.0.30319.1")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class GetWebStoreListCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        internal GetWebStoreListCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        /// <remarks/>
        public GetWebStoreList Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((GetWebStoreList)(this.results[0]));
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.0.30319.1")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class GetMarketplaceListCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        internal GetMarketplaceListCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.0.30319.1")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class AddWebStoreCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        internal AddWebStoreCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.0.30319.1")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class UpdateWebStoreCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        internal UpdateWebStoreCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.0.30319.1")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class DeleteWebStoreCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        internal DeleteWebStoreCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.0.30319.1")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class AddMarketplaceCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        internal AddMarketplaceCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.0.30319.1")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class UpdateMarketplaceCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        internal UpdateMarketplaceCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.0.30319.1")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class GetSellerTransactionsCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        internal GetSellerTransactionsCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        /// <remarks/>
        public GetSellerTransactions Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((GetSellerTransactions)(this.results[0]));
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.0.30319.1")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class CompleteSalesCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        internal CompleteSalesCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        /// <remarks/>
        public CompleteSales Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((CompleteSales)(this.results[0]));
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.0.30319.1")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class RevertSalesCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        internal RevertSalesCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        /// <remarks/>
        public RevertSales Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((RevertSales)(this.results[0]));
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.0.30319.1")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class GetPostbackRetryStatusCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        internal GetPostbackRetryStatusCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        /// <remarks/>
        public GetPostbackRetryStatus Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((GetPostbackRetryStatus)(this.results[0]));
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.0.30319.1")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class DeletePendingPostbackCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        internal DeletePendingPostbackCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        /// <remarks/>
        public DeletePendingPostback Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((DeletePendingPostback)(this.results[0]));
            }
        }
    }
}

#pragma warning restore 1591
