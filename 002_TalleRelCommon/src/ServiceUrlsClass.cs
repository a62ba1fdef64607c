/*
 * Holds the web-service and web-page addresses the application uses, starting from defaults in the
 * field initializers, and moves them to and from an XML file. A new instance starts with those
 * defaults. LoadFromXml then overwrites most fields from a file in the shape WriteXml produces.
 * The two UseCNSBP methods instead overwrite many fields with addresses written into the code for
 * one of two hosts. GetObjectFromXml and GetXmlFromObject do the XmlSerializer work for both file
 * methods and accept any type, each getting a fresh serializer from _CreateXmlSerializer. One
 * switch method also replaces a static ServicePointManager certificate callback, so its effect
 * reaches the whole process, not just this object.
 */
using System;
using System.IO;
using System.Xml;
using System.Xml.Serialization;
using System.Runtime.CompilerServices;
using System.Xml.Schema;
using System.Net;
using System.Net.Security;
using System.Security.Cryptography.X509Certificates;
namespace TalleRel.Common
{
	/// <summary>
	/// Makes ServiceUrls the root element when XmlSerializer reads or writes this class; each
	/// public field becomes a child element with the field's own name, so renaming a field changes
	/// the file format, and files written before the rename no longer fill it.
	/// </summary>
	[XmlRoot(ElementName="ServiceUrls")]
	public class ServiceUrlsClass
	{	
		#region Public Fields
        /// <summary>
        /// Starts as Production and is written out by WriteXml, but LoadFromXml ignores the stored
        /// element and takes the name from the file instead: loading C:\cfg\Staging.xml gives
        /// Staging. Replace removes every case-sensitive .xml, so Staging.XML stays Staging.XML and
        /// a.xml.xml becomes a.
        /// </summary>
        public string EnvironmentName = "Production";
		/// <summary>
		/// Starts as a Version built with its parameterless constructor; only LoadFromXml changes
		/// it here, and neither switch method touches it.
		/// </summary>
		public Version AppVersion = new Version() ;
		/// <summary>
		/// These initial values are the defaults. LoadFromXml copies from a freshly constructed
		/// instance, so an element missing from the file arrives with this same default and resets
		/// the field here rather than leaving its current value.
		/// </summary>
		public string LabelServerUrl = "https://labelserver.postage-vendor.example/LabelService/EwsLabelService.asmx"; 
		public string QuatalixGlobalShippingUrl = "https://labelserver.postage-vendor.example/Vendor.Services/LabelService.svc/soap";
		public string WebsiteUrl = "https://www.postage-vendor.example"; 
		public string AccountPagesUrl = "https://www.postage-vendor.example/Account/LogIn/"; 
		public string WebHelpUrl = "https://www.postage-vendor.example/ProHelp/"; 
		public string WebHelpMomUrl = "https://www.postage-vendor.example/ProMomHelp/";
        public string WebHelpEPwElsUrl = "http://www.postage-vendor.example/ProELSHelp/";
		public string InsuranceHelpUrl = "https://www.postage-vendor.example/vendor-usa/site/insurance.cfm"; 
		public string WebHelpLayoutsUrl = "https://www.postage-vendor.example/ProHelp/Default_CSH.htm#set_up_daz_gs/specify_default_labels_in_gs.htm"; 
		public string StreetLookupUrl = "http://www.postage-vendor.example/tools-resources/free-utility-tools/street-lookup"; 
		/// <summary>
		/// Not among the fields LoadFromXml copies, so a loaded file never changes it; both switch
		/// methods set it to this same value.
		/// </summary>
		public string CPMSStreetLookupUrl = "https://tools.usps.com/go/ZipLookupAction!input.action";

