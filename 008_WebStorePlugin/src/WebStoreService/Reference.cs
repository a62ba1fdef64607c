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
}

#pragma warning restore 1591
