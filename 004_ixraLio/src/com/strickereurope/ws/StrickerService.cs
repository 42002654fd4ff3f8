namespace ixraLio.com.strickereurope.ws {
    using System.Web.Services;
    using System.Web.Services.Protocols;
    using System.Xml.Serialization;
    using System.ComponentModel;
    
    
    /// <remarks/>
    /// Client of the Stricker web service (services/v1): the calls that objekty/online/Stricker makes.
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.8.4161.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Web.Services.WebServiceBindingAttribute(Name="StrickerServiceSoap", Namespace="http://ws.stricker-europe.com/services/v1")]
    public partial class StrickerService : System.Web.Services.Protocols.SoapHttpClientProtocol {
        
        /// <remarks/>
        public StrickerService() {
            this.Url = global::ixraLio.Properties.Settings.Default.ixraLio_com_strickereurope_ws_StrickerService;
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://ws.stricker-europe.com/services/v1/AuthenticateClient", RequestNamespace="http://ws.stricker-europe.com/services/v1", ResponseNamespace="http://ws.stricker-europe.com/services/v1", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public AuthenticateClientResp AuthenticateClient(string AccessKey) {
            object[] results = this.Invoke("AuthenticateClient", new object[] {
                        AccessKey});
            return ((AuthenticateClientResp)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://ws.stricker-europe.com/services/v1/ValidateSession", RequestNamespace="http://ws.stricker-europe.com/services/v1", ResponseNamespace="http://ws.stricker-europe.com/services/v1", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public ValidateSessionResp ValidateSession(string Token) {
            object[] results = this.Invoke("ValidateSession", new object[] {
                        Token});
            return ((ValidateSessionResp)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://ws.stricker-europe.com/services/v1/ProductsTree", RequestNamespace="http://ws.stricker-europe.com/services/v1", ResponseNamespace="http://ws.stricker-europe.com/services/v1", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public ProductsTreeResp ProductsTree(string Token, string Lang) {
            object[] results = this.Invoke("ProductsTree", new object[] {
                        Token,
                        Lang});
            return ((ProductsTreeResp)(results[0]));
        }
    }
}