		/// <summary>
		/// These page addresses carry literal tokens such as $AccountNumber and $Password. Nothing
		/// in this class replaces them, so they stay exactly as written unless a caller substitutes
		/// them.
		/// </summary>
		public string WebSiteTermsAndConditionsUrl = "https://www.postage-vendor.example/Account/LogIn/?SerialNumber=$AccountNumber&AccountPW=$Password&Terms";
		public string WebSitePostageLogUrl = "https://www.postage-vendor.example/Account/LogIn/?SerialNumber=$AccountNumber&AccountPW=$Password&PostageLog=Yes"; 
		public string WebSiteScanFormUrl = "https://www.postage-vendor.example/Account/LogIn/?SerialNumber=$AccountNumber&AccountPW=$Password&ScanForm=Yes"; 
		public string WebSiteRefundRequestUrl = "https://www.postage-vendor.example/Account/LogIn/?SerialNumber=$AccountNumber&AccountPW=$Password&RefundRequest"; 
		/// <summary>
		/// Not copied by LoadFromXml, so it keeps its current value when a file is loaded; both
		/// switch methods do reassign it.
		/// </summary>
		public string ViewQuatalixInsuranceAgreementUrl = "https://www.postage-vendor.example/Account/LogIn/?SerialNumber=$AccountNumber&AccountPW=$Password&InsuranceAgreement"; 
		
		/// <summary>
		/// Both end with an open XMLInput= parameter, so text appended directly after the address
		/// becomes that parameter's value.
		/// </summary>
		public string RefundRequestApiUrl = "https://www.postage-vendor.example/ELS/ELSServices.cfc?method=RefundRequest&XMLInput=";
        public string TrackingStatusRequestApiUrl = "https://www.postage-vendor.example/ELS/ELSServices.cfc?method=StatusRequest&XMLInput=";

		public string DialAZipUrl = "https://www.address-service.example";
        /// <summary>
        /// Ends with a bare question mark, so query parameters are meant to be appended directly;
        /// the international address below has no query part.
        /// </summary>
        public string GetZoneTableUrl = "https://labelserver.postage-vendor.example/dazservice/v2.0/GetZoneChartForOriginZip?";
        public string GetIntlZoneTableUrl = "https://labelserver.postage-vendor.example/dazservice/v2.0/GetInternationalZoneChartByVersion";
        /// <summary>
        /// Ends with AcctNumber=, so the account number appended right after it becomes the value
        /// of that parameter.
        /// </summary>
        public string GetDemoStatusUrl = "https://www.address-service.example/ProAcctAuthorizer/ProAcctService.asmx/GetAccountStatus?AcctNumber="; 
		public string CheckAppVersionUrl = "https://www.address-service.example/VersionControl/VcService.asmx/CheckVersion";
        public string VerifyAddressUrl = "https://labelserver.postage-vendor.example/dazservice/v2.0/MethodISAPIZIPXMLValidate?input=";
		
		public string AccountInformationUrl = "https://labelserver.postage-vendor.example/LabelService/AccountInformationService.asmx"; 
		public string GetCountryRulesUrl = "https://labelserver.postage-vendor.example/LabelService/Account.asmx"; 
		public string InsuranceAgreementConfirmationUrl = "https://labelserver.postage-vendor.example/LabelService/Account.asmx/InsuranceAgreement"; 

		public string GetScanFormUrl = "https://www.postage-vendor.example/ELS/ELSServices.cfc?method=SCANRequest&XMLInput=";  
		/// <summary>
		/// Uses the token $AccountWebPassword rather than $Password like its neighbours, and
		/// neither switch method changes it.
		/// </summary>
		public string GetFirmBookUrl = "https://www.postage-vendor.example/Account/LogIn/?SerialNumber=$AccountNumber&AccountPW=$AccountWebPassword&RequestFrom=Firmbook";
		public string VersionControlUrl = "http://labelserver.postage-vendor.example"; 
		public string ReleaseManagerUrl = "https://labelserver.postage-vendor.example/VersionControlService/ReleaseManager.asmx"; 
		public string HfpuFacilityFinderUrl = "https://labelserver.postage-vendor.example/HfpuFacilityFinder/HfpuFacility.asmx"; 
		
		public string WebStoreServiceUrl = "https://labelserver.postage-vendor.example/WebStoreService/WebStoreService.svc/soap"; 
		public string WebStoreManagerUrl = "https://www.postage-vendor.example/Account/Login/?SerialNumber=$AccountNumber&AccountPW=$Password&ManageStores=V2";
		public string WebStoreHelpUrl = "http://www.postage-vendor.example/marketplaces"; 

