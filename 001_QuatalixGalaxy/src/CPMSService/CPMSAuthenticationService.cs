using System.Xml.Serialization;
using System;
namespace Quatalix.Galaxy.CPMSService {
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.ServiceContractAttribute(Namespace="", ConfigurationName="CPMSService.CPMSAuthenticationService")]
    public interface CPMSAuthenticationService {
        
        // CODEGEN: Generating message contract since the operation Authenticate is neither RPC nor document wrapped.
        /// <remarks/>
        [System.ServiceModel.OperationContractAttribute(Action="urn:CPMSAuthenticationService/Authenticate", ReplyAction="urn:CPMSAuthenticationService/AuthenticateResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Error), Action="urn:CPMSAuthenticationService/AuthenticateErrorFault", Name="Error")]
        PostageUserAuthData Authenticate(string username, string password, string crid, string permitNumber, string mid, string macAddress);
        
        // CODEGEN: Generating message contract since the operation AuthenticateWithReturnsPermitNumber is neither RPC nor document wrapped.
        /// <remarks/>
        [System.ServiceModel.OperationContractAttribute(Action="urn:CPMSAuthenticationService/AuthenticateWithReturnsPermitNumber", ReplyAction="urn:CPMSAuthenticationService/AuthenticateWithReturnsPermitNumberResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Error), Action="urn:CPMSAuthenticationService/AuthenticateWithReturnsPermitNumberErrorFault" +
            "", Name="Error")]
        PostageUserAuthData AuthenticateWithReturnsPermitNumber(string username, string password, string crid, string permitNumber, string mid, string macAddress, string returnsPermitNumber);
    }
}
