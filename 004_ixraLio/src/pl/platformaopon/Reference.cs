namespace ixraLio.pl.platformaopon {
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.8.4161.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Web.Services.WebServiceBindingAttribute(Name="platformaopon.pl", Namespace="http://platformaopon.pl/webApi/")]
    [System.Xml.Serialization.SoapIncludeAttribute(typeof(Comment))]
    [System.Xml.Serialization.SoapIncludeAttribute(typeof(ShopWorkshopOrder))]
    [System.Xml.Serialization.SoapIncludeAttribute(typeof(ShopWarehouseOrder))]
    [System.Xml.Serialization.SoapIncludeAttribute(typeof(ImportingOffer))]
    public class PlatformaOponwebApi : System.Web.Services.Protocols.SoapHttpClientProtocol {
        
        private System.Threading.SendOrPostCallback searchOffersOperationCompleted;
        
        private System.Threading.SendOrPostCallback myOffersOperationCompleted;
        
        private System.Threading.SendOrPostCallback showOfferOperationCompleted;
        
        private System.Threading.SendOrPostCallback newOrderOperationCompleted;
        
        private System.Threading.SendOrPostCallback changeOrderStatusOperationCompleted;
        
        private System.Threading.SendOrPostCallback importOffersOperationCompleted;
        
        private System.Threading.SendOrPostCallback ordersToRealizationOperationCompleted;
        
        private System.Threading.SendOrPostCallback myOrdersOperationCompleted;
        
        private System.Threading.SendOrPostCallback shopWarehouseOrdersOperationCompleted;
        
        private System.Threading.SendOrPostCallback getOrderOperationCompleted;
        
        private System.Threading.SendOrPostCallback shopWorkshopOrdersOperationCompleted;
        
        private System.Threading.SendOrPostCallback getLabelOperationCompleted;
        
        private System.Threading.SendOrPostCallback changeShopOrderStatusOperationCompleted;
        
        private System.Threading.SendOrPostCallback getProtocolOperationCompleted;
        
        private System.Threading.SendOrPostCallback uncommentedOrdersApiActionOperationCompleted;
        
        private System.Threading.SendOrPostCallback addCommentOperationCompleted;
        
        private bool useDefaultCredentialsSetExplicitly;
        
        public PlatformaOponwebApi() {
            this.Url = global::ixraLio.Properties.Settings.Default.ixraLio_pl_platformaopon_PlatformaOponwebApi;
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
        
        public event searchOffersCompletedEventHandler searchOffersCompleted;
        
        public event myOffersCompletedEventHandler myOffersCompleted;
        
        public event showOfferCompletedEventHandler showOfferCompleted;
        
        public event newOrderCompletedEventHandler newOrderCompleted;
        
        public event changeOrderStatusCompletedEventHandler changeOrderStatusCompleted;
        
        public event importOffersCompletedEventHandler importOffersCompleted;
        
        public event ordersToRealizationCompletedEventHandler ordersToRealizationCompleted;
        
        public event myOrdersCompletedEventHandler myOrdersCompleted;
        
        public event shopWarehouseOrdersCompletedEventHandler shopWarehouseOrdersCompleted;
        
        public event getOrderCompletedEventHandler getOrderCompleted;
        
        public event shopWorkshopOrdersCompletedEventHandler shopWorkshopOrdersCompleted;
        
        public event getLabelCompletedEventHandler getLabelCompleted;
        
        public event changeShopOrderStatusCompletedEventHandler changeShopOrderStatusCompleted;
        
        public event getProtocolCompletedEventHandler getProtocolCompleted;
        
        public event uncommentedOrdersApiActionCompletedEventHandler uncommentedOrdersApiActionCompleted;
        
        public event addCommentCompletedEventHandler addCommentCompleted;
        
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("http://platformaopon.pl/webApi/searchOffers", RequestNamespace="http://platformaopon.pl/webApi/", ResponseNamespace="http://platformaopon.pl/webApi/")]
        [return: System.Xml.Serialization.SoapElementAttribute("responseStatus")]
        public ResponseStatusObject searchOffers(AuthorizationObject authorization, SearchObjectExt searchParams, out Offer[] offers, out OffersCount count) {
            object[] results = this.Invoke("searchOffers", new object[] {
                        authorization,
                        searchParams});
            offers = ((Offer[])(results[1]));
            count = ((OffersCount)(results[2]));
            return ((ResponseStatusObject)(results[0]));
        }
        
        public void searchOffersAsync(AuthorizationObject authorization, SearchObjectExt searchParams) {
            this.searchOffersAsync(authorization, searchParams, null);
        }
        
        public void searchOffersAsync(AuthorizationObject authorization, SearchObjectExt searchParams, object userState) {
            if ((this.searchOffersOperationCompleted == null)) {
                this.searchOffersOperationCompleted = new System.Threading.SendOrPostCallback(this.OnsearchOffersOperationCompleted);
            }
            this.InvokeAsync("searchOffers", new object[] {
                        authorization,
                        searchParams}, this.searchOffersOperationCompleted, userState);
        }
        
        private void OnsearchOffersOperationCompleted(object arg) {
            if ((this.searchOffersCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.searchOffersCompleted(this, new searchOffersCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("http://platformaopon.pl/webApi/myOffers", RequestNamespace="http://platformaopon.pl/webApi/", ResponseNamespace="http://platformaopon.pl/webApi/")]
        [return: System.Xml.Serialization.SoapElementAttribute("responseStatus")]
        public ResponseStatusObject myOffers(AuthorizationObject authorization, SearchObjectExt searchParams, out Offer[] offers, out OffersCount count) {
            object[] results = this.Invoke("myOffers", new object[] {
                        authorization,
                        searchParams});
            offers = ((Offer[])(results[1]));
            count = ((OffersCount)(results[2]));
            return ((ResponseStatusObject)(results[0]));
        }
        
        public void myOffersAsync(AuthorizationObject authorization, SearchObjectExt searchParams) {
            this.myOffersAsync(authorization, searchParams, null);
        }
        
        public void myOffersAsync(AuthorizationObject authorization, SearchObjectExt searchParams, object userState) {
            if ((this.myOffersOperationCompleted == null)) {
                this.myOffersOperationCompleted = new System.Threading.SendOrPostCallback(this.OnmyOffersOperationCompleted);
            }
            this.InvokeAsync("myOffers", new object[] {
                        authorization,
                        searchParams}, this.myOffersOperationCompleted, userState);
        }
        
        private void OnmyOffersOperationCompleted(object arg) {
            if ((this.myOffersCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.myOffersCompleted(this, new myOffersCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("http://platformaopon.pl/webApi/showOffer", RequestNamespace="http://platformaopon.pl/webApi/", ResponseNamespace="http://platformaopon.pl/webApi/")]
        [return: System.Xml.Serialization.SoapElementAttribute("responseStatus")]
        public ResponseStatusObject showOffer(AuthorizationObject authorization, int offerId, out Offer offerData) {
            object[] results = this.Invoke("showOffer", new object[] {
                        authorization,
                        offerId});
            offerData = ((Offer)(results[1]));
            return ((ResponseStatusObject)(results[0]));
        }
        
        public void showOfferAsync(AuthorizationObject authorization, int offerId) {
            this.showOfferAsync(authorization, offerId, null);
        }
        
        public void showOfferAsync(AuthorizationObject authorization, int offerId, object userState) {
            if ((this.showOfferOperationCompleted == null)) {
                this.showOfferOperationCompleted = new System.Threading.SendOrPostCallback(this.OnshowOfferOperationCompleted);
            }
            this.InvokeAsync("showOffer", new object[] {
                        authorization,
                        offerId}, this.showOfferOperationCompleted, userState);
        }
        
        private void OnshowOfferOperationCompleted(object arg) {
            if ((this.showOfferCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.showOfferCompleted(this, new showOfferCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("http://platformaopon.pl/webApi/newOrder", RequestNamespace="http://platformaopon.pl/webApi/", ResponseNamespace="http://platformaopon.pl/webApi/")]
        [return: System.Xml.Serialization.SoapElementAttribute("responseStatus")]
        public ResponseStatusObject newOrder(AuthorizationObject authorization, NewOrder order, out string message) {
            object[] results = this.Invoke("newOrder", new object[] {
                        authorization,
                        order});
            message = ((string)(results[1]));
            return ((ResponseStatusObject)(results[0]));
        }
        
        public void newOrderAsync(AuthorizationObject authorization, NewOrder order) {
            this.newOrderAsync(authorization, order, null);
        }
        
        public void newOrderAsync(AuthorizationObject authorization, NewOrder order, object userState) {
            if ((this.newOrderOperationCompleted == null)) {
                this.newOrderOperationCompleted = new System.Threading.SendOrPostCallback(this.OnnewOrderOperationCompleted);
            }
            this.InvokeAsync("newOrder", new object[] {
                        authorization,
                        order}, this.newOrderOperationCompleted, userState);
        }
        
        private void OnnewOrderOperationCompleted(object arg) {
            if ((this.newOrderCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.newOrderCompleted(this, new newOrderCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("http://platformaopon.pl/webApi/changeOrderStatus", RequestNamespace="http://platformaopon.pl/webApi/", ResponseNamespace="http://platformaopon.pl/webApi/")]
        [return: System.Xml.Serialization.SoapElementAttribute("responseStatus")]
        public ResponseStatusObject changeOrderStatus(AuthorizationObject authorization, int orderId, string status, string comment, out string message) {
            object[] results = this.Invoke("changeOrderStatus", new object[] {
                        authorization,
                        orderId,
                        status,
                        comment});
            message = ((string)(results[1]));
            return ((ResponseStatusObject)(results[0]));
        }
        
        public void changeOrderStatusAsync(AuthorizationObject authorization, int orderId, string status, string comment) {
            this.changeOrderStatusAsync(authorization, orderId, status, comment, null);
        }
        
        public void changeOrderStatusAsync(AuthorizationObject authorization, int orderId, string status, string comment, object userState) {
            if ((this.changeOrderStatusOperationCompleted == null)) {
                this.changeOrderStatusOperationCompleted = new System.Threading.SendOrPostCallback(this.OnchangeOrderStatusOperationCompleted);
            }
            this.InvokeAsync("changeOrderStatus", new object[] {
                        authorization,
                        orderId,
                        status,
                        comment}, this.changeOrderStatusOperationCompleted, userState);
        }
        
        private void OnchangeOrderStatusOperationCompleted(object arg) {
            if ((this.changeOrderStatusCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.changeOrderStatusCompleted(this, new changeOrderStatusCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("http://platformaopon.pl/webApi/importOffers", RequestNamespace="http://platformaopon.pl/webApi/", ResponseNamespace="http://platformaopon.pl/webApi/")]
        [return: System.Xml.Serialization.SoapElementAttribute("responseStatus")]
        public ResponseStatusObject importOffers(AuthorizationObject authorization, string importType, ImportingOffer[] importData, out string message) {
            object[] results = this.Invoke("importOffers", new object[] {
                        authorization,
                        importType,
                        importData});
            message = ((string)(results[1]));
            return ((ResponseStatusObject)(results[0]));
        }
        
        public void importOffersAsync(AuthorizationObject authorization, string importType, ImportingOffer[] importData) {
            this.importOffersAsync(authorization, importType, importData, null);
        }
        
        public void importOffersAsync(AuthorizationObject authorization, string importType, ImportingOffer[] importData, object userState) {
            if ((this.importOffersOperationCompleted == null)) {
                this.importOffersOperationCompleted = new System.Threading.SendOrPostCallback(this.OnimportOffersOperationCompleted);
            }
            this.InvokeAsync("importOffers", new object[] {
                        authorization,
                        importType,
                        importData}, this.importOffersOperationCompleted, userState);
        }
        
        private void OnimportOffersOperationCompleted(object arg) {
            if ((this.importOffersCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.importOffersCompleted(this, new importOffersCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("http://platformaopon.pl/webApi/ordersToRealization", RequestNamespace="http://platformaopon.pl/webApi/", ResponseNamespace="http://platformaopon.pl/webApi/")]
        [return: System.Xml.Serialization.SoapElementAttribute("responseStatus")]
        public ResponseStatusObject ordersToRealization(AuthorizationObject authorization, string type, out Order[] orders) {
            object[] results = this.Invoke("ordersToRealization", new object[] {
                        authorization,
                        type});
            orders = ((Order[])(results[1]));
            return ((ResponseStatusObject)(results[0]));
        }
        
        public void ordersToRealizationAsync(AuthorizationObject authorization, string type) {
            this.ordersToRealizationAsync(authorization, type, null);
        }
        
        public void ordersToRealizationAsync(AuthorizationObject authorization, string type, object userState) {
            if ((this.ordersToRealizationOperationCompleted == null)) {
                this.ordersToRealizationOperationCompleted = new System.Threading.SendOrPostCallback(this.OnordersToRealizationOperationCompleted);
            }
            this.InvokeAsync("ordersToRealization", new object[] {
                        authorization,
                        type}, this.ordersToRealizationOperationCompleted, userState);
        }
        
        private void OnordersToRealizationOperationCompleted(object arg) {
            if ((this.ordersToRealizationCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.ordersToRealizationCompleted(this, new ordersToRealizationCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("http://platformaopon.pl/webApi/myOrders", RequestNamespace="http://platformaopon.pl/webApi/", ResponseNamespace="http://platformaopon.pl/webApi/")]
        [return: System.Xml.Serialization.SoapElementAttribute("responseStatus")]
        public ResponseStatusObject myOrders(AuthorizationObject authorization, out Order[] orders) {
            object[] results = this.Invoke("myOrders", new object[] {
                        authorization});
            orders = ((Order[])(results[1]));
            return ((ResponseStatusObject)(results[0]));
        }
        
        public void myOrdersAsync(AuthorizationObject authorization) {
            this.myOrdersAsync(authorization, null);
        }
        
        public void myOrdersAsync(AuthorizationObject authorization, object userState) {
            if ((this.myOrdersOperationCompleted == null)) {
                this.myOrdersOperationCompleted = new System.Threading.SendOrPostCallback(this.OnmyOrdersOperationCompleted);
            }
            this.InvokeAsync("myOrders", new object[] {
                        authorization}, this.myOrdersOperationCompleted, userState);
        }
        
        private void OnmyOrdersOperationCompleted(object arg) {
            if ((this.myOrdersCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.myOrdersCompleted(this, new myOrdersCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("http://platformaopon.pl/webApi/shopWarehouseOrders", RequestNamespace="http://platformaopon.pl/webApi/", ResponseNamespace="http://platformaopon.pl/webApi/")]
        [return: System.Xml.Serialization.SoapElementAttribute("responseStatus")]
        public ResponseStatusObject shopWarehouseOrders(AuthorizationObject authorization, ShopOrdersSearch searchData, out ShopWarehouseOrder[] orders) {
            object[] results = this.Invoke("shopWarehouseOrders", new object[] {
                        authorization,
                        searchData});
            orders = ((ShopWarehouseOrder[])(results[1]));
            return ((ResponseStatusObject)(results[0]));
        }
        
        public void shopWarehouseOrdersAsync(AuthorizationObject authorization, ShopOrdersSearch searchData) {
            this.shopWarehouseOrdersAsync(authorization, searchData, null);
        }
        
        public void shopWarehouseOrdersAsync(AuthorizationObject authorization, ShopOrdersSearch searchData, object userState) {
            if ((this.shopWarehouseOrdersOperationCompleted == null)) {
                this.shopWarehouseOrdersOperationCompleted = new System.Threading.SendOrPostCallback(this.OnshopWarehouseOrdersOperationCompleted);
            }
            this.InvokeAsync("shopWarehouseOrders", new object[] {
                        authorization,
                        searchData}, this.shopWarehouseOrdersOperationCompleted, userState);
        }
        
        private void OnshopWarehouseOrdersOperationCompleted(object arg) {
            if ((this.shopWarehouseOrdersCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.shopWarehouseOrdersCompleted(this, new shopWarehouseOrdersCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("http://platformaopon.pl/webApi/getOrder", RequestNamespace="http://platformaopon.pl/webApi/", ResponseNamespace="http://platformaopon.pl/webApi/")]
        [return: System.Xml.Serialization.SoapElementAttribute("responseStatus")]
        public ResponseStatusObject getOrder(AuthorizationObject authorization, OrderSearch searchData, out Order[] orders) {
            object[] results = this.Invoke("getOrder", new object[] {
                        authorization,
                        searchData});
            orders = ((Order[])(results[1]));
            return ((ResponseStatusObject)(results[0]));
        }
        
        public void getOrderAsync(AuthorizationObject authorization, OrderSearch searchData) {
            this.getOrderAsync(authorization, searchData, null);
        }
        
        public void getOrderAsync(AuthorizationObject authorization, OrderSearch searchData, object userState) {
            if ((this.getOrderOperationCompleted == null)) {
                this.getOrderOperationCompleted = new System.Threading.SendOrPostCallback(this.OngetOrderOperationCompleted);
            }
            this.InvokeAsync("getOrder", new object[] {
                        authorization,
                        searchData}, this.getOrderOperationCompleted, userState);
        }
        
        private void OngetOrderOperationCompleted(object arg) {
            if ((this.getOrderCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.getOrderCompleted(this, new getOrderCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("http://platformaopon.pl/webApi/shopWorkshopOrders", RequestNamespace="http://platformaopon.pl/webApi/", ResponseNamespace="http://platformaopon.pl/webApi/")]
        [return: System.Xml.Serialization.SoapElementAttribute("responseStatus")]
        public ResponseStatusObject shopWorkshopOrders(AuthorizationObject authorization, ShopOrdersSearch searchData, out ShopWorkshopOrder[] orders) {
            object[] results = this.Invoke("shopWorkshopOrders", new object[] {
                        authorization,
                        searchData});
            orders = ((ShopWorkshopOrder[])(results[1]));
            return ((ResponseStatusObject)(results[0]));
        }
        
        public void shopWorkshopOrdersAsync(AuthorizationObject authorization, ShopOrdersSearch searchData) {
            this.shopWorkshopOrdersAsync(authorization, searchData, null);
        }
        
        public void shopWorkshopOrdersAsync(AuthorizationObject authorization, ShopOrdersSearch searchData, object userState) {
            if ((this.shopWorkshopOrdersOperationCompleted == null)) {
                this.shopWorkshopOrdersOperationCompleted = new System.Threading.SendOrPostCallback(this.OnshopWorkshopOrdersOperationCompleted);
            }
            this.InvokeAsync("shopWorkshopOrders", new object[] {
                        authorization,
                        searchData}, this.shopWorkshopOrdersOperationCompleted, userState);
        }
        
        private void OnshopWorkshopOrdersOperationCompleted(object arg) {
            if ((this.shopWorkshopOrdersCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.shopWorkshopOrdersCompleted(this, new shopWorkshopOrdersCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("http://platformaopon.pl/webApi/getLabel", RequestNamespace="http://platformaopon.pl/webApi/", ResponseNamespace="http://platformaopon.pl/webApi/")]
        [return: System.Xml.Serialization.SoapElementAttribute("responseStatus")]
        public ResponseStatusObject getLabel(AuthorizationObject authorization, string shopOrderId, out Label label) {
            object[] results = this.Invoke("getLabel", new object[] {
                        authorization,
                        shopOrderId});
            label = ((Label)(results[1]));
            return ((ResponseStatusObject)(results[0]));
        }
        
        public void getLabelAsync(AuthorizationObject authorization, string shopOrderId) {
            this.getLabelAsync(authorization, shopOrderId, null);
        }
        
        public void getLabelAsync(AuthorizationObject authorization, string shopOrderId, object userState) {
            if ((this.getLabelOperationCompleted == null)) {
                this.getLabelOperationCompleted = new System.Threading.SendOrPostCallback(this.OngetLabelOperationCompleted);
            }
            this.InvokeAsync("getLabel", new object[] {
                        authorization,
                        shopOrderId}, this.getLabelOperationCompleted, userState);
        }
        
        private void OngetLabelOperationCompleted(object arg) {
            if ((this.getLabelCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.getLabelCompleted(this, new getLabelCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("http://platformaopon.pl/webApi/changeShopOrderStatus", RequestNamespace="http://platformaopon.pl/webApi/", ResponseNamespace="http://platformaopon.pl/webApi/")]
        [return: System.Xml.Serialization.SoapElementAttribute("responseStatus")]
        public ResponseStatusObject changeShopOrderStatus(AuthorizationObject authorization, string shopOrderId, string status, out string message) {
            object[] results = this.Invoke("changeShopOrderStatus", new object[] {
                        authorization,
                        shopOrderId,
                        status});
            message = ((string)(results[1]));
            return ((ResponseStatusObject)(results[0]));
        }
        
        public void changeShopOrderStatusAsync(AuthorizationObject authorization, string shopOrderId, string status) {
            this.changeShopOrderStatusAsync(authorization, shopOrderId, status, null);
        }
        
        public void changeShopOrderStatusAsync(AuthorizationObject authorization, string shopOrderId, string status, object userState) {
            if ((this.changeShopOrderStatusOperationCompleted == null)) {
                this.changeShopOrderStatusOperationCompleted = new System.Threading.SendOrPostCallback(this.OnchangeShopOrderStatusOperationCompleted);
            }
            this.InvokeAsync("changeShopOrderStatus", new object[] {
                        authorization,
                        shopOrderId,
                        status}, this.changeShopOrderStatusOperationCompleted, userState);
        }
        
        private void OnchangeShopOrderStatusOperationCompleted(object arg) {
            if ((this.changeShopOrderStatusCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.changeShopOrderStatusCompleted(this, new changeShopOrderStatusCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("http://platformaopon.pl/webApi/getProtocol", RequestNamespace="http://platformaopon.pl/webApi/", ResponseNamespace="http://platformaopon.pl/webApi/")]
        [return: System.Xml.Serialization.SoapElementAttribute("responseStatus")]
        public ResponseStatusObject getProtocol(AuthorizationObject authorization, string shopOrderId, out Protocol protocol) {
            object[] results = this.Invoke("getProtocol", new object[] {
                        authorization,
                        shopOrderId});
            protocol = ((Protocol)(results[1]));
            return ((ResponseStatusObject)(results[0]));
        }
        
        public void getProtocolAsync(AuthorizationObject authorization, string shopOrderId) {
            this.getProtocolAsync(authorization, shopOrderId, null);
        }
        
        public void getProtocolAsync(AuthorizationObject authorization, string shopOrderId, object userState) {
            if ((this.getProtocolOperationCompleted == null)) {
                this.getProtocolOperationCompleted = new System.Threading.SendOrPostCallback(this.OngetProtocolOperationCompleted);
            }
            this.InvokeAsync("getProtocol", new object[] {
                        authorization,
                        shopOrderId}, this.getProtocolOperationCompleted, userState);
        }
        
        private void OngetProtocolOperationCompleted(object arg) {
            if ((this.getProtocolCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.getProtocolCompleted(this, new getProtocolCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("http://platformaopon.pl/webApi/uncommentedOrdersApiAction", RequestNamespace="http://platformaopon.pl/webApi/", ResponseNamespace="http://platformaopon.pl/webApi/")]
        [return: System.Xml.Serialization.SoapElementAttribute("responseStatus")]
        public ResponseStatusObject uncommentedOrdersApiAction(AuthorizationObject authorization, out Comment[] comments) {
            object[] results = this.Invoke("uncommentedOrdersApiAction", new object[] {
                        authorization});
            comments = ((Comment[])(results[1]));
            return ((ResponseStatusObject)(results[0]));
        }
        
        public void uncommentedOrdersApiActionAsync(AuthorizationObject authorization) {
            this.uncommentedOrdersApiActionAsync(authorization, null);
        }
        
        public void uncommentedOrdersApiActionAsync(AuthorizationObject authorization, object userState) {
            if ((this.uncommentedOrdersApiActionOperationCompleted == null)) {
                this.uncommentedOrdersApiActionOperationCompleted = new System.Threading.SendOrPostCallback(this.OnuncommentedOrdersApiActionOperationCompleted);
            }
            this.InvokeAsync("uncommentedOrdersApiAction", new object[] {
                        authorization}, this.uncommentedOrdersApiActionOperationCompleted, userState);
        }
        
        private void OnuncommentedOrdersApiActionOperationCompleted(object arg) {
            if ((this.uncommentedOrdersApiActionCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.uncommentedOrdersApiActionCompleted(this, new uncommentedOrdersApiActionCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("http://platformaopon.pl/webApi/addComment", RequestNamespace="http://platformaopon.pl/webApi/", ResponseNamespace="http://platformaopon.pl/webApi/")]
        [return: System.Xml.Serialization.SoapElementAttribute("responseStatus")]
        public ResponseStatusObject addComment(AuthorizationObject authorization, string orderId, string comment, string type, out string message) {
            object[] results = this.Invoke("addComment", new object[] {
                        authorization,
                        orderId,
                        comment,
                        type});
            message = ((string)(results[1]));
            return ((ResponseStatusObject)(results[0]));
        }
        
        public void addCommentAsync(AuthorizationObject authorization, string orderId, string comment, string type) {
            this.addCommentAsync(authorization, orderId, comment, type, null);
        }
        
        public void addCommentAsync(AuthorizationObject authorization, string orderId, string comment, string type, object userState) {
            if ((this.addCommentOperationCompleted == null)) {
                this.addCommentOperationCompleted = new System.Threading.SendOrPostCallback(this.OnaddCommentOperationCompleted);
            }
            this.InvokeAsync("addComment", new object[] {
                        authorization,
                        orderId,
                        comment,
                        type}, this.addCommentOperationCompleted, userState);
        }
        
        private void OnaddCommentOperationCompleted(object arg) {
            if ((this.addCommentCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.addCommentCompleted(this, new addCommentCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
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

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4161.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.SoapTypeAttribute(Namespace="http://platformaopon.pl/webApi/")]
    public class AuthorizationObject {
        
        private string loginField;
        
        private string hashField;
        
        private string keyField;
        
        private string modeField;
        
        public string login {
            get {
                return this.loginField;
            }
            set {
                this.loginField = value;
            }
        }
        
        public string hash {
            get {
                return this.hashField;
            }
            set {
                this.hashField = value;
            }
        }
        
        public string key {
            get {
                return this.keyField;
            }
            set {
                this.keyField = value;
            }
        }
        
        public string mode {
            get {
                return this.modeField;
            }
            set {
                this.modeField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4161.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.SoapTypeAttribute(Namespace="http://platformaopon.pl/webApi/")]
    public class Comment {
        
        private string orderIdField;
        
        private string productField;
        
        private string toWhoField;
        
        private string commentAsField;
        
        private string secondSideCommentField;
        
        public string orderId {
            get {
                return this.orderIdField;
            }
            set {
                this.orderIdField = value;
            }
        }
        
        public string product {
            get {
                return this.productField;
            }
            set {
                this.productField = value;
            }
        }
        
        public string toWho {
            get {
                return this.toWhoField;
            }
            set {
                this.toWhoField = value;
            }
        }
        
        public string commentAs {
            get {
                return this.commentAsField;
            }
            set {
                this.commentAsField = value;
            }
        }
        
        public string secondSideComment {
            get {
                return this.secondSideCommentField;
            }
            set {
                this.secondSideCommentField = value;
            }
        }
    }
}