		/// <summary>
		/// These carry a $TrackingNumber token as well; neither switch method assigns them, so they
		/// keep defaults or loaded values.
		/// </summary>
		public string CanadaPostReturnLabelsUrl = "https://www.postage-vendor.example/Account/LogIn/?SerialNumber=$AccountNumber&AccountPW=$Password&TrackingNumber=$TrackingNumber&RequestFrom=CanadaPostReturns"; 
		public string CanadaPostStatusCheckUrl = "http://www.canadapost.ca/cpotools/apps/track/personal/findByTrackNumber?trackingNumber=$TrackingNumber"; 

	    public string PayOnUseAndAddressBookInfoUrl = "http://www.postage-vendor.example/landing-pages/outback-splash-pro"; 		
		public string QuatalixGlobalServiceInfoUrl = "http://www.postage-vendor.example/egs"; 
		public string SplashScreenUrl = "http://www.postage-vendor.example/landing-pages/pro/whats-new"; 

	    public string CPMSAuthenticationServiceUrl = "https://cpms.postage-vendor.example/CPMSService/CPMSAuthenticationService.svc/soap"; 
        public string CPMSResponseFilesServiceUrl = "https://cpms.postage-vendor.example/CPMSService/CpmsResponseFilesService.svc/soap"; 

		public string UspsWebsiteUrl = "http://www.usps.com"; 

		public string PSBTWebHelpUrl= "https://www.postage-vendor.example/ProHelp/";
		
		public string EMSMigrationUrl = "https://www.postage-vendor.example/Account/LogIn/?SerialNumber=$AccountNumber&AccountPW=$Password&RequestFrom=MigrateAccount";


        public string ShipTicketUrl = "https://www.postage-vendor.example/ShipTicketAPI/";

        public string FirstClassIntlFlatNonDocPostPrintImageUrl = "https://secure.image-host.example/img/rnt_kb_files/RNTimages/globalpost/newimage.png";

        /// <summary>
        /// Not copied by LoadFromXml and not set by either switch method, so only code outside this
        /// class can change it.
        /// </summary>
        public string FirstClassIntlFlatNonDocLearnMoreUrl = "https://www.postage-vendor.example/support/faq-answer/?id=000001845";

        public string AmazonPrivacyInfoUrl = "https://help.postage-vendor.example/app/answers/detail/a_id/6240";
        #endregion Public Fields
		
		#region Constructor 
		/// <summary>
		/// Empty because every default comes from the field initializers, which run before this
		/// body; XmlSerializer also needs this public parameterless constructor to create instances
		/// while deserializing.
		/// </summary>
		public ServiceUrlsClass() 
		{
		}
        #endregion Constructor

        #region Public Methods
        #region SSLErrorIgnoring
        /// <summary>
        /// Replaces the static ServicePointManager certificate callback with
        /// ValidateServerCertificate, which accepts a certificate only when no SSL policy error was
        /// found. Any callback registered earlier is dropped, not chained. The delegate also keeps
        /// this instance reachable for as long as it stays registered.
        /// </summary>
        public void IgnoreSSLerrors()
        {
            System.Net.ServicePointManager.ServerCertificateValidationCallback
                = new System.Net.Security.RemoteCertificateValidationCallback(ValidateServerCertificate);
        }
        #endregion SSLErrorIgnoring
     
