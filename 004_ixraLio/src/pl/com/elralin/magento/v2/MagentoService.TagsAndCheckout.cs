#pragma warning disable 1591

namespace ixraLio.pl.com.elralin.magento.v2 {
    using System.Diagnostics;
    using System.Web.Services;
    using System.ComponentModel;
    using System.Web.Services.Protocols;
    using System;
    using System.Xml.Serialization;
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.8.4161.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Web.Services.WebServiceBindingAttribute(Name="Binding", Namespace="urn:Magento")]
    public partial class MagentoService : System.Web.Services.Protocols.SoapHttpClientProtocol {
        
        private System.Threading.SendOrPostCallback shoppingCartShippingListOperationCompleted;
        private System.Threading.SendOrPostCallback shoppingCartPaymentMethodOperationCompleted;
        private System.Threading.SendOrPostCallback shoppingCartPaymentListOperationCompleted;
        private System.Threading.SendOrPostCallback shoppingCartCouponAddOperationCompleted;
        private System.Threading.SendOrPostCallback shoppingCartCouponRemoveOperationCompleted;
        private System.Threading.SendOrPostCallback catalogProductTagListOperationCompleted;
        private System.Threading.SendOrPostCallback catalogProductTagInfoOperationCompleted;
        private System.Threading.SendOrPostCallback catalogProductTagAddOperationCompleted;
        private System.Threading.SendOrPostCallback catalogProductTagUpdateOperationCompleted;
        private System.Threading.SendOrPostCallback catalogProductTagRemoveOperationCompleted;
        private System.Threading.SendOrPostCallback giftMessageSetForQuoteOperationCompleted;
        private System.Threading.SendOrPostCallback giftMessageSetForQuoteItemOperationCompleted;
        private System.Threading.SendOrPostCallback giftMessageSetForQuoteProductOperationCompleted;
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("", RequestElementName="shoppingCartShippingListRequestParam", RequestNamespace="urn:Magento", ResponseElementName="shoppingCartShippingListResponseParam", ResponseNamespace="urn:Magento", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlArrayAttribute("result", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        [return: System.Xml.Serialization.XmlArrayItemAttribute("complexObjectArray", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, IsNullable=false)]
        public shoppingCartShippingMethodEntity[] shoppingCartShippingList([System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] string sessionId, [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] int quoteId, [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] string store) {
            object[] results = this.Invoke("shoppingCartShippingList", new object[] {
                        sessionId,
                        quoteId,
                        store});
            return ((shoppingCartShippingMethodEntity[])(results[0]));
        }
        
        /// <remarks/>
        public void shoppingCartShippingListAsync(string sessionId, int quoteId, string store) {
            this.shoppingCartShippingListAsync(sessionId, quoteId, store, null);
        }
        
        /// <remarks/>
        public void shoppingCartShippingListAsync(string sessionId, int quoteId, string store, object userState) {
            if ((this.shoppingCartShippingListOperationCompleted == null)) {
                this.shoppingCartShippingListOperationCompleted = new System.Threading.SendOrPostCallback(this.OnshoppingCartShippingListOperationCompleted);
            }
            this.InvokeAsync("shoppingCartShippingList", new object[] {
                        sessionId,
                        quoteId,
                        store}, this.shoppingCartShippingListOperationCompleted, userState);
        }
        
        private void OnshoppingCartShippingListOperationCompleted(object arg) {
            if ((this.shoppingCartShippingListCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.shoppingCartShippingListCompleted(this, new shoppingCartShippingListCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("", RequestElementName="shoppingCartPaymentMethodRequestParam", RequestNamespace="urn:Magento", ResponseElementName="shoppingCartPaymentMethodResponseParam", ResponseNamespace="urn:Magento", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute("result", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public Boolean shoppingCartPaymentMethod([System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] string sessionId, [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] int quoteId, [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] shoppingCartPaymentMethodEntity paymentData, [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] string store) {
            object[] results = this.Invoke("shoppingCartPaymentMethod", new object[] {
                        sessionId,
                        quoteId,
                        paymentData,
                        store});
            return(Boolean)(results[0]);
        }
        
        /// <remarks/>
        public void shoppingCartPaymentMethodAsync(string sessionId, int quoteId, shoppingCartPaymentMethodEntity paymentData, string store) {
            this.shoppingCartPaymentMethodAsync(sessionId, quoteId, paymentData, store, null);
        }
        
        /// <remarks/>
        public void shoppingCartPaymentMethodAsync(string sessionId, int quoteId, shoppingCartPaymentMethodEntity paymentData, string store, object userState) {
            if ((this.shoppingCartPaymentMethodOperationCompleted == null)) {
                this.shoppingCartPaymentMethodOperationCompleted = new System.Threading.SendOrPostCallback(this.OnshoppingCartPaymentMethodOperationCompleted);
            }
            this.InvokeAsync("shoppingCartPaymentMethod", new object[] {
                        sessionId,
                        quoteId,
                        paymentData,
                        store}, this.shoppingCartPaymentMethodOperationCompleted, userState);
        }
        
        private void OnshoppingCartPaymentMethodOperationCompleted(object arg) {
            if ((this.shoppingCartPaymentMethodCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.shoppingCartPaymentMethodCompleted(this, new shoppingCartPaymentMethodCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("", RequestElementName="shoppingCartPaymentListRequestParam", RequestNamespace="urn:Magento", ResponseElementName="shoppingCartPaymentListResponseParam", ResponseNamespace="urn:Magento", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlArrayAttribute("result", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        [return: System.Xml.Serialization.XmlArrayItemAttribute("complexObjectArray", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, IsNullable=false)]
        public shoppingCartPaymentMethodResponseEntity[] shoppingCartPaymentList([System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] string sessionId, [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] int quoteId, [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] string store) {
            object[] results = this.Invoke("shoppingCartPaymentList", new object[] {
                        sessionId,
                        quoteId,
                        store});
            return ((shoppingCartPaymentMethodResponseEntity[])(results[0]));
        }
        
        /// <remarks/>
        public void shoppingCartPaymentListAsync(string sessionId, int quoteId, string store) {
            this.shoppingCartPaymentListAsync(sessionId, quoteId, store, null);
        }
        
        /// <remarks/>
        public void shoppingCartPaymentListAsync(string sessionId, int quoteId, string store, object userState) {
            if ((this.shoppingCartPaymentListOperationCompleted == null)) {
                this.shoppingCartPaymentListOperationCompleted = new System.Threading.SendOrPostCallback(this.OnshoppingCartPaymentListOperationCompleted);
            }
            this.InvokeAsync("shoppingCartPaymentList", new object[] {
                        sessionId,
                        quoteId,
                        store}, this.shoppingCartPaymentListOperationCompleted, userState);
        }
        
        private void OnshoppingCartPaymentListOperationCompleted(object arg) {
            if ((this.shoppingCartPaymentListCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.shoppingCartPaymentListCompleted(this, new shoppingCartPaymentListCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("", RequestElementName="shoppingCartCouponAddRequestParam", RequestNamespace="urn:Magento", ResponseElementName="shoppingCartCouponAddResponseParam", ResponseNamespace="urn:Magento", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute("result", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public Boolean shoppingCartCouponAdd([System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] string sessionId, [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] int quoteId, [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] string couponCode, [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] string store) {
            object[] results = this.Invoke("shoppingCartCouponAdd", new object[] {
                        sessionId,
                        quoteId,
                        couponCode,
                        store});
            return ((Boolean)(results[0]));
        }
        
        /// <remarks/>
        public void shoppingCartCouponAddAsync(string sessionId, int quoteId, string couponCode, string store) {
            this.shoppingCartCouponAddAsync(sessionId, quoteId, couponCode, store, null);
        }
        
        /// <remarks/>
        public void shoppingCartCouponAddAsync(string sessionId, int quoteId, string couponCode, string store, object userState) {
            if ((this.shoppingCartCouponAddOperationCompleted == null)) {
                this.shoppingCartCouponAddOperationCompleted = new System.Threading.SendOrPostCallback(this.OnshoppingCartCouponAddOperationCompleted);
            }
            this.InvokeAsync("shoppingCartCouponAdd", new object[] {
                        sessionId,
                        quoteId,
                        couponCode,
                        store}, this.shoppingCartCouponAddOperationCompleted, userState);
        }
        
        private void OnshoppingCartCouponAddOperationCompleted(object arg) {
            if ((this.shoppingCartCouponAddCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.shoppingCartCouponAddCompleted(this, new shoppingCartCouponAddCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("", RequestElementName="shoppingCartCouponRemoveRequestParam", RequestNamespace="urn:Magento", ResponseElementName="shoppingCartCouponRemoveResponseParam", ResponseNamespace="urn:Magento", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute("result", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public Boolean shoppingCartCouponRemove([System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] string sessionId, [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] int quoteId, [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] string store) {
            object[] results = this.Invoke("shoppingCartCouponRemove", new object[] {
                        sessionId,
                        quoteId,
                        store});
            return ((Boolean)(results[0]));
        }
        
        /// <remarks/>
        public void shoppingCartCouponRemoveAsync(string sessionId, int quoteId, string store) {
            this.shoppingCartCouponRemoveAsync(sessionId, quoteId, store, null);
        }
        
        /// <remarks/>
        public void shoppingCartCouponRemoveAsync(string sessionId, int quoteId, string store, object userState) {
            if ((this.shoppingCartCouponRemoveOperationCompleted == null)) {
                this.shoppingCartCouponRemoveOperationCompleted = new System.Threading.SendOrPostCallback(this.OnshoppingCartCouponRemoveOperationCompleted);
            }
            this.InvokeAsync("shoppingCartCouponRemove", new object[] {
                        sessionId,
                        quoteId,
                        store}, this.shoppingCartCouponRemoveOperationCompleted, userState);
        }
        
        private void OnshoppingCartCouponRemoveOperationCompleted(object arg) {
            if ((this.shoppingCartCouponRemoveCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.shoppingCartCouponRemoveCompleted(this, new shoppingCartCouponRemoveCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("", RequestElementName="catalogProductTagListRequestParam", RequestNamespace="urn:Magento", ResponseElementName="catalogProductTagListResponseParam", ResponseNamespace="urn:Magento", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlArrayAttribute("result", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        [return: System.Xml.Serialization.XmlArrayItemAttribute("complexObjectArray", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, IsNullable=false)]
        public catalogProductTagListEntity[] catalogProductTagList([System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] string sessionId, [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] string productId, [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] string store) {
            object[] results = this.Invoke("catalogProductTagList", new object[] {
                        sessionId,
                        productId,
                        store});
            return ((catalogProductTagListEntity[])(results[0]));
        }
        
        /// <remarks/>
        public void catalogProductTagListAsync(string sessionId, string productId, string store) {
            this.catalogProductTagListAsync(sessionId, productId, store, null);
        }
        
        /// <remarks/>
        public void catalogProductTagListAsync(string sessionId, string productId, string store, object userState) {
            if ((this.catalogProductTagListOperationCompleted == null)) {
                this.catalogProductTagListOperationCompleted = new System.Threading.SendOrPostCallback(this.OncatalogProductTagListOperationCompleted);
            }
            this.InvokeAsync("catalogProductTagList", new object[] {
                        sessionId,
                        productId,
                        store}, this.catalogProductTagListOperationCompleted, userState);
        }
        
        private void OncatalogProductTagListOperationCompleted(object arg) {
            if ((this.catalogProductTagListCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.catalogProductTagListCompleted(this, new catalogProductTagListCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("", RequestElementName="catalogProductTagInfoRequestParam", RequestNamespace="urn:Magento", ResponseElementName="catalogProductTagInfoResponseParam", ResponseNamespace="urn:Magento", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute("result", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public catalogProductTagInfoEntity catalogProductTagInfo([System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] string sessionId, [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] string tagId, [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] string store) {
            object[] results = this.Invoke("catalogProductTagInfo", new object[] {
                        sessionId,
                        tagId,
                        store});
            return ((catalogProductTagInfoEntity)(results[0]));
        }
        
        /// <remarks/>
        public void catalogProductTagInfoAsync(string sessionId, string tagId, string store) {
            this.catalogProductTagInfoAsync(sessionId, tagId, store, null);
        }
        
        /// <remarks/>
        public void catalogProductTagInfoAsync(string sessionId, string tagId, string store, object userState) {
            if ((this.catalogProductTagInfoOperationCompleted == null)) {
                this.catalogProductTagInfoOperationCompleted = new System.Threading.SendOrPostCallback(this.OncatalogProductTagInfoOperationCompleted);
            }
            this.InvokeAsync("catalogProductTagInfo", new object[] {
                        sessionId,
                        tagId,
                        store}, this.catalogProductTagInfoOperationCompleted, userState);
        }
        
        private void OncatalogProductTagInfoOperationCompleted(object arg) {
            if ((this.catalogProductTagInfoCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.catalogProductTagInfoCompleted(this, new catalogProductTagInfoCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("", RequestElementName="catalogProductTagAddRequestParam", RequestNamespace="urn:Magento", ResponseElementName="catalogProductTagAddResponseParam", ResponseNamespace="urn:Magento", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlArrayAttribute("result", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        [return: System.Xml.Serialization.XmlArrayItemAttribute("complexObjectArray", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, IsNullable=false)]
        public associativeEntity[] catalogProductTagAdd([System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] string sessionId, [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] catalogProductTagAddEntity data) {
            object[] results = this.Invoke("catalogProductTagAdd", new object[] {
                        sessionId,
                        data});
            return ((associativeEntity[])(results[0]));
        }
        
        /// <remarks/>
        public void catalogProductTagAddAsync(string sessionId, catalogProductTagAddEntity data) {
            this.catalogProductTagAddAsync(sessionId, data, null);
        }
        
        /// <remarks/>
        public void catalogProductTagAddAsync(string sessionId, catalogProductTagAddEntity data, object userState) {
            if ((this.catalogProductTagAddOperationCompleted == null)) {
                this.catalogProductTagAddOperationCompleted = new System.Threading.SendOrPostCallback(this.OncatalogProductTagAddOperationCompleted);
            }
            this.InvokeAsync("catalogProductTagAdd", new object[] {
                        sessionId,
                        data}, this.catalogProductTagAddOperationCompleted, userState);
        }
        
        private void OncatalogProductTagAddOperationCompleted(object arg) {
            if ((this.catalogProductTagAddCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.catalogProductTagAddCompleted(this, new catalogProductTagAddCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("", RequestElementName="catalogProductTagUpdateRequestParam", RequestNamespace="urn:Magento", ResponseElementName="catalogProductTagUpdateResponseParam", ResponseNamespace="urn:Magento", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute("result", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int catalogProductTagUpdate([System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] string sessionId, [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] string tagId, [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] catalogProductTagUpdateEntity data, [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] string store) {
            object[] results = this.Invoke("catalogProductTagUpdate", new object[] {
                        sessionId,
                        tagId,
                        data,
                        store});
            return ((int)(results[0]));
        }
        
        /// <remarks/>
        public void catalogProductTagUpdateAsync(string sessionId, string tagId, catalogProductTagUpdateEntity data, string store) {
            this.catalogProductTagUpdateAsync(sessionId, tagId, data, store, null);
        }
        
        /// <remarks/>
        public void catalogProductTagUpdateAsync(string sessionId, string tagId, catalogProductTagUpdateEntity data, string store, object userState) {
            if ((this.catalogProductTagUpdateOperationCompleted == null)) {
                this.catalogProductTagUpdateOperationCompleted = new System.Threading.SendOrPostCallback(this.OncatalogProductTagUpdateOperationCompleted);
            }
            this.InvokeAsync("catalogProductTagUpdate", new object[] {
                        sessionId,
                        tagId,
                        data,
                        store}, this.catalogProductTagUpdateOperationCompleted, userState);
        }
        
        private void OncatalogProductTagUpdateOperationCompleted(object arg) {
            if ((this.catalogProductTagUpdateCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.catalogProductTagUpdateCompleted(this, new catalogProductTagUpdateCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("", RequestElementName="catalogProductTagRemoveRequestParam", RequestNamespace="urn:Magento", ResponseElementName="catalogProductTagRemoveResponseParam", ResponseNamespace="urn:Magento", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute("result", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int catalogProductTagRemove([System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] string sessionId, [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] string tagId) {
            object[] results = this.Invoke("catalogProductTagRemove", new object[] {
                        sessionId,
                        tagId});
            return ((int)(results[0]));
        }
        
        /// <remarks/>
        public void catalogProductTagRemoveAsync(string sessionId, string tagId) {
            this.catalogProductTagRemoveAsync(sessionId, tagId, null);
        }
        
        /// <remarks/>
        public void catalogProductTagRemoveAsync(string sessionId, string tagId, object userState) {
            if ((this.catalogProductTagRemoveOperationCompleted == null)) {
                this.catalogProductTagRemoveOperationCompleted = new System.Threading.SendOrPostCallback(this.OncatalogProductTagRemoveOperationCompleted);
            }
            this.InvokeAsync("catalogProductTagRemove", new object[] {
                        sessionId,
                        tagId}, this.catalogProductTagRemoveOperationCompleted, userState);
        }
        
        private void OncatalogProductTagRemoveOperationCompleted(object arg) {
            if ((this.catalogProductTagRemoveCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.catalogProductTagRemoveCompleted(this, new catalogProductTagRemoveCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("", RequestElementName="giftMessageForQuoteRequestParam", RequestNamespace="urn:Magento", ResponseElementName="giftMessageForQuoteResponseParam", ResponseNamespace="urn:Magento", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute("result", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public giftMessageResponse giftMessageSetForQuote([System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] string sessionId, [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] string quoteId, [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] giftMessageEntity giftMessage, [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] string store) {
            object[] results = this.Invoke("giftMessageSetForQuote", new object[] {
                        sessionId,
                        quoteId,
                        giftMessage,
                        store});
            return ((giftMessageResponse)(results[0]));
        }
        
        /// <remarks/>
        public void giftMessageSetForQuoteAsync(string sessionId, string quoteId, giftMessageEntity giftMessage, string store) {
            this.giftMessageSetForQuoteAsync(sessionId, quoteId, giftMessage, store, null);
        }
        
        /// <remarks/>
        public void giftMessageSetForQuoteAsync(string sessionId, string quoteId, giftMessageEntity giftMessage, string store, object userState) {
            if ((this.giftMessageSetForQuoteOperationCompleted == null)) {
                this.giftMessageSetForQuoteOperationCompleted = new System.Threading.SendOrPostCallback(this.OngiftMessageSetForQuoteOperationCompleted);
            }
            this.InvokeAsync("giftMessageSetForQuote", new object[] {
                        sessionId,
                        quoteId,
                        giftMessage,
                        store}, this.giftMessageSetForQuoteOperationCompleted, userState);
        }
        
        private void OngiftMessageSetForQuoteOperationCompleted(object arg) {
            if ((this.giftMessageSetForQuoteCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.giftMessageSetForQuoteCompleted(this, new giftMessageSetForQuoteCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("", RequestElementName="giftMessageForQuoteItemRequestParam", RequestNamespace="urn:Magento", ResponseElementName="giftMessageForQuoteItemResponseParam", ResponseNamespace="urn:Magento", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute("result", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public giftMessageResponse giftMessageSetForQuoteItem([System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] string sessionId, [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] string quoteItemId, [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] giftMessageEntity giftMessage, [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] string store) {
            object[] results = this.Invoke("giftMessageSetForQuoteItem", new object[] {
                        sessionId,
                        quoteItemId,
                        giftMessage,
                        store});
            return ((giftMessageResponse)(results[0]));
        }
        
        /// <remarks/>
        public void giftMessageSetForQuoteItemAsync(string sessionId, string quoteItemId, giftMessageEntity giftMessage, string store) {
            this.giftMessageSetForQuoteItemAsync(sessionId, quoteItemId, giftMessage, store, null);
        }
        
        /// <remarks/>
        public void giftMessageSetForQuoteItemAsync(string sessionId, string quoteItemId, giftMessageEntity giftMessage, string store, object userState) {
            if ((this.giftMessageSetForQuoteItemOperationCompleted == null)) {
                this.giftMessageSetForQuoteItemOperationCompleted = new System.Threading.SendOrPostCallback(this.OngiftMessageSetForQuoteItemOperationCompleted);
            }
            this.InvokeAsync("giftMessageSetForQuoteItem", new object[] {
                        sessionId,
                        quoteItemId,
                        giftMessage,
                        store}, this.giftMessageSetForQuoteItemOperationCompleted, userState);
        }
        
        private void OngiftMessageSetForQuoteItemOperationCompleted(object arg) {
            if ((this.giftMessageSetForQuoteItemCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.giftMessageSetForQuoteItemCompleted(this, new giftMessageSetForQuoteItemCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("", RequestElementName="giftMessageForQuoteProductRequestParam", RequestNamespace="urn:Magento", ResponseElementName="giftMessageForQuoteProductResponseParam", ResponseNamespace="urn:Magento", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlArrayAttribute("result", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        [return: System.Xml.Serialization.XmlArrayItemAttribute("complexObjectArray", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, IsNullable=false)]
        public giftMessageResponse[] giftMessageSetForQuoteProduct([System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] string sessionId, [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] string quoteId, [System.Xml.Serialization.XmlArrayAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] [System.Xml.Serialization.XmlArrayItemAttribute("complexObjectArray", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, IsNullable=false)] giftMessageAssociativeProductsEntity[] productsAndMessages, [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] string store) {
            object[] results = this.Invoke("giftMessageSetForQuoteProduct", new object[] {
                        sessionId,
                        quoteId,
                        productsAndMessages,
                        store});
            return ((giftMessageResponse[])(results[0]));
        }
        
        /// <remarks/>
        public void giftMessageSetForQuoteProductAsync(string sessionId, string quoteId, giftMessageAssociativeProductsEntity[] productsAndMessages, string store) {
            this.giftMessageSetForQuoteProductAsync(sessionId, quoteId, productsAndMessages, store, null);
        }
        
        /// <remarks/>
        public void giftMessageSetForQuoteProductAsync(string sessionId, string quoteId, giftMessageAssociativeProductsEntity[] productsAndMessages, string store, object userState) {
            if ((this.giftMessageSetForQuoteProductOperationCompleted == null)) {
                this.giftMessageSetForQuoteProductOperationCompleted = new System.Threading.SendOrPostCallback(this.OngiftMessageSetForQuoteProductOperationCompleted);
            }
            this.InvokeAsync("giftMessageSetForQuoteProduct", new object[] {
                        sessionId,
                        quoteId,
                        productsAndMessages,
                        store}, this.giftMessageSetForQuoteProductOperationCompleted, userState);
        }
        
        private void OngiftMessageSetForQuoteProductOperationCompleted(object arg) {
            if ((this.giftMessageSetForQuoteProductCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.giftMessageSetForQuoteProductCompleted(this, new giftMessageSetForQuoteProductCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
    }
}

#pragma warning restore 1591
