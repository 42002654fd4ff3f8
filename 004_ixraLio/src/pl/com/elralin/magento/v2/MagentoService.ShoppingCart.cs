/*
 * A synchronous and event-based asynchronous SOAP client for remote shopping-cart operations,
 * added to the service proxy class. Every operation has three parts. A blocking method passes its
 * arguments to Invoke and casts the first returned value. An async pair starts the same call
 * through InvokeAsync. A private handler turns the completed call into a typed completion event.
 * Each operation keeps its own callback field, created on first async use and reused after that.
 * Callers that want async results should subscribe to the matching Completed event before starting
 * the call.
 */
namespace ixraLio.pl.com.elralin.magento.v2 {
    public partial class MagentoService : System.Web.Services.Protocols.SoapHttpClientProtocol {

        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("", RequestElementName="shoppingCartInfoRequestParam", RequestNamespace="urn:Magento", ResponseElementName="shoppingCartInfoResponseParam", ResponseNamespace="urn:Magento", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute("result", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public shoppingCartInfoEntity shoppingCartInfo([System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] string sessionId, [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] int quoteId, [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] string store) {
            // Invoke finds the operation by this string, so it must stay equal to the C# method
            // name. The array must list the arguments in the same order as the method parameters,
            // because serialization pairs them by position. A SOAP fault from the server is thrown
            // here as an exception.
            object[] results = this.Invoke("shoppingCartInfo", new object[] {
                        sessionId,
                        quoteId,
                        store});
            // The response holds a single "result" element, so index 0 carries it. Casting to a
            // reference type lets a null result through unchanged, and callers have to allow for
            // that.
            return ((shoppingCartInfoEntity)(results[0]));
        }
        
        /// <remarks/>
        public void shoppingCartInfoAsync(string sessionId, int quoteId, string store) {
            // Passing null as the user state means this call cannot be told apart from other
            // pending calls on the same proxy in its completion event.
            this.shoppingCartInfoAsync(sessionId, quoteId, store, null);
        }
        
        /// <remarks/>
        public void shoppingCartInfoAsync(string sessionId, int quoteId, string store, object userState) {
            // The callback delegate is built only on the first async call of this operation. Every
            // later call reuses the same instance stored in the field.
            if ((this.shoppingCartInfoOperationCompleted == null)) {
                // This binds the callback to the handler below. That handler is the only place the
                // raw completion data becomes the typed event.
                this.shoppingCartInfoOperationCompleted = new System.Threading.SendOrPostCallback(this.OnshoppingCartInfoOperationCompleted);
            }
            // Returns at once. When the request finishes, the callback is posted through the
            // synchronization context that was current when the call started, so a UI subscriber
            // is called back on its own thread. Errors and cancellation arrive in the event args
            // and are not thrown.
            this.InvokeAsync("shoppingCartInfo", new object[] {
                        sessionId,
                        quoteId,
                        store}, this.shoppingCartInfoOperationCompleted, userState);
        }
        
        /// <summary>
        /// Runs once per finished async call. The argument is always the InvokeCompletedEventArgs
        /// that the base class built for this operation.
        /// </summary>
        private void OnshoppingCartInfoOperationCompleted(object arg) {
            // With no subscriber, the result, any error and the user state are all dropped without
            // notice.
            if ((this.shoppingCartInfoCompleted != null)) {
                // The cast exposes Results, Error, Cancelled and UserState, which are passed on
                // unchanged to the typed event args.
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // The typed event args read their result from Results. Reading it when Error is
                // set or the call was cancelled raises that error instead of returning data.
                this.shoppingCartInfoCompleted(this, new shoppingCartInfoCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("", RequestElementName="shoppingCartOrderRequestParam", RequestNamespace="urn:Magento", ResponseElementName="shoppingCartOrderResponseParam", ResponseNamespace="urn:Magento", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute("result", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string shoppingCartOrder([System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] string sessionId, [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] int quoteId, [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] string store, [System.Xml.Serialization.XmlArrayAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] [System.Xml.Serialization.XmlArrayItemAttribute("complexObjectArray", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, IsNullable=false)] string[] agreements) {
            // The order is session, quote, store, agreements. Here store comes before the array,
            // while the product methods put it after, so keep each list matched to its own
            // signature. The agreements array goes out as a wrapper element with one
            // complexObjectArray child per string.
            object[] results = this.Invoke("shoppingCartOrder", new object[] {
                        sessionId,
                        quoteId,
                        store,
                        agreements});
            // The single result is a string, taken from index 0 of the response.
            return ((string)(results[0]));
        }
        
        /// <remarks/>
        public void shoppingCartOrderAsync(string sessionId, int quoteId, string store, string[] agreements) {
            // This forwards with a null user state, in the same way as the other short async
            // overloads.
            this.shoppingCartOrderAsync(sessionId, quoteId, store, agreements, null);
        }
        
        /// <remarks/>
        public void shoppingCartOrderAsync(string sessionId, int quoteId, string store, string[] agreements, object userState) {
            // This is the callback field for this operation only. It is separate from the fields
            // of the other operations, so their completions never cross.
            if ((this.shoppingCartOrderOperationCompleted == null)) {
                this.shoppingCartOrderOperationCompleted = new System.Threading.SendOrPostCallback(this.OnshoppingCartOrderOperationCompleted);
            }
            // The agreements array is passed by reference into the argument array. Changing it
            // before serialization runs could change what is sent.
            this.InvokeAsync("shoppingCartOrder", new object[] {
                        sessionId,
                        quoteId,
                        store,
                        agreements}, this.shoppingCartOrderOperationCompleted, userState);
        }
        
        /// <summary>
        /// This raises the order completion event and passes along the string result, or the error
        /// if the call failed.
        /// </summary>
        private void OnshoppingCartOrderOperationCompleted(object arg) {
            if ((this.shoppingCartOrderCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.shoppingCartOrderCompleted(this, new shoppingCartOrderCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("", RequestElementName="shoppingCartTotalsRequestParam", RequestNamespace="urn:Magento", ResponseElementName="shoppingCartTotalsResponseParam", ResponseNamespace="urn:Magento", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlArrayAttribute("result", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        [return: System.Xml.Serialization.XmlArrayItemAttribute("complexObjectArray", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, IsNullable=false)]
        public shoppingCartTotalsEntity[] shoppingCartTotals([System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] string sessionId, [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] int quoteId, [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] string store) {
            // Three scalar arguments, in the same order as the info call.
            object[] results = this.Invoke("shoppingCartTotals", new object[] {
                        sessionId,
                        quoteId,
                        store});
            // The response is a "result" array whose complexObjectArray items are turned into
            // totals entities.
            return ((shoppingCartTotalsEntity[])(results[0]));
        }
        
        /// <remarks/>
        public void shoppingCartTotalsAsync(string sessionId, int quoteId, string store) {
            // Forwards with no user state.
            this.shoppingCartTotalsAsync(sessionId, quoteId, store, null);
        }
        
        /// <remarks/>
        public void shoppingCartTotalsAsync(string sessionId, int quoteId, string store, object userState) {
            // The callback for totals is created once here and reused for every later call.
            if ((this.shoppingCartTotalsOperationCompleted == null)) {
                this.shoppingCartTotalsOperationCompleted = new System.Threading.SendOrPostCallback(this.OnshoppingCartTotalsOperationCompleted);
            }
            // The operation name given to InvokeAsync must match the name used by the synchronous
            // method, or the wrong message description is used.
            this.InvokeAsync("shoppingCartTotals", new object[] {
                        sessionId,
                        quoteId,
                        store}, this.shoppingCartTotalsOperationCompleted, userState);
        }
        
        /// <summary>
        /// This raises the totals completion event only when someone is subscribed.
        /// </summary>
        private void OnshoppingCartTotalsOperationCompleted(object arg) {
            if ((this.shoppingCartTotalsCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.shoppingCartTotalsCompleted(this, new shoppingCartTotalsCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("", RequestElementName="shoppingCartLicenseRequestParam", RequestNamespace="urn:Magento", ResponseElementName="shoppingCartLicenseResponseParam", ResponseNamespace="urn:Magento", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlArrayAttribute("result", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        [return: System.Xml.Serialization.XmlArrayItemAttribute("complexObjectArray", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, IsNullable=false)]
        public shoppingCartLicenseEntity[] shoppingCartLicense([System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] string sessionId, [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] int quoteId, [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] string store) {
            // This has the same argument shape as totals: session, quote and store.
            object[] results = this.Invoke("shoppingCartLicense", new object[] {
                        sessionId,
                        quoteId,
                        store});
            // The result array is read from complexObjectArray items and cast to license entities.
            // A null reference passes straight through the cast.
            return ((shoppingCartLicenseEntity[])(results[0]));
        }
        
        /// <remarks/>
        public void shoppingCartLicenseAsync(string sessionId, int quoteId, string store) {
            // Forwards with a null user state.
            this.shoppingCartLicenseAsync(sessionId, quoteId, store, null);
        }
        
        /// <remarks/>
        public void shoppingCartLicenseAsync(string sessionId, int quoteId, string store, object userState) {
            // The license callback is built on first use and stored for reuse.
            if ((this.shoppingCartLicenseOperationCompleted == null)) {
                this.shoppingCartLicenseOperationCompleted = new System.Threading.SendOrPostCallback(this.OnshoppingCartLicenseOperationCompleted);
            }
            // Starts the license request and returns without waiting. The result comes back
            // through the handler below.
            this.InvokeAsync("shoppingCartLicense", new object[] {
                        sessionId,
                        quoteId,
                        store}, this.shoppingCartLicenseOperationCompleted, userState);
        }
        
        /// <summary>
        /// This wraps the raw completion data in the license-specific event args.
        /// </summary>
        private void OnshoppingCartLicenseOperationCompleted(object arg) {
            if ((this.shoppingCartLicenseCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.shoppingCartLicenseCompleted(this, new shoppingCartLicenseCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("", RequestElementName="shoppingCartProductAddRequestParam", RequestNamespace="urn:Magento", ResponseElementName="shoppingCartProductAddResponseParam", ResponseNamespace="urn:Magento", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute("result", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public bool shoppingCartProductAdd([System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] string sessionId, [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] int quoteId, [System.Xml.Serialization.XmlArrayAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] [System.Xml.Serialization.XmlArrayItemAttribute("complexObjectArray", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, IsNullable=false)] shoppingCartProductEntity[] productsData, [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] string store) {
            // The products array comes third and the store last. This is the reverse of the order
            // call, where store comes before the array. Each product is written as a
            // complexObjectArray item.
            object[] results = this.Invoke("shoppingCartProductAdd", new object[] {
                        sessionId,
                        quoteId,
                        productsData,
                        store});
            // Unboxes the result from index 0 as a bool.
            return ((bool)(results[0]));
        }
        
        /// <remarks/>
        public void shoppingCartProductAddAsync(string sessionId, int quoteId, shoppingCartProductEntity[] productsData, string store) {
            // Forwards with a null user state.
            this.shoppingCartProductAddAsync(sessionId, quoteId, productsData, store, null);
        }
        
        /// <remarks/>
        public void shoppingCartProductAddAsync(string sessionId, int quoteId, shoppingCartProductEntity[] productsData, string store, object userState) {
            // The add callback is lazily created and then shared by all later add calls.
            if ((this.shoppingCartProductAddOperationCompleted == null)) {
                this.shoppingCartProductAddOperationCompleted = new System.Threading.SendOrPostCallback(this.OnshoppingCartProductAddOperationCompleted);
            }
            // The argument order here must match the synchronous add call exactly.
            this.InvokeAsync("shoppingCartProductAdd", new object[] {
                        sessionId,
                        quoteId,
                        productsData,
                        store}, this.shoppingCartProductAddOperationCompleted, userState);
        }
        
        /// <summary>
        /// Passes the bool result, or the error, to the add completion event.
        /// </summary>
        private void OnshoppingCartProductAddOperationCompleted(object arg) {
            if ((this.shoppingCartProductAddCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.shoppingCartProductAddCompleted(this, new shoppingCartProductAddCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("", RequestElementName="shoppingCartProductUpdateRequestParam", RequestNamespace="urn:Magento", ResponseElementName="shoppingCartProductUpdateResponseParam", ResponseNamespace="urn:Magento", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute("result", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public bool shoppingCartProductUpdate([System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] string sessionId, [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] int quoteId, [System.Xml.Serialization.XmlArrayAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] [System.Xml.Serialization.XmlArrayItemAttribute("complexObjectArray", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, IsNullable=false)] shoppingCartProductEntity[] productsData, [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] string store) {
            // This has the same argument shape as add: session, quote, products, then store.
            object[] results = this.Invoke("shoppingCartProductUpdate", new object[] {
                        sessionId,
                        quoteId,
                        productsData,
                        store});
            // Unboxes the result from index 0 as a bool.
            return ((bool)(results[0]));
        }
        
        /// <remarks/>
        public void shoppingCartProductUpdateAsync(string sessionId, int quoteId, shoppingCartProductEntity[] productsData, string store) {
            // Forwards with no user state.
            this.shoppingCartProductUpdateAsync(sessionId, quoteId, productsData, store, null);
        }
        
        /// <remarks/>
        public void shoppingCartProductUpdateAsync(string sessionId, int quoteId, shoppingCartProductEntity[] productsData, string store, object userState) {
            // The update callback is created once and reused after that.
            if ((this.shoppingCartProductUpdateOperationCompleted == null)) {
                this.shoppingCartProductUpdateOperationCompleted = new System.Threading.SendOrPostCallback(this.OnshoppingCartProductUpdateOperationCompleted);
            }
            // Starts the update request without waiting for it to finish.
            this.InvokeAsync("shoppingCartProductUpdate", new object[] {
                        sessionId,
                        quoteId,
                        productsData,
                        store}, this.shoppingCartProductUpdateOperationCompleted, userState);
        }
        
        /// <summary>
        /// Raises the update completion event only when it has subscribers.
        /// </summary>
        private void OnshoppingCartProductUpdateOperationCompleted(object arg) {
            if ((this.shoppingCartProductUpdateCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.shoppingCartProductUpdateCompleted(this, new shoppingCartProductUpdateCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("", RequestElementName="shoppingCartProductRemoveRequestParam", RequestNamespace="urn:Magento", ResponseElementName="shoppingCartProductRemoveResponseParam", ResponseNamespace="urn:Magento", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute("result", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public bool shoppingCartProductRemove([System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] string sessionId, [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] int quoteId, [System.Xml.Serialization.XmlArrayAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] [System.Xml.Serialization.XmlArrayItemAttribute("complexObjectArray", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, IsNullable=false)] shoppingCartProductEntity[] productsData, [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] string store) {
            // This uses the same products-then-store order as add and update.
            object[] results = this.Invoke("shoppingCartProductRemove", new object[] {
                        sessionId,
                        quoteId,
                        productsData,
                        store});
            // Unboxes the result from index 0 as a bool.
            return ((bool)(results[0]));
        }
        
        /// <remarks/>
        public void shoppingCartProductRemoveAsync(string sessionId, int quoteId, shoppingCartProductEntity[] productsData, string store) {
            // Forwards with a null user state.
            this.shoppingCartProductRemoveAsync(sessionId, quoteId, productsData, store, null);
        }
        
        /// <remarks/>
        public void shoppingCartProductRemoveAsync(string sessionId, int quoteId, shoppingCartProductEntity[] productsData, string store, object userState) {
            // The remove callback is created on first use.
            if ((this.shoppingCartProductRemoveOperationCompleted == null)) {
                this.shoppingCartProductRemoveOperationCompleted = new System.Threading.SendOrPostCallback(this.OnshoppingCartProductRemoveOperationCompleted);
            }
            // Starts the remove request without waiting for it to finish.
            this.InvokeAsync("shoppingCartProductRemove", new object[] {
                        sessionId,
                        quoteId,
                        productsData,
                        store}, this.shoppingCartProductRemoveOperationCompleted, userState);
        }
        
        /// <summary>
        /// Turns the raw completion data into remove-specific event args.
        /// </summary>
        private void OnshoppingCartProductRemoveOperationCompleted(object arg) {
            if ((this.shoppingCartProductRemoveCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.shoppingCartProductRemoveCompleted(this, new shoppingCartProductRemoveCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("", RequestElementName="shoppingCartProductListRequestParam", RequestNamespace="urn:Magento", ResponseElementName="shoppingCartProductListResponseParam", ResponseNamespace="urn:Magento", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlArrayAttribute("result", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        [return: System.Xml.Serialization.XmlArrayItemAttribute("complexObjectArray", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, IsNullable=false)]
        public catalogProductEntity[] shoppingCartProductList([System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] string sessionId, [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] int quoteId, [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] string store) {
            // This takes only session, quote and store, with no products array.
            object[] results = this.Invoke("shoppingCartProductList", new object[] {
                        sessionId,
                        quoteId,
                        store});
            // The items are read as catalog product entities, not shopping-cart product entities,
            // so the returned type differs from what add, update and remove accept.
            return ((catalogProductEntity[])(results[0]));
        }
        
        /// <remarks/>
        public void shoppingCartProductListAsync(string sessionId, int quoteId, string store) {
            // Forwards with no user state.
            this.shoppingCartProductListAsync(sessionId, quoteId, store, null);
        }
        
        /// <remarks/>
        public void shoppingCartProductListAsync(string sessionId, int quoteId, string store, object userState) {
            // The list callback is built once and stored for reuse.
            if ((this.shoppingCartProductListOperationCompleted == null)) {
                this.shoppingCartProductListOperationCompleted = new System.Threading.SendOrPostCallback(this.OnshoppingCartProductListOperationCompleted);
            }
            // Starts the list request without waiting for it to finish.
            this.InvokeAsync("shoppingCartProductList", new object[] {
                        sessionId,
                        quoteId,
                        store}, this.shoppingCartProductListOperationCompleted, userState);
        }
        
        /// <summary>
        /// Raises the list completion event only when it has subscribers.
        /// </summary>
        private void OnshoppingCartProductListOperationCompleted(object arg) {
            if ((this.shoppingCartProductListCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.shoppingCartProductListCompleted(this, new shoppingCartProductListCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("", RequestElementName="shoppingCartProductMoveToCustomerQuoteRequestParam", RequestNamespace="urn:Magento", ResponseElementName="shoppingCartProductMoveToCustomerQuoteResponseParam", ResponseNamespace="urn:Magento", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute("result", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public bool shoppingCartProductMoveToCustomerQuote([System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] string sessionId, [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] int quoteId, [System.Xml.Serialization.XmlArrayAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] [System.Xml.Serialization.XmlArrayItemAttribute("complexObjectArray", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, IsNullable=false)] shoppingCartProductEntity[] productsData, [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] string store) {
            // This uses the same four-argument shape as add, with products before store.
            object[] results = this.Invoke("shoppingCartProductMoveToCustomerQuote", new object[] {
                        sessionId,
                        quoteId,
                        productsData,
                        store});
            // Unboxes the result from index 0 as a bool.
            return ((bool)(results[0]));
        }
        
        /// <remarks/>
        public void shoppingCartProductMoveToCustomerQuoteAsync(string sessionId, int quoteId, shoppingCartProductEntity[] productsData, string store) {
            // Forwards with a null user state.
            this.shoppingCartProductMoveToCustomerQuoteAsync(sessionId, quoteId, productsData, store, null);
        }
        
        /// <remarks/>
        public void shoppingCartProductMoveToCustomerQuoteAsync(string sessionId, int quoteId, shoppingCartProductEntity[] productsData, string store, object userState) {
            // The callback for this operation is created once and reused after that.
            if ((this.shoppingCartProductMoveToCustomerQuoteOperationCompleted == null)) {
                this.shoppingCartProductMoveToCustomerQuoteOperationCompleted = new System.Threading.SendOrPostCallback(this.OnshoppingCartProductMoveToCustomerQuoteOperationCompleted);
            }
            // The operation name and argument order here must match the synchronous counterpart.
            this.InvokeAsync("shoppingCartProductMoveToCustomerQuote", new object[] {
                        sessionId,
                        quoteId,
                        productsData,
                        store}, this.shoppingCartProductMoveToCustomerQuoteOperationCompleted, userState);
        }
        
        /// <summary>
        /// Passes the outcome of the call to its completion event.
        /// </summary>
        private void OnshoppingCartProductMoveToCustomerQuoteOperationCompleted(object arg) {
            if ((this.shoppingCartProductMoveToCustomerQuoteCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.shoppingCartProductMoveToCustomerQuoteCompleted(this, new shoppingCartProductMoveToCustomerQuoteCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("", RequestElementName="shoppingCartCustomerSetRequestParam", RequestNamespace="urn:Magento", ResponseElementName="shoppingCartCustomerSetResponseParam", ResponseNamespace="urn:Magento", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute("result", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public bool shoppingCartCustomerSet([System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] string sessionId, [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] int quoteId, [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] shoppingCartCustomerEntity customerData, [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] string store) {
            // The customer is sent as one element, not wrapped as an array, and it sits between
            // quote and store.
            object[] results = this.Invoke("shoppingCartCustomerSet", new object[] {
                        sessionId,
                        quoteId,
                        customerData,
                        store});
            // Unboxes the result from index 0 as a bool.
            return ((bool)(results[0]));
        }
        
        /// <remarks/>
        public void shoppingCartCustomerSetAsync(string sessionId, int quoteId, shoppingCartCustomerEntity customerData, string store) {
            // Forwards with no user state.
            this.shoppingCartCustomerSetAsync(sessionId, quoteId, customerData, store, null);
        }
        
        /// <remarks/>
        public void shoppingCartCustomerSetAsync(string sessionId, int quoteId, shoppingCartCustomerEntity customerData, string store, object userState) {
            // The customer-set callback is created on first use.
            if ((this.shoppingCartCustomerSetOperationCompleted == null)) {
                this.shoppingCartCustomerSetOperationCompleted = new System.Threading.SendOrPostCallback(this.OnshoppingCartCustomerSetOperationCompleted);
            }
            // Starts the request without waiting for it to finish. The single customer entity is
            // serialized when the request is built.
            this.InvokeAsync("shoppingCartCustomerSet", new object[] {
                        sessionId,
                        quoteId,
                        customerData,
                        store}, this.shoppingCartCustomerSetOperationCompleted, userState);
        }
        
        /// <summary>
        /// Raises the customer-set completion event only when it has subscribers.
        /// </summary>
        private void OnshoppingCartCustomerSetOperationCompleted(object arg) {
            if ((this.shoppingCartCustomerSetCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.shoppingCartCustomerSetCompleted(this, new shoppingCartCustomerSetCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("", RequestElementName="shoppingCartCustomerAddressesRequestParam", RequestNamespace="urn:Magento", ResponseElementName="shoppingCartCustomerAddressesResponseParam", ResponseNamespace="urn:Magento", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute("result", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public bool shoppingCartCustomerAddresses([System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] string sessionId, [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] int quoteId, [System.Xml.Serialization.XmlArrayAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] [System.Xml.Serialization.XmlArrayItemAttribute("complexObjectArray", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, IsNullable=false)] shoppingCartCustomerAddressEntity[] customerAddressData, [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] string store) {
            // The address entities go out as a wrapper element with one complexObjectArray child
            // each, between quote and store.
            object[] results = this.Invoke("shoppingCartCustomerAddresses", new object[] {
                        sessionId,
                        quoteId,
                        customerAddressData,
                        store});
            // Unboxes the result from index 0 as a bool.
            return ((bool)(results[0]));
        }
        
        /// <remarks/>
        public void shoppingCartCustomerAddressesAsync(string sessionId, int quoteId, shoppingCartCustomerAddressEntity[] customerAddressData, string store) {
            // Forwards with a null user state.
            this.shoppingCartCustomerAddressesAsync(sessionId, quoteId, customerAddressData, store, null);
        }
        
        /// <remarks/>
        public void shoppingCartCustomerAddressesAsync(string sessionId, int quoteId, shoppingCartCustomerAddressEntity[] customerAddressData, string store, object userState) {
            // The addresses callback is created once and reused after that.
            if ((this.shoppingCartCustomerAddressesOperationCompleted == null)) {
                this.shoppingCartCustomerAddressesOperationCompleted = new System.Threading.SendOrPostCallback(this.OnshoppingCartCustomerAddressesOperationCompleted);
            }
            // Starts the addresses request without waiting for it to finish.
            this.InvokeAsync("shoppingCartCustomerAddresses", new object[] {
                        sessionId,
                        quoteId,
                        customerAddressData,
                        store}, this.shoppingCartCustomerAddressesOperationCompleted, userState);
        }
        
        /// <summary>
        /// Passes the bool result, or the error, to the addresses completion event.
        /// </summary>
        private void OnshoppingCartCustomerAddressesOperationCompleted(object arg) {
            if ((this.shoppingCartCustomerAddressesCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.shoppingCartCustomerAddressesCompleted(this, new shoppingCartCustomerAddressesCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("", RequestElementName="shoppingCartShippingMethodRequestParam", RequestNamespace="urn:Magento", ResponseElementName="shoppingCartShippingMethodResponseParam", ResponseNamespace="urn:Magento", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute("result", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public bool shoppingCartShippingMethod([System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] string sessionId, [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] int quoteId, [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] string shippingMethod, [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] string store) {
            // The shipping method is a plain string, placed third and before store.
            object[] results = this.Invoke("shoppingCartShippingMethod", new object[] {
                        sessionId,
                        quoteId,
                        shippingMethod,
                        store});
            // Unboxes the result from index 0 as a bool.
            return ((bool)(results[0]));
        }
        
        /// <remarks/>
        public void shoppingCartShippingMethodAsync(string sessionId, int quoteId, string shippingMethod, string store) {
            // Forwards with no user state.
            this.shoppingCartShippingMethodAsync(sessionId, quoteId, shippingMethod, store, null);
        }
        
        /// <remarks/>
        public void shoppingCartShippingMethodAsync(string sessionId, int quoteId, string shippingMethod, string store, object userState) {
            // The shipping-method callback is created on first use.
            if ((this.shoppingCartShippingMethodOperationCompleted == null)) {
                this.shoppingCartShippingMethodOperationCompleted = new System.Threading.SendOrPostCallback(this.OnshoppingCartShippingMethodOperationCompleted);
            }
            // Starts the shipping-method request without waiting for it to finish.
            this.InvokeAsync("shoppingCartShippingMethod", new object[] {
                        sessionId,
                        quoteId,
                        shippingMethod,
                        store}, this.shoppingCartShippingMethodOperationCompleted, userState);
        }
        
        /// <summary>
        /// Raises the shipping-method completion event only when it has subscribers.
        /// </summary>
        private void OnshoppingCartShippingMethodOperationCompleted(object arg) {
            if ((this.shoppingCartShippingMethodCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.shoppingCartShippingMethodCompleted(this, new shoppingCartShippingMethodCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
    }
}