        #region Switch Service Providers
        /// <summary>
        /// Points the label, account, CPMS, refund, tracking, scan-form and web-store addresses at
        /// the alternate host written below, after installing the certificate callback. Website,
        /// street-lookup, address, zone, version-control and facility addresses are set to their
        /// default values. Fields not assigned here keep whatever they held, including values from
        /// an earlier LoadFromXml; examples are QuatalixGlobalShippingUrl, GetFirmBookUrl, the
        /// CanadaPost fields and WebSiteTermsAndConditionsUrl. WebStoreManagerUrl gets a different
        /// query value than its default. EnvironmentName is not changed.
        /// </summary>
        public void UseCNSBPCatServer() 
        {
            // Runs before any address changes. The callback stays registered for the process after
            // this returns, and UseCNSBPProdServer does not remove it.
            IgnoreSSLerrors();
                
            this.LabelServerUrl = "https://cat1.postage-vendor.example/LabelService/EwsLabelService.asmx"; 
	        this.CPMSAuthenticationServiceUrl = "https://cat1.postage-vendor.example/CPMSService/CPMSAuthenticationService.svc/soap";
            this.CPMSResponseFilesServiceUrl = "https://cat1.postage-vendor.example/CPMSService/CpmsResponseFilesService.svc/soap"; 

        	this.WebsiteUrl = "https://www.postage-vendor.example"; 
            this.AccountPagesUrl = "https://cat1.postage-vendor.example/Account/LogIn/"; 
            this.WebHelpUrl = "https://cat1.postage-vendor.example/ProHelp/"; 
            this.WebHelpMomUrl = "https://cat1.postage-vendor.example/ProMomHelp/";
            this.InsuranceHelpUrl = "https://cat1.postage-vendor.example/vendor-usa/site/insurance.cfm"; 
            this.WebHelpLayoutsUrl = "https://cat1.postage-vendor.example/ProHelp/Default_CSH.htm#set_up_daz_gs/specify_default_labels_in_gs.htm"; 
            this.StreetLookupUrl = "http://www.postage-vendor.example/tools-resources/free-utility-tools/street-lookup"; 
            this.CPMSStreetLookupUrl = "https://tools.usps.com/go/ZipLookupAction!input.action";

            this.WebSitePostageLogUrl = "https://cat1.postage-vendor.example/Account/LogIn/?SerialNumber=$AccountNumber&AccountPW=$Password&PostageLog=Yes"; 
            this.WebSiteScanFormUrl = "https://cat1.postage-vendor.example/Account/LogIn/?SerialNumber=$AccountNumber&AccountPW=$Password&ScanForm=Yes"; 
            this.WebSiteRefundRequestUrl = "https://cat1.postage-vendor.example/Account/LogIn/?SerialNumber=$AccountNumber&AccountPW=$Password&RefundRequest"; 
            this.ViewQuatalixInsuranceAgreementUrl = "https://cat1.postage-vendor.example/Account/LogIn/?SerialNumber=$AccountNumber&AccountPW=$Password&InsuranceAgreement"; 
		
            this.RefundRequestApiUrl = "https://cat1.postage-vendor.example/ELS/ELSServices.cfc?method=RefundRequest&XMLInput=";
            this.TrackingStatusRequestApiUrl = "https://cat1.postage-vendor.example/ELS/ELSServices.cfc?method=StatusRequest&XMLInput=";

            this.DialAZipUrl = "https://www.address-service.example";
            this.GetDemoStatusUrl = "https://www.address-service.example/ProAcctAuthorizer/ProAcctService.asmx/GetAccountStatus?AcctNumber="; 
            this.CheckAppVersionUrl = "https://www.address-service.example/VersionControl/VcService.asmx/CheckVersion";
            this.VerifyAddressUrl = "https://labelserver.postage-vendor.example/dazservice/v2.0/MethodISAPIZIPXMLValidate?input=";
            this.GetZoneTableUrl = "https://labelserver.postage-vendor.example/dazservice/v2.0/GetZoneChartForOriginZip?";
            this.GetIntlZoneTableUrl = "https://labelserver.postage-vendor.example/dazservice/v2.0/GetInternationalZoneChartByVersion";
		
            this.AccountInformationUrl = "https://cat1.postage-vendor.example/LabelService/AccountInformationService.asmx"; 
            this.GetCountryRulesUrl = "https://cat1.postage-vendor.example/LabelService/Account.asmx"; 
            this.InsuranceAgreementConfirmationUrl = "https://cat1.postage-vendor.example/LabelService/Account.asmx/InsuranceAgreement"; 

            this.GetScanFormUrl = "https://cat1.postage-vendor.example/ELS/ELSServices.cfc?method=SCANRequest&XMLInput=";  

            this.VersionControlUrl = "http://labelserver.postage-vendor.example"; 
            this.ReleaseManagerUrl = "https://labelserver.postage-vendor.example/VersionControlService/ReleaseManager.asmx"; 
            this.HfpuFacilityFinderUrl = "https://labelserver.postage-vendor.example/HfpuFacilityFinder/HfpuFacility.asmx"; 
		
            this.WebStoreServiceUrl = "https://cat1.postage-vendor.example/WebStoreService/WebStoreService.svc/soap"; 
            this.WebStoreManagerUrl = "https://cat1.postage-vendor.example/Account/Login/?SerialNumber=$AccountNumber&AccountPW=$Password&ManageStores=Yes";
            this.WebStoreHelpUrl = "http://cat1.postage-vendor.example/ebaysolutions/tutorials"; 
 
            this.UspsWebsiteUrl = "http://www.usps.com"; 

            this.PSBTWebHelpUrl = "https://www.postage-vendor.example/ProHelp/";
        }

