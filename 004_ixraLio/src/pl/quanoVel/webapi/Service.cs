namespace ixraLio.pl.quanoVel.webapi {
    using System;
    using System.Web.Services;
    using System.Diagnostics;
    using System.Web.Services.Protocols;
    using System.Xml.Serialization;
    
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.8.4161.0")]
    [System.Web.Services.WebServiceBindingAttribute(Name="ServiceSoap", Namespace="http://www.elinkx.cz")]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(Product))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(Response))]
    public class Service : System.Web.Services.Protocols.SoapHttpClientProtocol {
        
        private System.Threading.SendOrPostCallback getProductDetailOperationCompleted;
        
        private System.Threading.SendOrPostCallback createNewOrderOperationCompleted;
        
        private System.Threading.SendOrPostCallback createNewOrderCustomerOperationCompleted;
        
        private System.Threading.SendOrPostCallback getProductCatalogueStockDownloadXMLOperationCompleted;
        
        private System.Threading.SendOrPostCallback getTransportationListOperationCompleted;
        
        private System.Threading.SendOrPostCallback getProductCatalogueDownloadXMLOperationCompleted;
        
        private System.Threading.SendOrPostCallback getProductCatalogueDownloadZIPOperationCompleted;
        
        private System.Threading.SendOrPostCallback getProductInformationListOperationCompleted;
        
        private System.Threading.SendOrPostCallback getProductSuperCategoryListOperationCompleted;
        
        private System.Threading.SendOrPostCallback getProductCategoryListOperationCompleted;
        
        private System.Threading.SendOrPostCallback getProductCategoryAttributeListOperationCompleted;
        
        private System.Threading.SendOrPostCallback getProductCategoryAttributeValueListOperationCompleted;
        
        private System.Threading.SendOrPostCallback getNavigatorOperationCompleted;
        
        private System.Threading.SendOrPostCallback getProductCommodityListOperationCompleted;
        
        private System.Threading.SendOrPostCallback getProductProducerListOperationCompleted;
        
        private System.Threading.SendOrPostCallback getProductIndexTree1OperationCompleted;
        
        private System.Threading.SendOrPostCallback getProductIndexTree2OperationCompleted;
        
        private System.Threading.SendOrPostCallback getProductCatalogueFullDownloadXMLExtOperationCompleted;
        
        private System.Threading.SendOrPostCallback getProductCatalogueFullDownloadXMLOperationCompleted;
        
        private System.Threading.SendOrPostCallback getProductCatalogueFullNavFilterDownloadXMLOperationCompleted;
        
        private System.Threading.SendOrPostCallback getProductCatalogueFullNavFilterSOAPDownloadXMLOperationCompleted;
        
        private System.Threading.SendOrPostCallback getProductCatalogueFullDownloadXMLWithTransformOperationCompleted;
        
        private System.Threading.SendOrPostCallback getProductCatalogueFullDownloadZIPOperationCompleted;
        
        private System.Threading.SendOrPostCallback getProductCatalogueFullDownloadZIPExtOperationCompleted;
        
        private System.Threading.SendOrPostCallback getProductRelationListOperationCompleted;
        
        private bool useDefaultCredentialsSetExplicitly;
        
        public Service() {
            this.Url = global::ixraLio.Properties.Settings.Default.ixraLio_pl_quanoVel_webapi_Service;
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
        
        public event getProductDetailCompletedEventHandler getProductDetailCompleted;
        
        public event createNewOrderCompletedEventHandler createNewOrderCompleted;
        
        public event createNewOrderCustomerCompletedEventHandler createNewOrderCustomerCompleted;
        
        public event getProductCatalogueStockDownloadXMLCompletedEventHandler getProductCatalogueStockDownloadXMLCompleted;
        
        public event getTransportationListCompletedEventHandler getTransportationListCompleted;
        
        public event getProductCatalogueDownloadXMLCompletedEventHandler getProductCatalogueDownloadXMLCompleted;

        public event getProductCatalogueDownloadZIPCompletedEventHandler getProductCatalogueDownloadZIPCompleted;
        
        public event getProductInformationListCompletedEventHandler getProductInformationListCompleted;
        
        public event getProductSuperCategoryListCompletedEventHandler getProductSuperCategoryListCompleted;
        
        public event getProductCategoryListCompletedEventHandler getProductCategoryListCompleted;
        
        public event getProductCategoryAttributeListCompletedEventHandler getProductCategoryAttributeListCompleted;
        
        public event getProductCategoryAttributeValueListCompletedEventHandler getProductCategoryAttributeValueListCompleted;
        
        public event getNavigatorCompletedEventHandler getNavigatorCompleted;
        
        public event getProductCommodityListCompletedEventHandler getProductCommodityListCompleted;
        
        public event getProductProducerListCompletedEventHandler getProductProducerListCompleted;
        
        public event getProductIndexTree1CompletedEventHandler getProductIndexTree1Completed;
        
        public event getProductIndexTree2CompletedEventHandler getProductIndexTree2Completed;
        
        public event getProductCatalogueFullDownloadXMLExtCompletedEventHandler getProductCatalogueFullDownloadXMLExtCompleted;
        
        public event getProductCatalogueFullDownloadXMLCompletedEventHandler getProductCatalogueFullDownloadXMLCompleted;
        
        public event getProductCatalogueFullNavFilterDownloadXMLCompletedEventHandler getProductCatalogueFullNavFilterDownloadXMLCompleted;
        
        public event getProductCatalogueFullNavFilterSOAPDownloadXMLCompletedEventHandler getProductCatalogueFullNavFilterSOAPDownloadXMLCompleted;
        
        public event getProductCatalogueFullDownloadXMLWithTransformCompletedEventHandler getProductCatalogueFullDownloadXMLWithTransformCompleted;

        public event getProductCatalogueFullDownloadZIPCompletedEventHandler getProductCatalogueFullDownloadZIPCompleted;
        
        public event getProductCatalogueFullDownloadZIPExtCompletedEventHandler getProductCatalogueFullDownloadZIPExtCompleted;
        
        public event getProductRelationListCompletedEventHandler getProductRelationListCompleted;

        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.elinkx.cz/getProductDetail", RequestNamespace="http://www.elinkx.cz", ResponseNamespace="http://www.elinkx.cz", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public ResponseProductComplete getProductDetail(string login, string password, string code) {
            object[] results = this.Invoke("getProductDetail", new object[] {
                        login,
                        password,
                        code});
            return ((ResponseProductComplete)(results[0]));
        }
        
        public void getProductDetailAsync(string login, string password, string code) {
            this.getProductDetailAsync(login, password, code, null);
        }
        
        public void getProductDetailAsync(string login, string password, string code, object userState) {
            if ((this.getProductDetailOperationCompleted == null)) {
                this.getProductDetailOperationCompleted = new System.Threading.SendOrPostCallback(this.OngetProductDetailOperationCompleted);
            }
            this.InvokeAsync("getProductDetail", new object[] {
                        login,
                        password,
                        code}, this.getProductDetailOperationCompleted, userState);
        }
        
        private void OngetProductDetailOperationCompleted(object arg) {
            if ((this.getProductDetailCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.getProductDetailCompleted(this, new getProductDetailCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.elinkx.cz/createNewOrder", RequestNamespace="http://www.elinkx.cz", ResponseNamespace="http://www.elinkx.cz", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public ResponseNewOrder createNewOrder(string login, string password, NewOrderHead orderHead, bool test) {
            object[] results = this.Invoke("createNewOrder", new object[] {
                        login,
                        password,
                        orderHead,
                        test});
            return ((ResponseNewOrder)(results[0]));
        }

        public void createNewOrderAsync(string login, string password, NewOrderHead orderHead, bool test) {
            this.createNewOrderAsync(login, password, orderHead, test, null);
        }
        
        public void createNewOrderAsync(string login, string password, NewOrderHead orderHead, bool test, object userState) {
            if ((this.createNewOrderOperationCompleted == null)) {
                this.createNewOrderOperationCompleted = new System.Threading.SendOrPostCallback(this.OncreateNewOrderOperationCompleted);
            }
            this.InvokeAsync("createNewOrder", new object[] {
                        login,
                        password,
                        orderHead,
                        test}, this.createNewOrderOperationCompleted, userState);
        }
        
        private void OncreateNewOrderOperationCompleted(object arg) {
            if ((this.createNewOrderCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.createNewOrderCompleted(this, new createNewOrderCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.elinkx.cz/createNewOrderCustomer", RequestNamespace="http://www.elinkx.cz", ResponseNamespace="http://www.elinkx.cz", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public ResponseNewOrder createNewOrderCustomer(string login, string password, NewOrderHeadCustomer orderHead, bool test) {
            object[] results = this.Invoke("createNewOrderCustomer", new object[] {
                        login,
                        password,
                        orderHead,
                        test});
            return ((ResponseNewOrder)(results[0]));
        }

        public void createNewOrderCustomerAsync(string login, string password, NewOrderHeadCustomer orderHead, bool test) {
            this.createNewOrderCustomerAsync(login, password, orderHead, test, null);
        }
        
        public void createNewOrderCustomerAsync(string login, string password, NewOrderHeadCustomer orderHead, bool test, object userState) {
            if ((this.createNewOrderCustomerOperationCompleted == null)) {
                this.createNewOrderCustomerOperationCompleted = new System.Threading.SendOrPostCallback(this.OncreateNewOrderCustomerOperationCompleted);
            }
            this.InvokeAsync("createNewOrderCustomer", new object[] {
                        login,
                        password,
                        orderHead,
                        test}, this.createNewOrderCustomerOperationCompleted, userState);
        }
        
        private void OncreateNewOrderCustomerOperationCompleted(object arg) {
            if ((this.createNewOrderCustomerCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.createNewOrderCustomerCompleted(this, new createNewOrderCustomerCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.elinkx.cz/getProductCatalogueStockDownloadXML", RequestNamespace="http://www.elinkx.cz", ResponseNamespace="http://www.elinkx.cz", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public ResponseProductListStatus getProductCatalogueStockDownloadXML(string login, string password) {
            object[] results = this.Invoke("getProductCatalogueStockDownloadXML", new object[] {
                        login,
                        password});
            return ((ResponseProductListStatus)(results[0]));
        }
        
        public void getProductCatalogueStockDownloadXMLAsync(string login, string password) {
            this.getProductCatalogueStockDownloadXMLAsync(login, password, null);
        }
        
        public void getProductCatalogueStockDownloadXMLAsync(string login, string password, object userState) {
            if ((this.getProductCatalogueStockDownloadXMLOperationCompleted == null)) {
                this.getProductCatalogueStockDownloadXMLOperationCompleted = new System.Threading.SendOrPostCallback(this.OngetProductCatalogueStockDownloadXMLOperationCompleted);
            }
            this.InvokeAsync("getProductCatalogueStockDownloadXML", new object[] {
                        login,
                        password}, this.getProductCatalogueStockDownloadXMLOperationCompleted, userState);
        }
        
        private void OngetProductCatalogueStockDownloadXMLOperationCompleted(object arg) {
            if ((this.getProductCatalogueStockDownloadXMLCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.getProductCatalogueStockDownloadXMLCompleted(this, new getProductCatalogueStockDownloadXMLCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.elinkx.cz/getTransportationList", RequestNamespace="http://www.elinkx.cz", ResponseNamespace="http://www.elinkx.cz", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public ResponseTransportationList getTransportationList(string login, string password) {
            object[] results = this.Invoke("getTransportationList", new object[] {
                        login,
                        password});
            return ((ResponseTransportationList)(results[0]));
        }

        public void getTransportationListAsync(string login, string password) {
            this.getTransportationListAsync(login, password, null);
        }
        
        public void getTransportationListAsync(string login, string password, object userState) {
            if ((this.getTransportationListOperationCompleted == null)) {
                this.getTransportationListOperationCompleted = new System.Threading.SendOrPostCallback(this.OngetTransportationListOperationCompleted);
            }
            this.InvokeAsync("getTransportationList", new object[] {
                        login,
                        password}, this.getTransportationListOperationCompleted, userState);
        }
        
        private void OngetTransportationListOperationCompleted(object arg) {
            if ((this.getTransportationListCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.getTransportationListCompleted(this, new getTransportationListCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.elinkx.cz/getProductCatalogueDownloadXML", RequestNamespace="http://www.elinkx.cz", ResponseNamespace="http://www.elinkx.cz", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public ResponseProductListStatus getProductCatalogueDownloadXML(string login, string password) {
            object[] results = this.Invoke("getProductCatalogueDownloadXML", new object[] {
                        login,
                        password});
            return ((ResponseProductListStatus)(results[0]));
        }
        
        public void getProductCatalogueDownloadXMLAsync(string login, string password) {
            this.getProductCatalogueDownloadXMLAsync(login, password, null);
        }
        
        public void getProductCatalogueDownloadXMLAsync(string login, string password, object userState) {
            if ((this.getProductCatalogueDownloadXMLOperationCompleted == null)) {
                this.getProductCatalogueDownloadXMLOperationCompleted = new System.Threading.SendOrPostCallback(this.OngetProductCatalogueDownloadXMLOperationCompleted);
            }
            this.InvokeAsync("getProductCatalogueDownloadXML", new object[] {
                        login,
                        password}, this.getProductCatalogueDownloadXMLOperationCompleted, userState);
        }
        
        private void OngetProductCatalogueDownloadXMLOperationCompleted(object arg) {
            if ((this.getProductCatalogueDownloadXMLCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.getProductCatalogueDownloadXMLCompleted(this, new getProductCatalogueDownloadXMLCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.elinkx.cz/getProductCatalogueDownloadZIP", RequestNamespace="http://www.elinkx.cz", ResponseNamespace="http://www.elinkx.cz", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public ResponseProductListStatus getProductCatalogueDownloadZIP(string login, string password) {
            object[] results = this.Invoke("getProductCatalogueDownloadZIP", new object[] {
                        login,
                        password});
            return ((ResponseProductListStatus)(results[0]));
        }
        
        public void getProductCatalogueDownloadZIPAsync(string login, string password) {
            this.getProductCatalogueDownloadZIPAsync(login, password, null);
        }
        
        public void getProductCatalogueDownloadZIPAsync(string login, string password, object userState) {
            if ((this.getProductCatalogueDownloadZIPOperationCompleted == null)) {
                this.getProductCatalogueDownloadZIPOperationCompleted = new System.Threading.SendOrPostCallback(this.OngetProductCatalogueDownloadZIPOperationCompleted);
            }
            this.InvokeAsync("getProductCatalogueDownloadZIP", new object[] {
                        login,
                        password}, this.getProductCatalogueDownloadZIPOperationCompleted, userState);
        }
        
        private void OngetProductCatalogueDownloadZIPOperationCompleted(object arg) {
            if ((this.getProductCatalogueDownloadZIPCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.getProductCatalogueDownloadZIPCompleted(this, new getProductCatalogueDownloadZIPCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.elinkx.cz/getProductInformationList", RequestNamespace="http://www.elinkx.cz", ResponseNamespace="http://www.elinkx.cz", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public ResponseProductInformationList getProductInformationList(string login, string password) {
            object[] results = this.Invoke("getProductInformationList", new object[] {
                        login,
                        password});
            return ((ResponseProductInformationList)(results[0]));
        }

        public void getProductInformationListAsync(string login, string password) {
            this.getProductInformationListAsync(login, password, null);
        }
        
        public void getProductInformationListAsync(string login, string password, object userState) {
            if ((this.getProductInformationListOperationCompleted == null)) {
                this.getProductInformationListOperationCompleted = new System.Threading.SendOrPostCallback(this.OngetProductInformationListOperationCompleted);
            }
            this.InvokeAsync("getProductInformationList", new object[] {
                        login,
                        password}, this.getProductInformationListOperationCompleted, userState);
        }
        
        private void OngetProductInformationListOperationCompleted(object arg) {
            if ((this.getProductInformationListCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.getProductInformationListCompleted(this, new getProductInformationListCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.elinkx.cz/getProductSuperCategoryList", RequestNamespace="http://www.elinkx.cz", ResponseNamespace="http://www.elinkx.cz", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public ResponseProductSuperCategoryList getProductSuperCategoryList(string login, string password) {
            object[] results = this.Invoke("getProductSuperCategoryList", new object[] {
                        login,
                        password});
            return ((ResponseProductSuperCategoryList)(results[0]));
        }
        
        public void getProductSuperCategoryListAsync(string login, string password) {
            this.getProductSuperCategoryListAsync(login, password, null);
        }
        
        public void getProductSuperCategoryListAsync(string login, string password, object userState) {
            if ((this.getProductSuperCategoryListOperationCompleted == null)) {
                this.getProductSuperCategoryListOperationCompleted = new System.Threading.SendOrPostCallback(this.OngetProductSuperCategoryListOperationCompleted);
            }
            this.InvokeAsync("getProductSuperCategoryList", new object[] {
                        login,
                        password}, this.getProductSuperCategoryListOperationCompleted, userState);
        }
        
        private void OngetProductSuperCategoryListOperationCompleted(object arg) {
            if ((this.getProductSuperCategoryListCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.getProductSuperCategoryListCompleted(this, new getProductSuperCategoryListCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.elinkx.cz/getProductCategoryList", RequestNamespace="http://www.elinkx.cz", ResponseNamespace="http://www.elinkx.cz", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public ResponseProductCategoryList getProductCategoryList(string login, string password) {
            object[] results = this.Invoke("getProductCategoryList", new object[] {
                        login,
                        password});
            return ((ResponseProductCategoryList)(results[0]));
        }

        public void getProductCategoryListAsync(string login, string password) {
            this.getProductCategoryListAsync(login, password, null);
        }
        
        public void getProductCategoryListAsync(string login, string password, object userState) {
            if ((this.getProductCategoryListOperationCompleted == null)) {
                this.getProductCategoryListOperationCompleted = new System.Threading.SendOrPostCallback(this.OngetProductCategoryListOperationCompleted);
            }
            this.InvokeAsync("getProductCategoryList", new object[] {
                        login,
                        password}, this.getProductCategoryListOperationCompleted, userState);
        }
        
        private void OngetProductCategoryListOperationCompleted(object arg) {
            if ((this.getProductCategoryListCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.getProductCategoryListCompleted(this, new getProductCategoryListCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.elinkx.cz/getProductCategoryAttributeList", RequestNamespace="http://www.elinkx.cz", ResponseNamespace="http://www.elinkx.cz", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public ResponseProductCategoryAttributeList getProductCategoryAttributeList(string login, string password) {
            object[] results = this.Invoke("getProductCategoryAttributeList", new object[] {
                        login,
                        password});
            return ((ResponseProductCategoryAttributeList)(results[0]));
        }

        public void getProductCategoryAttributeListAsync(string login, string password) {
            this.getProductCategoryAttributeListAsync(login, password, null);
        }
        
        public void getProductCategoryAttributeListAsync(string login, string password, object userState) {
            if ((this.getProductCategoryAttributeListOperationCompleted == null)) {
                this.getProductCategoryAttributeListOperationCompleted = new System.Threading.SendOrPostCallback(this.OngetProductCategoryAttributeListOperationCompleted);
            }
            this.InvokeAsync("getProductCategoryAttributeList", new object[] {
                        login,
                        password}, this.getProductCategoryAttributeListOperationCompleted, userState);
        }
        
        private void OngetProductCategoryAttributeListOperationCompleted(object arg) {
            if ((this.getProductCategoryAttributeListCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.getProductCategoryAttributeListCompleted(this, new getProductCategoryAttributeListCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.elinkx.cz/getProductCategoryAttributeValueList", RequestNamespace="http://www.elinkx.cz", ResponseNamespace="http://www.elinkx.cz", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public ResponseProductCategoryAttributeValueList getProductCategoryAttributeValueList(string login, string password) {
            object[] results = this.Invoke("getProductCategoryAttributeValueList", new object[] {
                        login,
                        password});
            return ((ResponseProductCategoryAttributeValueList)(results[0]));
        }

        public void getProductCategoryAttributeValueListAsync(string login, string password) {
            this.getProductCategoryAttributeValueListAsync(login, password, null);
        }
        
        public void getProductCategoryAttributeValueListAsync(string login, string password, object userState) {
            if ((this.getProductCategoryAttributeValueListOperationCompleted == null)) {
                this.getProductCategoryAttributeValueListOperationCompleted = new System.Threading.SendOrPostCallback(this.OngetProductCategoryAttributeValueListOperationCompleted);
            }
            this.InvokeAsync("getProductCategoryAttributeValueList", new object[] {
                        login,
                        password}, this.getProductCategoryAttributeValueListOperationCompleted, userState);
        }
        
        private void OngetProductCategoryAttributeValueListOperationCompleted(object arg) {
            if ((this.getProductCategoryAttributeValueListCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.getProductCategoryAttributeValueListCompleted(this, new getProductCategoryAttributeValueListCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.elinkx.cz/getNavigator", RequestNamespace="http://www.elinkx.cz", ResponseNamespace="http://www.elinkx.cz", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public ResponseProductNavigator getNavigator(string login, string password) {
            object[] results = this.Invoke("getNavigator", new object[] {
                        login,
                        password});
            return ((ResponseProductNavigator)(results[0]));
        }
        
        public void getNavigatorAsync(string login, string password) {
            this.getNavigatorAsync(login, password, null);
        }
        
        public void getNavigatorAsync(string login, string password, object userState) {
            if ((this.getNavigatorOperationCompleted == null)) {
                this.getNavigatorOperationCompleted = new System.Threading.SendOrPostCallback(this.OngetNavigatorOperationCompleted);
            }
            this.InvokeAsync("getNavigator", new object[] {
                        login,
                        password}, this.getNavigatorOperationCompleted, userState);
        }
        
        private void OngetNavigatorOperationCompleted(object arg) {
            if ((this.getNavigatorCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.getNavigatorCompleted(this, new getNavigatorCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.elinkx.cz/getProductCommodityList", RequestNamespace="http://www.elinkx.cz", ResponseNamespace="http://www.elinkx.cz", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public ResponseProductCommodityList getProductCommodityList(string login, string password) {
            object[] results = this.Invoke("getProductCommodityList", new object[] {
                        login,
                        password});
            return ((ResponseProductCommodityList)(results[0]));
        }

        public void getProductCommodityListAsync(string login, string password) {
            this.getProductCommodityListAsync(login, password, null);
        }
        
        public void getProductCommodityListAsync(string login, string password, object userState) {
            if ((this.getProductCommodityListOperationCompleted == null)) {
                this.getProductCommodityListOperationCompleted = new System.Threading.SendOrPostCallback(this.OngetProductCommodityListOperationCompleted);
            }
            this.InvokeAsync("getProductCommodityList", new object[] {
                        login,
                        password}, this.getProductCommodityListOperationCompleted, userState);
        }
        
        private void OngetProductCommodityListOperationCompleted(object arg) {
            if ((this.getProductCommodityListCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.getProductCommodityListCompleted(this, new getProductCommodityListCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.elinkx.cz/getProductProducerList", RequestNamespace="http://www.elinkx.cz", ResponseNamespace="http://www.elinkx.cz", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public ResponseProductProducerList getProductProducerList(string login, string password) {
            object[] results = this.Invoke("getProductProducerList", new object[] {
                        login,
                        password});
            return ((ResponseProductProducerList)(results[0]));
        }

        public void getProductProducerListAsync(string login, string password) {
            this.getProductProducerListAsync(login, password, null);
        }
        
        public void getProductProducerListAsync(string login, string password, object userState) {
            if ((this.getProductProducerListOperationCompleted == null)) {
                this.getProductProducerListOperationCompleted = new System.Threading.SendOrPostCallback(this.OngetProductProducerListOperationCompleted);
            }
            this.InvokeAsync("getProductProducerList", new object[] {
                        login,
                        password}, this.getProductProducerListOperationCompleted, userState);
        }
        
        private void OngetProductProducerListOperationCompleted(object arg) {
            if ((this.getProductProducerListCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.getProductProducerListCompleted(this, new getProductProducerListCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.elinkx.cz/getProductIndexTree1", RequestNamespace="http://www.elinkx.cz", ResponseNamespace="http://www.elinkx.cz", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public ResponseProductIndexTree getProductIndexTree1(string login, string password) {
            object[] results = this.Invoke("getProductIndexTree1", new object[] {
                        login,
                        password});
            return ((ResponseProductIndexTree)(results[0]));
        }
        
        public void getProductIndexTree1Async(string login, string password) {
            this.getProductIndexTree1Async(login, password, null);
        }
        
        public void getProductIndexTree1Async(string login, string password, object userState) {
            if ((this.getProductIndexTree1OperationCompleted == null)) {
                this.getProductIndexTree1OperationCompleted = new System.Threading.SendOrPostCallback(this.OngetProductIndexTree1OperationCompleted);
            }
            this.InvokeAsync("getProductIndexTree1", new object[] {
                        login,
                        password}, this.getProductIndexTree1OperationCompleted, userState);
        }
        
        private void OngetProductIndexTree1OperationCompleted(object arg) {
            if ((this.getProductIndexTree1Completed != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.getProductIndexTree1Completed(this, new getProductIndexTree1CompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.elinkx.cz/getProductIndexTree2", RequestNamespace="http://www.elinkx.cz", ResponseNamespace="http://www.elinkx.cz", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public ResponseProductIndexTree getProductIndexTree2(string login, string password) {
            object[] results = this.Invoke("getProductIndexTree2", new object[] {
                        login,
                        password});
            return ((ResponseProductIndexTree)(results[0]));
        }
        
        public void getProductIndexTree2Async(string login, string password) {
            this.getProductIndexTree2Async(login, password, null);
        }
        
        public void getProductIndexTree2Async(string login, string password, object userState) {
            if ((this.getProductIndexTree2OperationCompleted == null)) {
                this.getProductIndexTree2OperationCompleted = new System.Threading.SendOrPostCallback(this.OngetProductIndexTree2OperationCompleted);
            }
            this.InvokeAsync("getProductIndexTree2", new object[] {
                        login,
                        password}, this.getProductIndexTree2OperationCompleted, userState);
        }
        
        private void OngetProductIndexTree2OperationCompleted(object arg) {
            if ((this.getProductIndexTree2Completed != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.getProductIndexTree2Completed(this, new getProductIndexTree2CompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.elinkx.cz/getProductCatalogueFullDownloadXMLExt", RequestNamespace="http://www.elinkx.cz", ResponseNamespace="http://www.elinkx.cz", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public ResponseProductListStatus getProductCatalogueFullDownloadXMLExt(string login, string password, bool onStock, string Comodities, string Producers, string Categories) {
            object[] results = this.Invoke("getProductCatalogueFullDownloadXMLExt", new object[] {
                        login,
                        password,
                        onStock,
                        Comodities,
                        Producers,
                        Categories});
            return ((ResponseProductListStatus)(results[0]));
        }
        
        public void getProductCatalogueFullDownloadXMLExtAsync(string login, string password, bool onStock, string Comodities, string Producers, string Categories) {
            this.getProductCatalogueFullDownloadXMLExtAsync(login, password, onStock, Comodities, Producers, Categories, null);
        }
        
        public void getProductCatalogueFullDownloadXMLExtAsync(string login, string password, bool onStock, string Comodities, string Producers, string Categories, object userState) {
            if ((this.getProductCatalogueFullDownloadXMLExtOperationCompleted == null)) {
                this.getProductCatalogueFullDownloadXMLExtOperationCompleted = new System.Threading.SendOrPostCallback(this.OngetProductCatalogueFullDownloadXMLExtOperationCompleted);
            }
            this.InvokeAsync("getProductCatalogueFullDownloadXMLExt", new object[] {
                        login,
                        password,
                        onStock,
                        Comodities,
                        Producers,
                        Categories}, this.getProductCatalogueFullDownloadXMLExtOperationCompleted, userState);
        }
        
        private void OngetProductCatalogueFullDownloadXMLExtOperationCompleted(object arg) {
            if ((this.getProductCatalogueFullDownloadXMLExtCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.getProductCatalogueFullDownloadXMLExtCompleted(this, new getProductCatalogueFullDownloadXMLExtCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.elinkx.cz/getProductCatalogueFullDownloadXML", RequestNamespace="http://www.elinkx.cz", ResponseNamespace="http://www.elinkx.cz", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public ResponseProductListStatus getProductCatalogueFullDownloadXML(string login, string password, bool onStock, string Comodities) {
            object[] results = this.Invoke("getProductCatalogueFullDownloadXML", new object[] {
                        login,
                        password,
                        onStock,
                        Comodities});
            return ((ResponseProductListStatus)(results[0]));
        }
        
        public void getProductCatalogueFullDownloadXMLAsync(string login, string password, bool onStock, string Comodities) {
            this.getProductCatalogueFullDownloadXMLAsync(login, password, onStock, Comodities, null);
        }
        
        public void getProductCatalogueFullDownloadXMLAsync(string login, string password, bool onStock, string Comodities, object userState) {
            if ((this.getProductCatalogueFullDownloadXMLOperationCompleted == null)) {
                this.getProductCatalogueFullDownloadXMLOperationCompleted = new System.Threading.SendOrPostCallback(this.OngetProductCatalogueFullDownloadXMLOperationCompleted);
            }
            this.InvokeAsync("getProductCatalogueFullDownloadXML", new object[] {
                        login,
                        password,
                        onStock,
                        Comodities}, this.getProductCatalogueFullDownloadXMLOperationCompleted, userState);
        }
        
        private void OngetProductCatalogueFullDownloadXMLOperationCompleted(object arg) {
            if ((this.getProductCatalogueFullDownloadXMLCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.getProductCatalogueFullDownloadXMLCompleted(this, new getProductCatalogueFullDownloadXMLCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.elinkx.cz/getProductCatalogueFullNavFilterDownloadXML", RequestNamespace="http://www.elinkx.cz", ResponseNamespace="http://www.elinkx.cz", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public ResponseProductListStatus getProductCatalogueFullNavFilterDownloadXML(string login, string password, bool onStock, string navigatorFilter) {
            object[] results = this.Invoke("getProductCatalogueFullNavFilterDownloadXML", new object[] {
                        login,
                        password,
                        onStock,
                        navigatorFilter});
            return ((ResponseProductListStatus)(results[0]));
        }
        
        public void getProductCatalogueFullNavFilterDownloadXMLAsync(string login, string password, bool onStock, string navigatorFilter) {
            this.getProductCatalogueFullNavFilterDownloadXMLAsync(login, password, onStock, navigatorFilter, null);
        }
        
        public void getProductCatalogueFullNavFilterDownloadXMLAsync(string login, string password, bool onStock, string navigatorFilter, object userState) {
            if ((this.getProductCatalogueFullNavFilterDownloadXMLOperationCompleted == null)) {
                this.getProductCatalogueFullNavFilterDownloadXMLOperationCompleted = new System.Threading.SendOrPostCallback(this.OngetProductCatalogueFullNavFilterDownloadXMLOperationCompleted);
            }
            this.InvokeAsync("getProductCatalogueFullNavFilterDownloadXML", new object[] {
                        login,
                        password,
                        onStock,
                        navigatorFilter}, this.getProductCatalogueFullNavFilterDownloadXMLOperationCompleted, userState);
        }
        
        private void OngetProductCatalogueFullNavFilterDownloadXMLOperationCompleted(object arg) {
            if ((this.getProductCatalogueFullNavFilterDownloadXMLCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.getProductCatalogueFullNavFilterDownloadXMLCompleted(this, new getProductCatalogueFullNavFilterDownloadXMLCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.elinkx.cz/getProductCatalogueFullNavFilterSOAPDownloadXML", RequestNamespace="http://www.elinkx.cz", ResponseNamespace="http://www.elinkx.cz", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public ResponseProductListStatus getProductCatalogueFullNavFilterSOAPDownloadXML(string login, string password, bool onStock, ProductNavigatorFilter filter) {
            object[] results = this.Invoke("getProductCatalogueFullNavFilterSOAPDownloadXML", new object[] {
                        login,
                        password,
                        onStock,
                        filter});
            return ((ResponseProductListStatus)(results[0]));
        }
        
        public void getProductCatalogueFullNavFilterSOAPDownloadXMLAsync(string login, string password, bool onStock, ProductNavigatorFilter filter) {
            this.getProductCatalogueFullNavFilterSOAPDownloadXMLAsync(login, password, onStock, filter, null);
        }
        
        public void getProductCatalogueFullNavFilterSOAPDownloadXMLAsync(string login, string password, bool onStock, ProductNavigatorFilter filter, object userState) {
            if ((this.getProductCatalogueFullNavFilterSOAPDownloadXMLOperationCompleted == null)) {
                this.getProductCatalogueFullNavFilterSOAPDownloadXMLOperationCompleted = new System.Threading.SendOrPostCallback(this.OngetProductCatalogueFullNavFilterSOAPDownloadXMLOperationCompleted);
            }
            this.InvokeAsync("getProductCatalogueFullNavFilterSOAPDownloadXML", new object[] {
                        login,
                        password,
                        onStock,
                        filter}, this.getProductCatalogueFullNavFilterSOAPDownloadXMLOperationCompleted, userState);
        }
        
        private void OngetProductCatalogueFullNavFilterSOAPDownloadXMLOperationCompleted(object arg) {
            if ((this.getProductCatalogueFullNavFilterSOAPDownloadXMLCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.getProductCatalogueFullNavFilterSOAPDownloadXMLCompleted(this, new getProductCatalogueFullNavFilterSOAPDownloadXMLCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.elinkx.cz/getProductCatalogueFullDownloadXMLWithTransform", RequestNamespace="http://www.elinkx.cz", ResponseNamespace="http://www.elinkx.cz", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public ResponseProductListStatus getProductCatalogueFullDownloadXMLWithTransform(string login, string password, string transformation, bool onStock, string Comodities, string Producers, string Categories) {
            object[] results = this.Invoke("getProductCatalogueFullDownloadXMLWithTransform", new object[] {
                        login,
                        password,
                        transformation,
                        onStock,
                        Comodities,
                        Producers,
                        Categories});
            return ((ResponseProductListStatus)(results[0]));
        }

        public void getProductCatalogueFullDownloadXMLWithTransformAsync(string login, string password, string transformation, bool onStock, string Comodities, string Producers, string Categories) {
            this.getProductCatalogueFullDownloadXMLWithTransformAsync(login, password, transformation, onStock, Comodities, Producers, Categories, null);
        }
        
        public void getProductCatalogueFullDownloadXMLWithTransformAsync(string login, string password, string transformation, bool onStock, string Comodities, string Producers, string Categories, object userState) {
            if ((this.getProductCatalogueFullDownloadXMLWithTransformOperationCompleted == null)) {
                this.getProductCatalogueFullDownloadXMLWithTransformOperationCompleted = new System.Threading.SendOrPostCallback(this.OngetProductCatalogueFullDownloadXMLWithTransformOperationCompleted);
            }
            this.InvokeAsync("getProductCatalogueFullDownloadXMLWithTransform", new object[] {
                        login,
                        password,
                        transformation,
                        onStock,
                        Comodities,
                        Producers,
                        Categories}, this.getProductCatalogueFullDownloadXMLWithTransformOperationCompleted, userState);
        }
        
        private void OngetProductCatalogueFullDownloadXMLWithTransformOperationCompleted(object arg) {
            if ((this.getProductCatalogueFullDownloadXMLWithTransformCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.getProductCatalogueFullDownloadXMLWithTransformCompleted(this, new getProductCatalogueFullDownloadXMLWithTransformCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.elinkx.cz/getProductCatalogueFullDownloadZIP", RequestNamespace="http://www.elinkx.cz", ResponseNamespace="http://www.elinkx.cz", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public ResponseProductListStatus getProductCatalogueFullDownloadZIP(string login, string password, bool onStock, string Comodities) {
            object[] results = this.Invoke("getProductCatalogueFullDownloadZIP", new object[] {
                        login,
                        password,
                        onStock,
                        Comodities});
            return ((ResponseProductListStatus)(results[0]));
        }
        
        public void getProductCatalogueFullDownloadZIPAsync(string login, string password, bool onStock, string Comodities) {
            this.getProductCatalogueFullDownloadZIPAsync(login, password, onStock, Comodities, null);
        }
        
        public void getProductCatalogueFullDownloadZIPAsync(string login, string password, bool onStock, string Comodities, object userState) {
            if ((this.getProductCatalogueFullDownloadZIPOperationCompleted == null)) {
                this.getProductCatalogueFullDownloadZIPOperationCompleted = new System.Threading.SendOrPostCallback(this.OngetProductCatalogueFullDownloadZIPOperationCompleted);
            }
            this.InvokeAsync("getProductCatalogueFullDownloadZIP", new object[] {
                        login,
                        password,
                        onStock,
                        Comodities}, this.getProductCatalogueFullDownloadZIPOperationCompleted, userState);
        }
        
        private void OngetProductCatalogueFullDownloadZIPOperationCompleted(object arg) {
            if ((this.getProductCatalogueFullDownloadZIPCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.getProductCatalogueFullDownloadZIPCompleted(this, new getProductCatalogueFullDownloadZIPCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.elinkx.cz/getProductCatalogueFullDownloadZIPExt", RequestNamespace="http://www.elinkx.cz", ResponseNamespace="http://www.elinkx.cz", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public ResponseProductListStatus getProductCatalogueFullDownloadZIPExt(string login, string password, bool onStock, string Comodities, string Producers, string Categories) {
            object[] results = this.Invoke("getProductCatalogueFullDownloadZIPExt", new object[] {
                        login,
                        password,
                        onStock,
                        Comodities,
                        Producers,
                        Categories});
            return ((ResponseProductListStatus)(results[0]));
        }
        
        public void getProductCatalogueFullDownloadZIPExtAsync(string login, string password, bool onStock, string Comodities, string Producers, string Categories) {
            this.getProductCatalogueFullDownloadZIPExtAsync(login, password, onStock, Comodities, Producers, Categories, null);
        }
        
        public void getProductCatalogueFullDownloadZIPExtAsync(string login, string password, bool onStock, string Comodities, string Producers, string Categories, object userState) {
            if ((this.getProductCatalogueFullDownloadZIPExtOperationCompleted == null)) {
                this.getProductCatalogueFullDownloadZIPExtOperationCompleted = new System.Threading.SendOrPostCallback(this.OngetProductCatalogueFullDownloadZIPExtOperationCompleted);
            }
            this.InvokeAsync("getProductCatalogueFullDownloadZIPExt", new object[] {
                        login,
                        password,
                        onStock,
                        Comodities,
                        Producers,
                        Categories}, this.getProductCatalogueFullDownloadZIPExtOperationCompleted, userState);
        }
        
        private void OngetProductCatalogueFullDownloadZIPExtOperationCompleted(object arg) {
            if ((this.getProductCatalogueFullDownloadZIPExtCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.getProductCatalogueFullDownloadZIPExtCompleted(this, new getProductCatalogueFullDownloadZIPExtCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.elinkx.cz/getProductRelationList", RequestNamespace="http://www.elinkx.cz", ResponseNamespace="http://www.elinkx.cz", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public ResponseProductRelationList getProductRelationList(string login, string password) {
            object[] results = this.Invoke("getProductRelationList", new object[] {
                        login,
                        password});
            return ((ResponseProductRelationList)(results[0]));
        }

        public void getProductRelationListAsync(string login, string password) {
            this.getProductRelationListAsync(login, password, null);
        }
        
        public void getProductRelationListAsync(string login, string password, object userState) {
            if ((this.getProductRelationListOperationCompleted == null)) {
                this.getProductRelationListOperationCompleted = new System.Threading.SendOrPostCallback(this.OngetProductRelationListOperationCompleted);
            }
            this.InvokeAsync("getProductRelationList", new object[] {
                        login,
                        password}, this.getProductRelationListOperationCompleted, userState);
        }
        
        private void OngetProductRelationListOperationCompleted(object arg) {
            if ((this.getProductRelationListCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.getProductRelationListCompleted(this, new getProductRelationListCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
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
}
