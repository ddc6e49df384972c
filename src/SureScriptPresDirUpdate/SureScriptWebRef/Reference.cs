#pragma warning disable 1591

namespace SureScriptPresDirUpdate.SureScriptWebRef {
    using System;
    using System.Web.Services;
    using System.Diagnostics;
    using System.Web.Services.Protocols;
    using System.Xml.Serialization;
    using System.ComponentModel;
    using SureScriptPresDirUpdate.HLSWebRef;
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "2.0.50727.4927")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Web.Services.WebServiceBindingAttribute(Name="SurescriptsWebServiceSoap", Namespace="http://tempuri.org/")]
    public partial class SurescriptsWebService : System.Web.Services.Protocols.SoapHttpClientProtocol {
        
        private System.Threading.SendOrPostCallback SSRequestOperationCompleted;
        
        private System.Threading.SendOrPostCallback SSDirectoryRequestOperationCompleted;
        
        private System.Threading.SendOrPostCallback SSDirectoryDownloadRequestOperationCompleted;
        
        private System.Threading.SendOrPostCallback SSPrescriberZipDownloadOperationCompleted;
        
        private System.Threading.SendOrPostCallback SSIncomingResponseOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetSSPrescriberDataOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetVendorDataOperationCompleted;
        
        private bool useDefaultCredentialsSetExplicitly;
        
        /// <remarks/>
        public SurescriptsWebService() {
            this.Url = global::SureScriptPresDirUpdate.Properties.Settings.Default.SureScriptPresDirUpdate_SureScriptWebRef_SurescriptsWebService;
            if ((this.IsLocalFileSystemWebService(this.Url) == true)) {
                this.UseDefaultCredentials = true;
                this.useDefaultCredentialsSetExplicitly = false;
            }
            else {
                this.useDefaultCredentialsSetExplicitly = true;
            }
        }
        
        public new string Url {
            get {
                return base.Url;
            }
            set {
                if ((((this.IsLocalFileSystemWebService(base.Url) == true) 
                            && (this.useDefaultCredentialsSetExplicitly == false)) 
                            && (this.IsLocalFileSystemWebService(value) == false))) {
                    base.UseDefaultCredentials = false;
                }
                base.Url = value;
            }
        }
        
        public new bool UseDefaultCredentials {
            get {
                return base.UseDefaultCredentials;
            }
            set {
                base.UseDefaultCredentials = value;
                this.useDefaultCredentialsSetExplicitly = true;
            }
        }
        
        /// <remarks/>
        public event SSRequestCompletedEventHandler SSRequestCompleted;
        
        /// <remarks/>
        public event SSDirectoryRequestCompletedEventHandler SSDirectoryRequestCompleted;
        
        /// <remarks/>
        public event SSDirectoryDownloadRequestCompletedEventHandler SSDirectoryDownloadRequestCompleted;
        
        /// <remarks/>
        public event SSPrescriberZipDownloadCompletedEventHandler SSPrescriberZipDownloadCompleted;
        
        /// <remarks/>
        public event SSIncomingResponseCompletedEventHandler SSIncomingResponseCompleted;
        
        /// <remarks/>
        public event GetSSPrescriberDataCompletedEventHandler GetSSPrescriberDataCompleted;
        
        /// <remarks/>
        public event GetVendorDataCompletedEventHandler GetVendorDataCompleted;
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/SSRequest", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string SSRequest(string SSRequestURL, string SSUser, string SSPassword, string XMLString) {
            object[] results = this.Invoke("SSRequest", new object[] {
                        SSRequestURL,
                        SSUser,
                        SSPassword,
                        XMLString});
            return ((string)(results[0]));
        }
        
        /// <remarks/>
        public void SSRequestAsync(string SSRequestURL, string SSUser, string SSPassword, string XMLString) {
            this.SSRequestAsync(SSRequestURL, SSUser, SSPassword, XMLString, null);
        }
        
        /// <remarks/>
        public void SSRequestAsync(string SSRequestURL, string SSUser, string SSPassword, string XMLString, object userState) {
            if ((this.SSRequestOperationCompleted == null)) {
                this.SSRequestOperationCompleted = new System.Threading.SendOrPostCallback(this.OnSSRequestOperationCompleted);
            }
            this.InvokeAsync("SSRequest", new object[] {
                        SSRequestURL,
                        SSUser,
                        SSPassword,
                        XMLString}, this.SSRequestOperationCompleted, userState);
        }
        
        private void OnSSRequestOperationCompleted(object arg) {
            if ((this.SSRequestCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.SSRequestCompleted(this, new SSRequestCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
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
        public void SSDirectoryRequestAsync(string SSRequestURL, string XMLString) {
            this.SSDirectoryRequestAsync(SSRequestURL, XMLString, null);
        }
        
        /// <remarks/>
        public void SSDirectoryRequestAsync(string SSRequestURL, string XMLString, object userState) {
            if ((this.SSDirectoryRequestOperationCompleted == null)) {
                this.SSDirectoryRequestOperationCompleted = new System.Threading.SendOrPostCallback(this.OnSSDirectoryRequestOperationCompleted);
            }
            this.InvokeAsync("SSDirectoryRequest", new object[] {
                        SSRequestURL,
                        XMLString}, this.SSDirectoryRequestOperationCompleted, userState);
        }
        
        private void OnSSDirectoryRequestOperationCompleted(object arg) {
            if ((this.SSDirectoryRequestCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.SSDirectoryRequestCompleted(this, new SSDirectoryRequestCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/SSDirectoryDownloadRequest", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string SSDirectoryDownloadRequest(string SSRequestURL, string SSZipURL, string filename, string PharmacyName, string SSUser, string SSPassword, string XMLString) {
            object[] results = this.Invoke("SSDirectoryDownloadRequest", new object[] {
                        SSRequestURL,
                        SSZipURL,
                        filename,
                        PharmacyName,
                        SSUser,
                        SSPassword,
                        XMLString});
            return ((string)(results[0]));
        }
        
        /// <remarks/>
        public void SSDirectoryDownloadRequestAsync(string SSRequestURL, string SSZipURL, string filename, string PharmacyName, string SSUser, string SSPassword, string XMLString) {
            this.SSDirectoryDownloadRequestAsync(SSRequestURL, SSZipURL, filename, PharmacyName, SSUser, SSPassword, XMLString, null);
        }
        
        /// <remarks/>
        public void SSDirectoryDownloadRequestAsync(string SSRequestURL, string SSZipURL, string filename, string PharmacyName, string SSUser, string SSPassword, string XMLString, object userState) {
            if ((this.SSDirectoryDownloadRequestOperationCompleted == null)) {
                this.SSDirectoryDownloadRequestOperationCompleted = new System.Threading.SendOrPostCallback(this.OnSSDirectoryDownloadRequestOperationCompleted);
            }
            this.InvokeAsync("SSDirectoryDownloadRequest", new object[] {
                        SSRequestURL,
                        SSZipURL,
                        filename,
                        PharmacyName,
                        SSUser,
                        SSPassword,
                        XMLString}, this.SSDirectoryDownloadRequestOperationCompleted, userState);
        }
        
        private void OnSSDirectoryDownloadRequestOperationCompleted(object arg) {
            if ((this.SSDirectoryDownloadRequestCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.SSDirectoryDownloadRequestCompleted(this, new SSDirectoryDownloadRequestCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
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
        
        /// <remarks/>
        public void SSPrescriberZipDownloadAsync(string SSZipURL, string filename, string SSUser, string SSPassword) {
            this.SSPrescriberZipDownloadAsync(SSZipURL, filename, SSUser, SSPassword, null);
        }
        
        /// <remarks/>
        public void SSPrescriberZipDownloadAsync(string SSZipURL, string filename, string SSUser, string SSPassword, object userState) {
            if ((this.SSPrescriberZipDownloadOperationCompleted == null)) {
                this.SSPrescriberZipDownloadOperationCompleted = new System.Threading.SendOrPostCallback(this.OnSSPrescriberZipDownloadOperationCompleted);
            }
            this.InvokeAsync("SSPrescriberZipDownload", new object[] {
                        SSZipURL,
                        filename,
                        SSUser,
                        SSPassword}, this.SSPrescriberZipDownloadOperationCompleted, userState);
        }
        
        private void OnSSPrescriberZipDownloadOperationCompleted(object arg) {
            if ((this.SSPrescriberZipDownloadCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.SSPrescriberZipDownloadCompleted(this, new SSPrescriberZipDownloadCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/SSIncomingResponse", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string SSIncomingResponse(string SSRequestURL, string SSUser, string SSPassword, string XMLString) {
            object[] results = this.Invoke("SSIncomingResponse", new object[] {
                        SSRequestURL,
                        SSUser,
                        SSPassword,
                        XMLString});
            return ((string)(results[0]));
        }
        
        /// <remarks/>
        public void SSIncomingResponseAsync(string SSRequestURL, string SSUser, string SSPassword, string XMLString) {
            this.SSIncomingResponseAsync(SSRequestURL, SSUser, SSPassword, XMLString, null);
        }
        
        /// <remarks/>
        public void SSIncomingResponseAsync(string SSRequestURL, string SSUser, string SSPassword, string XMLString, object userState) {
            if ((this.SSIncomingResponseOperationCompleted == null)) {
                this.SSIncomingResponseOperationCompleted = new System.Threading.SendOrPostCallback(this.OnSSIncomingResponseOperationCompleted);
            }
            this.InvokeAsync("SSIncomingResponse", new object[] {
                        SSRequestURL,
                        SSUser,
                        SSPassword,
                        XMLString}, this.SSIncomingResponseOperationCompleted, userState);
        }
        
        private void OnSSIncomingResponseOperationCompleted(object arg) {
            if ((this.SSIncomingResponseCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.SSIncomingResponseCompleted(this, new SSIncomingResponseCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/GetSSPrescriberData", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataTable GetSSPrescriberData(string Query, string SSDirUser, string SSDirPassword) {
            object[] results = this.Invoke("GetSSPrescriberData", new object[] {
                        Query,
                        SSDirUser,
                        SSDirPassword});
            return ((System.Data.DataTable)(results[0]));
        }
        
        /// <remarks/>
        public void GetSSPrescriberDataAsync(string Query, string SSDirUser, string SSDirPassword) {
            this.GetSSPrescriberDataAsync(Query, SSDirUser, SSDirPassword, null);
        }
        
        /// <remarks/>
        public void GetSSPrescriberDataAsync(string Query, string SSDirUser, string SSDirPassword, object userState) {
            if ((this.GetSSPrescriberDataOperationCompleted == null)) {
                this.GetSSPrescriberDataOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetSSPrescriberDataOperationCompleted);
            }
            this.InvokeAsync("GetSSPrescriberData", new object[] {
                        Query,
                        SSDirUser,
                        SSDirPassword}, this.GetSSPrescriberDataOperationCompleted, userState);
        }
        
        private void OnGetSSPrescriberDataOperationCompleted(object arg) {
            if ((this.GetSSPrescriberDataCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetSSPrescriberDataCompleted(this, new GetSSPrescriberDataCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/GetVendorData", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataTable GetVendorData(string Query, string VendorAccountNumber, string VendorLogin, string VendorPassword) {
            object[] results = this.Invoke("GetVendorData", new object[] {
                        Query,
                        VendorAccountNumber,
                        VendorLogin,
                        VendorPassword});
            return ((System.Data.DataTable)(results[0]));
        }
        
        /// <remarks/>
        public void GetVendorDataAsync(string Query, string VendorAccountNumber, string VendorLogin, string VendorPassword) {
            this.GetVendorDataAsync(Query, VendorAccountNumber, VendorLogin, VendorPassword, null);
        }
        
        /// <remarks/>
        public void GetVendorDataAsync(string Query, string VendorAccountNumber, string VendorLogin, string VendorPassword, object userState) {
            if ((this.GetVendorDataOperationCompleted == null)) {
                this.GetVendorDataOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetVendorDataOperationCompleted);
            }
            this.InvokeAsync("GetVendorData", new object[] {
                        Query,
                        VendorAccountNumber,
                        VendorLogin,
                        VendorPassword}, this.GetVendorDataOperationCompleted, userState);
        }
        
        private void OnGetVendorDataOperationCompleted(object arg) {
            if ((this.GetVendorDataCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetVendorDataCompleted(this, new GetVendorDataCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        public new void CancelAsync(object userState) {
            base.CancelAsync(userState);
        }
        
        private bool IsLocalFileSystemWebService(string url) {
            if (((url == null) 
                        || (url == string.Empty))) {
                return false;
            }
            System.Uri wsUri = new System.Uri(url);
            if (((wsUri.Port >= 1024) 
                        && (string.Compare(wsUri.Host, "localHost", System.StringComparison.OrdinalIgnoreCase) == 0))) {
                return true;
            }
            return false;
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "2.0.50727.4927")]
    public delegate void SSRequestCompletedEventHandler(object sender, SSRequestCompletedEventArgs e);
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "2.0.50727.4927")]
    public delegate void SSDirectoryRequestCompletedEventHandler(object sender, SSDirectoryRequestCompletedEventArgs e);
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "2.0.50727.4927")]
    public delegate void SSDirectoryDownloadRequestCompletedEventHandler(object sender, SSDirectoryDownloadRequestCompletedEventArgs e);
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "2.0.50727.4927")]
    public delegate void SSPrescriberZipDownloadCompletedEventHandler(object sender, SSPrescriberZipDownloadCompletedEventArgs e);
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "2.0.50727.4927")]
    public delegate void SSIncomingResponseCompletedEventHandler(object sender, SSIncomingResponseCompletedEventArgs e);
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "2.0.50727.4927")]
    public delegate void GetSSPrescriberDataCompletedEventHandler(object sender, GetSSPrescriberDataCompletedEventArgs e);
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "2.0.50727.4927")]
    public delegate void GetVendorDataCompletedEventHandler(object sender, GetVendorDataCompletedEventArgs e);
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "2.0.50727.4927")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class SSRequestCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        internal SSRequestCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        /// <remarks/>
        public string Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((string)(this.results[0]));
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "2.0.50727.4927")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class SSDirectoryRequestCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        internal SSDirectoryRequestCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        /// <remarks/>
        public string Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((string)(this.results[0]));
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "2.0.50727.4927")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class SSDirectoryDownloadRequestCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        internal SSDirectoryDownloadRequestCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        /// <remarks/>
        public string Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((string)(this.results[0]));
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "2.0.50727.4927")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class SSPrescriberZipDownloadCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        internal SSPrescriberZipDownloadCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        /// <remarks/>
        public string Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((string)(this.results[0]));
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "2.0.50727.4927")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class GetSSPrescriberDataCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        internal GetSSPrescriberDataCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        /// <remarks/>
        public System.Data.DataTable Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((System.Data.DataTable)(this.results[0]));
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "2.0.50727.4927")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class GetVendorDataCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        internal GetVendorDataCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        /// <remarks/>
        public System.Data.DataTable Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((System.Data.DataTable)(this.results[0]));
            }
        }
    }
}

#pragma warning restore 1591