        /// <summary>
        /// Assigns mostly the same fields as UseCNSBPCatServer, but with production addresses. It
        /// leaves the certificate callback alone, so one installed earlier stays active. Several
        /// values differ from the field defaults: LabelServerUrl and the refund and tracking API
        /// fields use a different host than their initial values, and WebStoreServiceUrl moves to
        /// the website host. Unassigned fields and EnvironmentName keep their current values.
        /// </summary>
        public void UseCNSBPProdServer()
        {
	        this.LabelServerUrl = "https://cpms.postage-vendor.example/LabelService/EwsLabelService.asmx"; 
            this.CPMSAuthenticationServiceUrl = "https://cpms.postage-vendor.example/CPMSService/CPMSAuthenticationService.svc/soap";
            this.CPMSResponseFilesServiceUrl = "https://cpms.postage-vendor.example/CPMSService/CpmsResponseFilesService.svc/soap"; 
        
        	this.WebsiteUrl = "https://www.postage-vendor.example"; 
            this.AccountPagesUrl = "https://www.postage-vendor.example/Account/LogIn/"; 
            this.WebHelpUrl = "https://www.postage-vendor.example/ProHelp/"; 
            this.WebHelpMomUrl = "https://www.postage-vendor.example/ProMomHelp/";
            this.InsuranceHelpUrl = "https://www.postage-vendor.example/vendor-usa/site/insurance.cfm"; 
            this.WebHelpLayoutsUrl = "https://www.postage-vendor.example/ProHelp/Default_CSH.htm#set_up_daz_gs/specify_default_labels_in_gs.htm"; 
            this.StreetLookupUrl = "http://www.postage-vendor.example/tools-resources/free-utility-tools/street-lookup"; 
            this.CPMSStreetLookupUrl = "https://tools.usps.com/go/ZipLookupAction!input.action";

            this.WebSitePostageLogUrl = "https://www.postage-vendor.example/Account/LogIn/?SerialNumber=$AccountNumber&AccountPW=$Password&PostageLog=Yes"; 
            this.WebSiteScanFormUrl = "https://www.postage-vendor.example/Account/LogIn/?SerialNumber=$AccountNumber&AccountPW=$Password&ScanForm=Yes"; 
            this.WebSiteRefundRequestUrl = "https://www.postage-vendor.example/Account/LogIn/?SerialNumber=$AccountNumber&AccountPW=$Password&RefundRequest"; 
            this.ViewQuatalixInsuranceAgreementUrl = "https://www.postage-vendor.example/Account/LogIn/?SerialNumber=$AccountNumber&AccountPW=$Password&InsuranceAgreement"; 
		
            this.RefundRequestApiUrl = "https://cpms.postage-vendor.example/ELS/ELSServices.cfc?method=RefundRequest&XMLInput=";
            this.TrackingStatusRequestApiUrl = "https://cpms.postage-vendor.example/ELS/ELSServices.cfc?method=StatusRequest&XMLInput=";

            this.DialAZipUrl = "https://www.address-service.example";
            this.GetDemoStatusUrl = "https://www.address-service.example/ProAcctAuthorizer/ProAcctService.asmx/GetAccountStatus?AcctNumber="; 
            this.CheckAppVersionUrl = "https://www.address-service.example/VersionControl/VcService.asmx/CheckVersion";
            this.VerifyAddressUrl = "https://labelserver.postage-vendor.example/dazservice/v2.0/MethodISAPIZIPXMLValidate?input=";
            this.GetZoneTableUrl = "https://labelserver.postage-vendor.example/dazservice/v2.0/GetZoneChartForOriginZip?";
            this.GetIntlZoneTableUrl = "https://labelserver.postage-vendor.example/dazservice/v2.0/GetInternationalZoneChartByVersion";
		
            this.AccountInformationUrl = "https://cpms.postage-vendor.example/LabelService/AccountInformationService.asmx"; 
            this.GetCountryRulesUrl = "https://cpms.postage-vendor.example/LabelService/Account.asmx"; 
            this.InsuranceAgreementConfirmationUrl = "https://cpms.postage-vendor.example/LabelService/Account.asmx/InsuranceAgreement"; 
		
            // Stays on the website host, while the refund and tracking API fields above move to
            // another host.
            this.GetScanFormUrl = "https://www.postage-vendor.example/ELS/ELSServices.cfc?method=SCANRequest&XMLInput=";  
            this.VersionControlUrl = "http://labelserver.postage-vendor.example"; 
            this.ReleaseManagerUrl = "https://labelserver.postage-vendor.example/VersionControlService/ReleaseManager.asmx"; 
            this.HfpuFacilityFinderUrl = "https://labelserver.postage-vendor.example/HfpuFacilityFinder/HfpuFacility.asmx"; 
		
            this.WebStoreServiceUrl = "https://www.postage-vendor.example/WebStoreService/WebStoreService.svc/soap"; 
            this.WebStoreManagerUrl = "https://www.postage-vendor.example/Account/Login/?SerialNumber=$AccountNumber&AccountPW=$Password&ManageStores=Yes";
            this.WebStoreHelpUrl = "http://www.postage-vendor.example/ebaysolutions/tutorials"; 
 
            this.UspsWebsiteUrl = "http://www.usps.com"; 

            this.PSBTWebHelpUrl = "https://www.postage-vendor.example/ProHelp/";
        }
        #endregion Switch Service Providers
        #endregion


