#pragma warning disable 1591

namespace SureScriptPresDirUpdate.HLSWebRef {
    using System.Web.Services;
    using System.Web.Services.Protocols;
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "2.0.50727.4927")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Web.Services.WebServiceBindingAttribute(Name="HLSWebServiceSoap", Namespace="http://tempuri.org/")]
    public partial class HLSWebService : System.Web.Services.Protocols.SoapHttpClientProtocol {
        
        /// <remarks/>
        public HLSWebService() {
            this.Url = global::SureScriptPresDirUpdate.Properties.Settings.Default.SureScriptPresDirUpdate_HLSWebRef_HLSWebService;
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/SSDirectoryRequest", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string SSDirectoryRequest(string SSRequestURL, string XMLString) {
            object[] results = this.Invoke("SSDirectoryRequest", new object[] {
                        SSRequestURL,
                        XMLString});
            return ((string)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/SSPrescriberZipDownload", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string SSPrescriberZipDownload(string SSZipURL, string filename, string SSUser, string SSPassword) {
            object[] results = this.Invoke("SSPrescriberZipDownload", new object[] {
                        SSZipURL,
                        filename,
                        SSUser,
                        SSPassword});
            return ((string)(results[0]));
        }
    }
}

#pragma warning restore 1591
