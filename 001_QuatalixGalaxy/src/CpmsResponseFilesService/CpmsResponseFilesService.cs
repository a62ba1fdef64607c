namespace Quatalix.Galaxy.CpmsResponseFilesService {
    using System.Xml.Serialization;
    using System.Collections.Generic;
    using System;
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.ServiceContractAttribute(Namespace="", ConfigurationName="CpmsResponseFilesService.CpmsResponseFilesService")]
    public interface CpmsResponseFilesService {
        
        // CODEGEN: Generating message contract since the operation GetResponseFiles is neither RPC nor document wrapped.
        /// <remarks/>
        [System.ServiceModel.OperationContractAttribute(Action="urn:CpmsResponseFilesService/GetResponseFiles", ReplyAction="urn:CpmsResponseFilesService/GetResponseFilesResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Error), Action="urn:CpmsResponseFilesService/GetResponseFilesErrorFault", Name="Error")]
        System.Collections.Generic.List<ResponseFile> GetResponseFiles(long accountId, string passphraseOrToken, string mid, System.Nullable<System.DateTime> lastDateTime);
    }
}