        #region Private Proc/Methods
        /// <summary>
        /// Matches RemoteCertificateValidationCallback. It returns true only for
        /// SslPolicyErrors.None, so any set flag makes the connection fail; those flags include a
        /// name mismatch, a chain error and a missing certificate. sender, certificate and chain
        /// are never inspected.
        /// </summary>
        private bool ValidateServerCertificate(object sender, X509Certificate certificate, X509Chain chain,
            SslPolicyErrors sslPolicyErrors)
        {
            bool returnValue = false;

            // Return true for no SSL errors encountered.

            if (sslPolicyErrors == SslPolicyErrors.None)
            {
                returnValue = true;
            }

            return returnValue;
        }

        #region Load Service Urls XML
        /// <summary>
        /// Reads the whole file, deserializes it into a separate instance and copies fields one by
        /// one onto this object, so references callers already hold stay valid. A missing or
        /// unreadable file throws from StreamReader before any field changes, and malformed XML
        /// throws from GetObjectFromXml, also before copying. A field is loaded only if it appears
        /// in the copy list below; CPMSStreetLookupUrl, ViewQuatalixInsuranceAgreementUrl and
        /// FirstClassIntlFlatNonDocLearnMoreUrl are not in it.
        /// </summary>
        public void LoadFromXml(string xmlFilePath)
		{
			string xmlDescription = string.Empty;
		
			// Read in the XML
			using( StreamReader streamReader = new StreamReader( xmlFilePath ) )
			{
			
				xmlDescription = streamReader.ReadToEnd() ;
			}
						
			
			// This instance only supplies its Type; the object returned by deserialization
			// replaces it.
			ServiceUrlsClass serviceUrls = new ServiceUrlsClass();			
			
			
			// convert the file
			serviceUrls = (ServiceUrlsClass)GetObjectFromXml(xmlDescription,serviceUrls.GetType() );

			// Each assignment copies a string or Version reference. A value left at its
			// initializer default because the element was absent still overwrites what this object
			// held.
			this.AppVersion = serviceUrls.AppVersion;
			this.WebsiteUrl = serviceUrls.WebsiteUrl;
			this.AccountInformationUrl = serviceUrls.AccountInformationUrl;
			this.AccountPagesUrl = serviceUrls.AccountPagesUrl;
			this.CheckAppVersionUrl = serviceUrls.CheckAppVersionUrl;
			this.CPMSAuthenticationServiceUrl = serviceUrls.CPMSAuthenticationServiceUrl;
			this.CPMSResponseFilesServiceUrl = serviceUrls.CPMSResponseFilesServiceUrl;
			this.DialAZipUrl = serviceUrls.DialAZipUrl;
			this.GetCountryRulesUrl = serviceUrls.GetCountryRulesUrl;
			this.GetDemoStatusUrl = serviceUrls.GetDemoStatusUrl;
			this.GetScanFormUrl = serviceUrls.GetScanFormUrl;
			this.GetFirmBookUrl = serviceUrls.GetFirmBookUrl;
			this.GetZoneTableUrl = serviceUrls.GetZoneTableUrl ;
			this.GetIntlZoneTableUrl = serviceUrls.GetIntlZoneTableUrl;
			this.HfpuFacilityFinderUrl = serviceUrls.HfpuFacilityFinderUrl;
			this.InsuranceAgreementConfirmationUrl = serviceUrls.InsuranceAgreementConfirmationUrl;
			this.InsuranceHelpUrl = serviceUrls.InsuranceHelpUrl;
			this.LabelServerUrl = serviceUrls.LabelServerUrl;
		    this.QuatalixGlobalShippingUrl = serviceUrls.QuatalixGlobalShippingUrl;
            this.RefundRequestApiUrl = serviceUrls.RefundRequestApiUrl;
            this.TrackingStatusRequestApiUrl = serviceUrls.TrackingStatusRequestApiUrl; 
			this.ReleaseManagerUrl = serviceUrls.ReleaseManagerUrl;
			this.StreetLookupUrl = serviceUrls.StreetLookupUrl;
			this.VerifyAddressUrl = serviceUrls.VerifyAddressUrl;
			this.VersionControlUrl = serviceUrls.VersionControlUrl;
			this.WebHelpLayoutsUrl = serviceUrls.WebHelpLayoutsUrl;
			this.WebHelpMomUrl = serviceUrls.WebHelpMomUrl;
            this.WebHelpEPwElsUrl = serviceUrls.WebHelpEPwElsUrl;
			this.WebHelpUrl = serviceUrls.WebHelpUrl;
			this.WebSitePostageLogUrl = serviceUrls.WebSitePostageLogUrl;
			this.WebSiteRefundRequestUrl = serviceUrls.WebSiteRefundRequestUrl;
			this.WebSiteScanFormUrl = serviceUrls.WebSiteScanFormUrl;
			this.WebStoreServiceUrl = serviceUrls.WebStoreServiceUrl;
			this.WebStoreManagerUrl = serviceUrls.WebStoreManagerUrl;
			this.WebStoreHelpUrl = serviceUrls.WebStoreHelpUrl;
			this.CanadaPostReturnLabelsUrl = serviceUrls.CanadaPostReturnLabelsUrl;
			this.CanadaPostStatusCheckUrl = serviceUrls.CanadaPostStatusCheckUrl;
			this.PayOnUseAndAddressBookInfoUrl = serviceUrls.PayOnUseAndAddressBookInfoUrl;
			this.QuatalixGlobalServiceInfoUrl = serviceUrls.QuatalixGlobalServiceInfoUrl;
			this.SplashScreenUrl = serviceUrls.SplashScreenUrl;
			this.UspsWebsiteUrl = serviceUrls.UspsWebsiteUrl;
			this.PSBTWebHelpUrl = serviceUrls.PSBTWebHelpUrl;
			this.EMSMigrationUrl = serviceUrls.EMSMigrationUrl;
		    this.ShipTicketUrl = serviceUrls.ShipTicketUrl;
		    this.FirstClassIntlFlatNonDocPostPrintImageUrl = serviceUrls.FirstClassIntlFlatNonDocPostPrintImageUrl;
		    this.WebSiteTermsAndConditionsUrl = serviceUrls.WebSiteTermsAndConditionsUrl;
		    this.AmazonPrivacyInfoUrl = serviceUrls.AmazonPrivacyInfoUrl;
            // Extract the environment name from the the file name
		    this.EnvironmentName = System.IO.Path.GetFileName(xmlFilePath).Replace(".xml", String.Empty);
		}
       #endregion Load Service Urls XML


