namespace Quatalix.Galaxy.AccountInformationService {
    using System;
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.8.3761.0")]
    public delegate void AccountAndContractInformationCompletedEventHandler(object sender, AccountAndContractInformationCompletedEventArgs e);
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.8.3761.0")]
    public delegate void AccountAndContractInformationXMLCompletedEventHandler(object sender, AccountAndContractInformationXMLCompletedEventArgs e);
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.3761.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="www.shipping-vendor.example/AccountInformationService")]
    public enum AccountAndContractMeterType {
        
        /// <remarks/>
        Usps = 0,
        
        /// <remarks/>
        ResellerUsps = 1,
        
        /// <remarks/>
        Retail = 2,
        
        /// <remarks/>
        Cpms = 3,
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.8.3761.0")]
    public delegate void AccountInformationLogCompletedEventHandler(object sender, AccountInformationLogCompletedEventArgs e);
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.8.3761.0")]
    public delegate void AccountInformationLogXMLCompletedEventHandler(object sender, AccountInformationLogXMLCompletedEventArgs e);
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.8.3761.0")]
    public delegate void AccountInformationV1CompletedEventHandler(object sender, AccountInformationV1CompletedEventArgs e);
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.8.3761.0")]
    public delegate void AccountInformationV1XMLCompletedEventHandler(object sender, AccountInformationV1XMLCompletedEventArgs e);
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.8.3761.0")]
    public delegate void AccountInformationV2CompletedEventHandler(object sender, AccountInformationV2CompletedEventArgs e);
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.8.3761.0")]
    public delegate void AccountInformationV2XMLCompletedEventHandler(object sender, AccountInformationV2XMLCompletedEventArgs e);
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.3761.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="www.shipping-vendor.example/AccountInformationService")]
    public enum AccountMeterType {
        
        /// <remarks/>
        Usps = 0,
        
        /// <remarks/>
        ResellerUsps = 1,
        
        /// <remarks/>
        Retail = 2,
        
        /// <remarks/>
        Cpms = 3,
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.8.3761.0")]
    public delegate void CheckInsuranceAgreementCompletedEventHandler(object sender, CheckInsuranceAgreementCompletedEventArgs e);
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.8.3761.0")]
    public delegate void CheckInsuranceAgreementXMLCompletedEventHandler(object sender, CheckInsuranceAgreementXMLCompletedEventArgs e);
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.8.3761.0")]
    public delegate void GetRateBlobCompletedEventHandler(object sender, GetRateBlobCompletedEventArgs e);
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.8.3761.0")]
    public delegate void GetRateBlobXMLCompletedEventHandler(object sender, GetRateBlobXMLCompletedEventArgs e);
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.3761.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="www.shipping-vendor.example/AccountInformationService")]
    public enum SbpRatingModelType {
        
        /// <remarks/>
        None = 0,
        
        /// <remarks/>
        ReverseRating = 1,
        
        /// <remarks/>
        AverageWeight = 2,
        
        /// <remarks/>
        AverageRate = 3,
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.8.3761.0")]
    public delegate void ValidateAccountEmailCompletedEventHandler(object sender, ValidateAccountEmailCompletedEventArgs e);
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.8.3761.0")]
    public delegate void ValidateAccountEmailXMLCompletedEventHandler(object sender, ValidateAccountEmailXMLCompletedEventArgs e);
}
