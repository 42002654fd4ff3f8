namespace ixraLio.pl.waw.galvolio.b2b {
    using System;
    using System.Web.Services;
    using System.Diagnostics;
    using System.Web.Services.Protocols;
    using System.Xml.Serialization;
    using System.ComponentModel;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.8.4161.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Web.Services.WebServiceBindingAttribute(Name="Library_Api2_MainBinding", Namespace="https://b2b.galvolio.waw.pl/api2")]
    public partial class Library_Api2_MainService : System.Web.Services.Protocols.SoapHttpClientProtocol {
        
        private System.Threading.SendOrPostCallback getListProductOperationCompleted;
        
        private System.Threading.SendOrPostCallback getPictureOperationCompleted;
        
        private bool useDefaultCredentialsSetExplicitly;
        
        public Library_Api2_MainService() {
            this.Url = global::ixraLio.Properties.Settings.Default.ixraLio_pl_waw_galvolio_b2b_Library_Api2_MainService;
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
        
        public event getListProductCompletedEventHandler getListProductCompleted;
        
        public event getPictureCompletedEventHandler getPictureCompleted;
        
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("https://b2b.galvolio.waw.pl/api2#getListProduct", RequestNamespace="https://b2b.galvolio.waw.pl/api2", ResponseNamespace="https://b2b.galvolio.waw.pl/api2")]
        [return: System.Xml.Serialization.SoapElementAttribute("return")]
        public object[] getListProduct(object[] credentials) {
            object[] results = this.Invoke("getListProduct", new object[] {
                        credentials});
            return ((object[])(results[0]));
        }
        
        public void getListProductAsync(object[] credentials) {
            this.getListProductAsync(credentials, null);
        }
        
        public void getListProductAsync(object[] credentials, object userState) {
            if ((this.getListProductOperationCompleted == null)) {
                this.getListProductOperationCompleted = new System.Threading.SendOrPostCallback(this.OngetListProductOperationCompleted);
            }
            this.InvokeAsync("getListProduct", new object[] {
                        credentials}, this.getListProductOperationCompleted, userState);
        }
        
        private void OngetListProductOperationCompleted(object arg) {
            if ((this.getListProductCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.getListProductCompleted(this, new getListProductCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("https://b2b.galvolio.waw.pl/api2#getPicture", RequestNamespace="https://b2b.galvolio.waw.pl/api2", ResponseNamespace="https://b2b.galvolio.waw.pl/api2")]
        [return: System.Xml.Serialization.SoapElementAttribute("return")]
        public object[] getPicture(string hash, string md5) {
            object[] results = this.Invoke("getPicture", new object[] {
                        hash,
                        md5});
            return ((object[])(results[0]));
        }
        
        public void getPictureAsync(string hash, string md5) {
            this.getPictureAsync(hash, md5, null);
        }
        
        public void getPictureAsync(string hash, string md5, object userState) {
            if ((this.getPictureOperationCompleted == null)) {
                this.getPictureOperationCompleted = new System.Threading.SendOrPostCallback(this.OngetPictureOperationCompleted);
            }
            this.InvokeAsync("getPicture", new object[] {
                        hash,
                        md5}, this.getPictureOperationCompleted, userState);
        }
        
        private void OngetPictureOperationCompleted(object arg) {
            if ((this.getPictureCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.getPictureCompleted(this, new getPictureCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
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
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.8.4161.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class getListProductCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        internal getListProductCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        public object[] Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((object[])(this.results[0]));
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.8.4161.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class getPictureCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        internal getPictureCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        public object[] Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((object[])(this.results[0]));
            }
        }
    }
}