	   #region Save Service Urls XML
        /// <summary>
        /// Serializes this instance, including EnvironmentName and every other public field, into
        /// one XML string and writes it to xmlFilePath, replacing an existing file. StreamWriter
        /// with only a path writes UTF-8 without a byte order mark, and LoadFromXml can read the
        /// result back.
        /// </summary>
        public void WriteXml(string xmlFilePath)		
		{
			// The whole document is built in memory first, so a serializer failure throws before
			// the file is opened and leaves any existing file untouched.
			string xmlData = GetXmlFromObject(this);

			using(StreamWriter streamWriter = new StreamWriter(xmlFilePath))
			{
				streamWriter.Write( xmlData );
			}
		}
		#endregion Save Service Urls XML
		
		/// <summary>
		/// Deserializes xml into an object of the given type, reading through an XmlReader that
		/// ignores DTDs and resolves no external resources. Failures include malformed XML, a root
		/// element the type does not expect, or a value that cannot be converted. Each is rethrown
		/// as a plain Exception carrying the original message and the original's inner exception,
		/// so the original exception's type and stack trace are lost.
		/// </summary>
		public object GetObjectFromXml(string xml, Type type)
		{
		
			StringReader stringReader = null;
			
			try
			{
				stringReader = new StringReader(xml);
				
				System.Xml.Serialization.XmlSerializer xmlSerializer = _CreateXmlSerializer( type );

				XmlReaderSettings readerSettings = new XmlReaderSettings();
				// Ignore skips a DOCTYPE instead of throwing, which the default Prohibit setting
				// would do; with no resolver set, nothing outside the string is fetched.
				readerSettings.DtdProcessing = DtdProcessing.Ignore;
				readerSettings.XmlResolver = null;

				return xmlSerializer.Deserialize(XmlReader.Create(stringReader, readerSettings));
				

			}
			catch(System.Exception e1)
			{
				throw new Exception(e1.Message, e1.InnerException);
			}
			finally
			{	
				// Runs after both success and failure; on success the deserialized object has
				// already been produced before the reader is closed.
				if (stringReader != null)
				{
					stringReader.Close();
					stringReader = null;
				}
			}
		}

		/// <summary>
		/// Serializes any object into XML text with no declaration and no namespace attributes, the
		/// form WriteXml stores. It is static, so it works without an instance, and a null obj
		/// throws before anything is written.
		/// </summary>
		public static string GetXmlFromObject(object obj)
		{

            XmlWriterSettings settings = new XmlWriterSettings();
            StringWriter stringWriter = null;

            try
            {
                stringWriter = new StringWriter();
                // This only affects WriteLine calls on the StringWriter itself; the XmlWriter uses
                // its own settings, and with indentation off by default it writes no line breaks
                // between elements.
                stringWriter.NewLine = String.Empty;

                System.Xml.Serialization.XmlSerializer xs;
                System.Xml.Serialization.XmlSerializerNamespaces ns = new System.Xml.Serialization.XmlSerializerNamespaces();

                // Mapping the empty prefix to the empty namespace stops XmlSerializer from adding
                // its usual xsi and xsd declarations to the root element.
                ns.Add("", "");
                // Without this, the declaration would name UTF-16, the encoding a StringWriter
                // reports, even though WriteXml saves the text as UTF-8.
                settings.OmitXmlDeclaration = true;

                XmlWriter writer = XmlWriter.Create(stringWriter, settings);

                xs = _CreateXmlSerializer(obj.GetType());
                xs.Serialize(writer, obj, ns);

                // Serialize flushes the XmlWriter before returning, so the StringWriter already
                // holds the complete document when it is read here.
                return stringWriter.ToString();
            }
            finally
            {

                if (stringWriter != null)
                {
                    stringWriter.Close();
                    stringWriter = null;
                }
            }
		}
							
		#endregion Public Methods

		#region Private Methods

		/// <summary>
		/// Builds a new XmlSerializer on every call. The XmlSerializer(Type) constructor reuses the
		/// code it generated for a type after the first time, so repeated calls for
		/// ServiceUrlsClass do not generate it again.
		/// </summary>
		private static System.Xml.Serialization.XmlSerializer _CreateXmlSerializer(System.Type type)
		{
			System.Xml.Serialization.XmlSerializer serializer = null;

			// Serializer
			serializer = new System.Xml.Serialization.XmlSerializer(type);
			
			return serializer;
		}



		#endregion Private Methods
		
	}
}
