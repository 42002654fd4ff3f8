/*
 * Wraps Magento SOAP catalog operations as methods on a SoapHttpClientProtocol proxy. The
 * operations cover special prices, product deletion, the attribute store, attribute lists and
 * options, and product custom options and their values. Each request method comes in two forms.
 * The blocking form calls Invoke and casts the first element of the returned object array to the
 * declared type. The event-based form calls InvokeAsync and later raises a per-operation Completed
 * event through a lazily created SendOrPostCallback field, which both asynchronous overloads of
 * that operation share. Each request method shown takes a session id as its first argument and
 * forwards it without looking at it.
 */
namespace ixraLio.pl.com.elralin.magento.v2 {
    
    
    public partial class MagentoService : System.Web.Services.Protocols.SoapHttpClientProtocol {

        /// <summary>
        /// Completion callback for asynchronous catalogProductMultiUpdate calls. The base class
        /// passes the InvokeCompletedEventArgs it built. Its results, error, cancellation flag and
        /// user state are copied into the typed event args before the event is raised. When no
        /// handler is attached, nothing is raised and the outcome is dropped, including any error
        /// from the call.
        /// </summary>
        private void OncatalogProductMultiUpdateOperationCompleted(object arg) {
            if ((this.catalogProductMultiUpdateCompleted != null)) {
                // The callback signature only allows object, so arg is cast back to the
                // InvokeCompletedEventArgs type that InvokeAsync supplies to its completion
                // delegate.
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.catalogProductMultiUpdateCompleted(this, new catalogProductMultiUpdateCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Sends a wrapped, literal SOAP request. The six parameters become unqualified child
        /// elements of catalogProductSetSpecialPriceRequestParam in the urn:Magento namespace, and
        /// the int is read from the unqualified result element of the response. The price and both
        /// dates travel as strings, so this side does no number or date formatting or checking: the
        /// server receives whatever text the caller passes.
        /// </summary>
        [return: System.Xml.Serialization.XmlElementAttribute("result", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("", RequestElementName="catalogProductSetSpecialPriceRequestParam", RequestNamespace="urn:Magento", ResponseElementName="catalogProductSetSpecialPriceResponseParam", ResponseNamespace="urn:Magento", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public int catalogProductSetSpecialPrice([System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] string sessionId, [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] string productId, [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] string specialPrice, [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] string fromDate, [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] string toDate, [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] string store) {
            // Invoke finds this method's SOAP description by the name given here and serializes
            // the array by position against the parameter list. The name must therefore equal the
            // method name, and the array order must follow the signature. Swapping fromDate and
            // toDate here would send each value under the other element. The call blocks until the
            // response arrives and throws on a SOAP fault or a transport error.
            object[] results = this.Invoke("catalogProductSetSpecialPrice", new object[] {
                        sessionId,
                        productId,
                        specialPrice,
                        fromDate,
                        toDate,
                        store});
            // Invoke returns the response parts as an object array; the single part is the result
            // element, unboxed here to int.
            return ((int)(results[0]));
        }
        
        /// <summary>
        /// Convenience overload that starts the call with a null user state, so the completion
        /// handler sees null as UserState.
        /// </summary>
        public void catalogProductSetSpecialPriceAsync(string sessionId, string productId, string specialPrice, string fromDate, string toDate, string store) {
            this.catalogProductSetSpecialPriceAsync(sessionId, productId, specialPrice, fromDate, toDate, store, null);
        }
        
        /// <summary>
        /// The completion delegate is created on first use and cached in a field, so later calls
        /// reuse one delegate. InvokeAsync returns at once, and the outcome arrives later through
        /// OncatalogProductSetSpecialPriceOperationCompleted. userState travels with the call,
        /// comes back as UserState on the event args, and is the value CancelAsync takes to cancel
        /// this particular call.
        /// </summary>
        public void catalogProductSetSpecialPriceAsync(string sessionId, string productId, string specialPrice, string fromDate, string toDate, string store, object userState) {
            if ((this.catalogProductSetSpecialPriceOperationCompleted == null)) {
                this.catalogProductSetSpecialPriceOperationCompleted = new System.Threading.SendOrPostCallback(this.OncatalogProductSetSpecialPriceOperationCompleted);
            }
            // Same operation name and same argument order as the blocking form above; both must
            // keep following the attributed signature of catalogProductSetSpecialPrice.
            this.InvokeAsync("catalogProductSetSpecialPrice", new object[] {
                        sessionId,
                        productId,
                        specialPrice,
                        fromDate,
                        toDate,
                        store}, this.catalogProductSetSpecialPriceOperationCompleted, userState);
        }
        
        /// <summary>
        /// Raised after an asynchronous special-price update finishes. The base-class args are
        /// unpacked into catalogProductSetSpecialPriceCompletedEventArgs and raised with this proxy
        /// as sender. With no subscriber, the result and any error are not surfaced anywhere.
        /// </summary>
        private void OncatalogProductSetSpecialPriceOperationCompleted(object arg) {
            if ((this.catalogProductSetSpecialPriceCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.catalogProductSetSpecialPriceCompleted(this, new catalogProductSetSpecialPriceCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Reads the special price of one product for a store. Only the product id and store string
        /// are sent, both as unqualified elements inside catalogProductGetSpecialPriceRequestParam.
        /// The response's result element is deserialized into a
        /// catalogProductSpecialPriceReturnEntity by the XML serializer.
        /// </summary>
        [return: System.Xml.Serialization.XmlElementAttribute("result", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("", RequestElementName="catalogProductGetSpecialPriceRequestParam", RequestNamespace="urn:Magento", ResponseElementName="catalogProductGetSpecialPriceResponseParam", ResponseNamespace="urn:Magento", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public catalogProductSpecialPriceReturnEntity catalogProductGetSpecialPrice([System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] string sessionId, [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] string productId, [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] string store) {
            // Three arguments, positional in the order of the signature: session, product, store.
            object[] results = this.Invoke("catalogProductGetSpecialPrice", new object[] {
                        sessionId,
                        productId,
                        store});
            // The one response part is the deserialized entity; the cast only changes its static
            // type.
            return ((catalogProductSpecialPriceReturnEntity)(results[0]));
        }
        
        /// <summary>
        /// Starts the lookup with a null user state.
        /// </summary>
        public void catalogProductGetSpecialPriceAsync(string sessionId, string productId, string store) {
            this.catalogProductGetSpecialPriceAsync(sessionId, productId, store, null);
        }
        
        /// <summary>
        /// Reuses the cached callback field after the first call. The entity reaches subscribers
        /// through the Completed event rather than a return value, because InvokeAsync returns
        /// nothing.
        /// </summary>
        public void catalogProductGetSpecialPriceAsync(string sessionId, string productId, string store, object userState) {
            if ((this.catalogProductGetSpecialPriceOperationCompleted == null)) {
                this.catalogProductGetSpecialPriceOperationCompleted = new System.Threading.SendOrPostCallback(this.OncatalogProductGetSpecialPriceOperationCompleted);
            }
            this.InvokeAsync("catalogProductGetSpecialPrice", new object[] {
                        sessionId,
                        productId,
                        store}, this.catalogProductGetSpecialPriceOperationCompleted, userState);
        }
        
        /// <summary>
        /// Wraps the finished lookup's results, error, cancellation flag and user state into
        /// catalogProductGetSpecialPriceCompletedEventArgs, and raises the event only when a
        /// handler is attached.
        /// </summary>
        private void OncatalogProductGetSpecialPriceOperationCompleted(object arg) {
            if ((this.catalogProductGetSpecialPriceCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.catalogProductGetSpecialPriceCompleted(this, new catalogProductGetSpecialPriceCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Deletes a product on the server and returns the server's int result. productId and
        /// identifierType are forwarded verbatim, so how the id is matched is left entirely to the
        /// server and to the value the caller puts in identifierType.
        /// </summary>
        [return: System.Xml.Serialization.XmlElementAttribute("result", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("", RequestElementName="catalogProductDeleteRequestParam", RequestNamespace="urn:Magento", ResponseElementName="catalogProductDeleteResponseParam", ResponseNamespace="urn:Magento", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public int catalogProductDelete([System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] string sessionId, [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] string productId, [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] string identifierType) {
            // Element names in the request come from the parameter names, so renaming productId or
            // identifierType in the signature would change what the server receives.
            object[] results = this.Invoke("catalogProductDelete", new object[] {
                        sessionId,
                        productId,
                        identifierType});
            // Unboxes the int result element from the single response part.
            return ((int)(results[0]));
        }
        
        /// <summary>
        /// Starts the deletion with a null user state.
        /// </summary>
        public void catalogProductDeleteAsync(string sessionId, string productId, string identifierType) {
            this.catalogProductDeleteAsync(sessionId, productId, identifierType, null);
        }
        
        /// <summary>
        /// Lazily creates the completion delegate once, then queues the deletion. Any failure is
        /// not thrown here but reported through the Error property of the completion event args.
        /// </summary>
        public void catalogProductDeleteAsync(string sessionId, string productId, string identifierType, object userState) {
            if ((this.catalogProductDeleteOperationCompleted == null)) {
                this.catalogProductDeleteOperationCompleted = new System.Threading.SendOrPostCallback(this.OncatalogProductDeleteOperationCompleted);
            }
            this.InvokeAsync("catalogProductDelete", new object[] {
                        sessionId,
                        productId,
                        identifierType}, this.catalogProductDeleteOperationCompleted, userState);
        }
        
        /// <summary>
        /// Completion callback for asynchronous deletions. It forwards the base-class outcome to
        /// catalogProductDeleteCompleted. If nothing listens, a failed deletion goes unreported.
        /// </summary>
        private void OncatalogProductDeleteOperationCompleted(object arg) {
            if ((this.catalogProductDeleteCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.catalogProductDeleteCompleted(this, new catalogProductDeleteCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Sends the session id and a store string to catalogProductAttributeCurrentStore, and
        /// returns the int found in the response's result element.
        /// </summary>
        [return: System.Xml.Serialization.XmlElementAttribute("result", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("", RequestElementName="catalogProductAttributeCurrentStoreRequestParam", RequestNamespace="urn:Magento", ResponseElementName="catalogProductAttributeCurrentStoreResponseParam", ResponseNamespace="urn:Magento", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public int catalogProductAttributeCurrentStore([System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] string sessionId, [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] string store) {
            // Two arguments, in signature order.
            object[] results = this.Invoke("catalogProductAttributeCurrentStore", new object[] {
                        sessionId,
                        store});
            // Single int result, unboxed from the first array element.
            return ((int)(results[0]));
        }
        
        /// <summary>
        /// Null user state variant.
        /// </summary>
        public void catalogProductAttributeCurrentStoreAsync(string sessionId, string store) {
            this.catalogProductAttributeCurrentStoreAsync(sessionId, store, null);
        }
        
        /// <summary>
        /// Shares one cached SendOrPostCallback across calls and hands userState to InvokeAsync for
        /// later correlation in the event args.
        /// </summary>
        public void catalogProductAttributeCurrentStoreAsync(string sessionId, string store, object userState) {
            if ((this.catalogProductAttributeCurrentStoreOperationCompleted == null)) {
                this.catalogProductAttributeCurrentStoreOperationCompleted = new System.Threading.SendOrPostCallback(this.OncatalogProductAttributeCurrentStoreOperationCompleted);
            }
            this.InvokeAsync("catalogProductAttributeCurrentStore", new object[] {
                        sessionId,
                        store}, this.catalogProductAttributeCurrentStoreOperationCompleted, userState);
        }
        
        /// <summary>
        /// Turns the base-class completion data into
        /// catalogProductAttributeCurrentStoreCompletedEventArgs and raises the event when a
        /// handler exists.
        /// </summary>
        private void OncatalogProductAttributeCurrentStoreOperationCompleted(object arg) {
            if ((this.catalogProductAttributeCurrentStoreCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.catalogProductAttributeCurrentStoreCompleted(this, new catalogProductAttributeCurrentStoreCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Lists the attributes of the set named by setId. The return attributes describe the
        /// response shape: a result element whose child elements are each named complexObjectArray
        /// and each deserialized into one catalogAttributeEntity. IsNullable=false marks those
        /// items as never nil. setId is an int, so it is written as an XML integer rather than free
        /// text.
        /// </summary>
        [return: System.Xml.Serialization.XmlArrayAttribute("result", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        [return: System.Xml.Serialization.XmlArrayItemAttribute("complexObjectArray", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, IsNullable=false)]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("", RequestElementName="catalogProductAttributeListRequestParam", RequestNamespace="urn:Magento", ResponseElementName="catalogProductAttributeListResponseParam", ResponseNamespace="urn:Magento", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public catalogAttributeEntity[] catalogProductAttributeList([System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] string sessionId, [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] int setId) {
            // Positional arguments: session id, then the set id boxed as object.
            object[] results = this.Invoke("catalogProductAttributeList", new object[] {
                        sessionId,
                        setId});
            // The first response part is already an array built from the complexObjectArray items,
            // and the cast exposes it as catalogAttributeEntity[].
            return ((catalogAttributeEntity[])(results[0]));
        }
        
        /// <summary>
        /// Null user state variant of the attribute list request.
        /// </summary>
        public void catalogProductAttributeListAsync(string sessionId, int setId) {
            this.catalogProductAttributeListAsync(sessionId, setId, null);
        }
        
        /// <summary>
        /// Same lazy-delegate pattern as the other operations. The resulting array is delivered
        /// through catalogProductAttributeListCompleted.
        /// </summary>
        public void catalogProductAttributeListAsync(string sessionId, int setId, object userState) {
            if ((this.catalogProductAttributeListOperationCompleted == null)) {
                this.catalogProductAttributeListOperationCompleted = new System.Threading.SendOrPostCallback(this.OncatalogProductAttributeListOperationCompleted);
            }
            this.InvokeAsync("catalogProductAttributeList", new object[] {
                        sessionId,
                        setId}, this.catalogProductAttributeListOperationCompleted, userState);
        }
        
        /// <summary>
        /// Builds catalogProductAttributeListCompletedEventArgs from the finished call's results,
        /// error, cancellation flag and user state, then raises the event if subscribed.
        /// </summary>
        private void OncatalogProductAttributeListOperationCompleted(object arg) {
            if ((this.catalogProductAttributeListCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.catalogProductAttributeListCompleted(this, new catalogProductAttributeListCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Fetches the options of one attribute for a store. attributeId is sent as an int and
        /// store as a string. The response list is read from result/complexObjectArray elements
        /// into catalogAttributeOptionEntity items.
        /// </summary>
        [return: System.Xml.Serialization.XmlArrayAttribute("result", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        [return: System.Xml.Serialization.XmlArrayItemAttribute("complexObjectArray", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, IsNullable=false)]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("", RequestElementName="catalogProductAttributeOptionsRequestParam", RequestNamespace="urn:Magento", ResponseElementName="catalogProductAttributeOptionsResponseParam", ResponseNamespace="urn:Magento", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public catalogAttributeOptionEntity[] catalogProductAttributeOptions([System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] string sessionId, [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] int attributeId, [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] string store) {
            // Argument order follows the signature: session, attribute id, store.
            object[] results = this.Invoke("catalogProductAttributeOptions", new object[] {
                        sessionId,
                        attributeId,
                        store});
            // Casts the deserialized list in the first response part to the typed array.
            return ((catalogAttributeOptionEntity[])(results[0]));
        }
        
        /// <summary>
        /// Null user state variant.
        /// </summary>
        public void catalogProductAttributeOptionsAsync(string sessionId, int attributeId, string store) {
            this.catalogProductAttributeOptionsAsync(sessionId, attributeId, store, null);
        }
        
        /// <summary>
        /// Lazily wires the completion delegate and starts the options request, passing userState
        /// through so handlers can match responses to requests.
        /// </summary>
        public void catalogProductAttributeOptionsAsync(string sessionId, int attributeId, string store, object userState) {
            if ((this.catalogProductAttributeOptionsOperationCompleted == null)) {
                this.catalogProductAttributeOptionsOperationCompleted = new System.Threading.SendOrPostCallback(this.OncatalogProductAttributeOptionsOperationCompleted);
            }
            this.InvokeAsync("catalogProductAttributeOptions", new object[] {
                        sessionId,
                        attributeId,
                        store}, this.catalogProductAttributeOptionsOperationCompleted, userState);
        }
        
        /// <summary>
        /// Raises catalogProductAttributeOptionsCompleted with the copied outcome, only when a
        /// handler is attached.
        /// </summary>
        private void OncatalogProductAttributeOptionsOperationCompleted(object arg) {
            if ((this.catalogProductAttributeOptionsCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.catalogProductAttributeOptionsCompleted(this, new catalogProductAttributeOptionsCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Adds a custom option to the product given by productId. The data object is serialized by
        /// the XML serializer into an unqualified data element according to the
        /// catalogProductCustomOptionToAdd type's own mapping. The int result element is returned
        /// as is.
        /// </summary>
        [return: System.Xml.Serialization.XmlElementAttribute("result", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("", RequestElementName="catalogProductCustomOptionAddRequestParam", RequestNamespace="urn:Magento", ResponseElementName="catalogProductCustomOptionAddResponseParam", ResponseNamespace="urn:Magento", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public int catalogProductCustomOptionAdd([System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] string sessionId, [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] string productId, [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] catalogProductCustomOptionToAdd data, [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] string store) {
            // data is passed by reference into the argument array and is serialized during this
            // call, so changes made to it after Invoke returns do not affect the request.
            object[] results = this.Invoke("catalogProductCustomOptionAdd", new object[] {
                        sessionId,
                        productId,
                        data,
                        store});
            // Unboxes the int result of the add operation.
            return ((int)(results[0]));
        }
        
        /// <summary>
        /// Null user state variant.
        /// </summary>
        public void catalogProductCustomOptionAddAsync(string sessionId, string productId, catalogProductCustomOptionToAdd data, string store) {
            this.catalogProductCustomOptionAddAsync(sessionId, productId, data, store, null);
        }
        
        /// <summary>
        /// The data object is serialized later, on the asynchronous path, so changing it before the
        /// request is sent may change what is transmitted.
        /// </summary>
        public void catalogProductCustomOptionAddAsync(string sessionId, string productId, catalogProductCustomOptionToAdd data, string store, object userState) {
            if ((this.catalogProductCustomOptionAddOperationCompleted == null)) {
                this.catalogProductCustomOptionAddOperationCompleted = new System.Threading.SendOrPostCallback(this.OncatalogProductCustomOptionAddOperationCompleted);
            }
            // Four arguments in signature order: session, product id, option data, store.
            this.InvokeAsync("catalogProductCustomOptionAdd", new object[] {
                        sessionId,
                        productId,
                        data,
                        store}, this.catalogProductCustomOptionAddOperationCompleted, userState);
        }
        
        /// <summary>
        /// Completion callback for asynchronous custom option additions. It forwards the outcome
        /// through catalogProductCustomOptionAddCompleted when a handler exists.
        /// </summary>
        private void OncatalogProductCustomOptionAddOperationCompleted(object arg) {
            if ((this.catalogProductCustomOptionAddCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.catalogProductCustomOptionAddCompleted(this, new catalogProductCustomOptionAddCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Updates an existing custom option, addressed by optionId rather than by product. The
        /// catalogProductCustomOptionToUpdate data is serialized into the data element, and the
        /// store string is sent alongside it.
        /// </summary>
        [return: System.Xml.Serialization.XmlElementAttribute("result", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("", RequestElementName="catalogProductCustomOptionUpdateRequestParam", RequestNamespace="urn:Magento", ResponseElementName="catalogProductCustomOptionUpdateResponseParam", ResponseNamespace="urn:Magento", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public int catalogProductCustomOptionUpdate([System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] string sessionId, [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] string optionId, [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] catalogProductCustomOptionToUpdate data, [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] string store) {
            // The second argument here is the option id, matching the signature; mixing it up with
            // a product id would still serialize, because both are strings.
            object[] results = this.Invoke("catalogProductCustomOptionUpdate", new object[] {
                        sessionId,
                        optionId,
                        data,
                        store});
            // Returns the unboxed int result element.
            return ((int)(results[0]));
        }
        
        /// <summary>
        /// Null user state variant of the update.
        /// </summary>
        public void catalogProductCustomOptionUpdateAsync(string sessionId, string optionId, catalogProductCustomOptionToUpdate data, string store) {
            this.catalogProductCustomOptionUpdateAsync(sessionId, optionId, data, store, null);
        }
        
        /// <summary>
        /// Caches the completion delegate on first use, then queues the update with the caller's
        /// userState.
        /// </summary>
        public void catalogProductCustomOptionUpdateAsync(string sessionId, string optionId, catalogProductCustomOptionToUpdate data, string store, object userState) {
            if ((this.catalogProductCustomOptionUpdateOperationCompleted == null)) {
                this.catalogProductCustomOptionUpdateOperationCompleted = new System.Threading.SendOrPostCallback(this.OncatalogProductCustomOptionUpdateOperationCompleted);
            }
            this.InvokeAsync("catalogProductCustomOptionUpdate", new object[] {
                        sessionId,
                        optionId,
                        data,
                        store}, this.catalogProductCustomOptionUpdateOperationCompleted, userState);
        }
        
        /// <summary>
        /// Copies the finished update's outcome into
        /// catalogProductCustomOptionUpdateCompletedEventArgs and raises the event when subscribed.
        /// </summary>
        private void OncatalogProductCustomOptionUpdateOperationCompleted(object arg) {
            if ((this.catalogProductCustomOptionUpdateCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.catalogProductCustomOptionUpdateCompleted(this, new catalogProductCustomOptionUpdateCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Asks for the available custom option types; the session id is the only argument. The
        /// response is a result element of complexObjectArray items, each mapped to
        /// catalogProductCustomOptionTypesEntity.
        /// </summary>
        [return: System.Xml.Serialization.XmlArrayAttribute("result", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        [return: System.Xml.Serialization.XmlArrayItemAttribute("complexObjectArray", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, IsNullable=false)]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("", RequestElementName="catalogProductCustomOptionTypesRequestParam", RequestNamespace="urn:Magento", ResponseElementName="catalogProductCustomOptionTypesResponseParam", ResponseNamespace="urn:Magento", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public catalogProductCustomOptionTypesEntity[] catalogProductCustomOptionTypes([System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] string sessionId) {
            // Single-element argument array holding only the session id.
            object[] results = this.Invoke("catalogProductCustomOptionTypes", new object[] {
                        sessionId});
            // Exposes the deserialized list as the typed array.
            return ((catalogProductCustomOptionTypesEntity[])(results[0]));
        }
        
        /// <summary>
        /// Null user state variant.
        /// </summary>
        public void catalogProductCustomOptionTypesAsync(string sessionId) {
            this.catalogProductCustomOptionTypesAsync(sessionId, null);
        }
        
        /// <summary>
        /// Uses the same cached-delegate pattern, with only the session id and userState passed to
        /// InvokeAsync.
        /// </summary>
        public void catalogProductCustomOptionTypesAsync(string sessionId, object userState) {
            if ((this.catalogProductCustomOptionTypesOperationCompleted == null)) {
                this.catalogProductCustomOptionTypesOperationCompleted = new System.Threading.SendOrPostCallback(this.OncatalogProductCustomOptionTypesOperationCompleted);
            }
            this.InvokeAsync("catalogProductCustomOptionTypes", new object[] {
                        sessionId}, this.catalogProductCustomOptionTypesOperationCompleted, userState);
        }
        
        /// <summary>
        /// Raises catalogProductCustomOptionTypesCompleted with the copied outcome when a handler
        /// is attached.
        /// </summary>
        private void OncatalogProductCustomOptionTypesOperationCompleted(object arg) {
            if ((this.catalogProductCustomOptionTypesCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.catalogProductCustomOptionTypesCompleted(this, new catalogProductCustomOptionTypesCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Lists the custom options of one product for a store. The response items under
        /// result/complexObjectArray each become one catalogProductCustomOptionListEntity.
        /// </summary>
        [return: System.Xml.Serialization.XmlArrayAttribute("result", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        [return: System.Xml.Serialization.XmlArrayItemAttribute("complexObjectArray", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, IsNullable=false)]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("", RequestElementName="catalogProductCustomOptionListRequestParam", RequestNamespace="urn:Magento", ResponseElementName="catalogProductCustomOptionListResponseParam", ResponseNamespace="urn:Magento", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public catalogProductCustomOptionListEntity[] catalogProductCustomOptionList([System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] string sessionId, [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] string productId, [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] string store) {
            // Arguments in signature order: session, product id, store.
            object[] results = this.Invoke("catalogProductCustomOptionList", new object[] {
                        sessionId,
                        productId,
                        store});
            // Casts the first response part to the typed array of option entries.
            return ((catalogProductCustomOptionListEntity[])(results[0]));
        }
        
        /// <summary>
        /// Null user state variant.
        /// </summary>
        public void catalogProductCustomOptionListAsync(string sessionId, string productId, string store) {
            this.catalogProductCustomOptionListAsync(sessionId, productId, store, null);
        }
        
        /// <summary>
        /// Lazily creates the completion delegate and starts the listing; the array reaches the
        /// caller only through the Completed event.
        /// </summary>
        public void catalogProductCustomOptionListAsync(string sessionId, string productId, string store, object userState) {
            if ((this.catalogProductCustomOptionListOperationCompleted == null)) {
                this.catalogProductCustomOptionListOperationCompleted = new System.Threading.SendOrPostCallback(this.OncatalogProductCustomOptionListOperationCompleted);
            }
            this.InvokeAsync("catalogProductCustomOptionList", new object[] {
                        sessionId,
                        productId,
                        store}, this.catalogProductCustomOptionListOperationCompleted, userState);
        }
        
        /// <summary>
        /// Wraps the finished listing's results, error, cancellation flag and user state, and
        /// raises catalogProductCustomOptionListCompleted if anyone subscribed.
        /// </summary>
        private void OncatalogProductCustomOptionListOperationCompleted(object arg) {
            if ((this.catalogProductCustomOptionListCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.catalogProductCustomOptionListCompleted(this, new catalogProductCustomOptionListCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Returns the details of a single custom option, identified by optionId, for the given
        /// store. The result element is deserialized into one catalogProductCustomOptionInfoEntity
        /// rather than a list.
        /// </summary>
        [return: System.Xml.Serialization.XmlElementAttribute("result", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("", RequestElementName="catalogProductCustomOptionInfoRequestParam", RequestNamespace="urn:Magento", ResponseElementName="catalogProductCustomOptionInfoResponseParam", ResponseNamespace="urn:Magento", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public catalogProductCustomOptionInfoEntity catalogProductCustomOptionInfo([System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] string sessionId, [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] string optionId, [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] string store) {
            // Arguments in signature order: session, option id, store.
            object[] results = this.Invoke("catalogProductCustomOptionInfo", new object[] {
                        sessionId,
                        optionId,
                        store});
            // Casts the single deserialized entity.
            return ((catalogProductCustomOptionInfoEntity)(results[0]));
        }
        
        /// <summary>
        /// Null user state variant.
        /// </summary>
        public void catalogProductCustomOptionInfoAsync(string sessionId, string optionId, string store) {
            this.catalogProductCustomOptionInfoAsync(sessionId, optionId, store, null);
        }
        
        /// <summary>
        /// Caches the completion delegate and queues the info request with the caller's userState.
        /// </summary>
        public void catalogProductCustomOptionInfoAsync(string sessionId, string optionId, string store, object userState) {
            if ((this.catalogProductCustomOptionInfoOperationCompleted == null)) {
                this.catalogProductCustomOptionInfoOperationCompleted = new System.Threading.SendOrPostCallback(this.OncatalogProductCustomOptionInfoOperationCompleted);
            }
            this.InvokeAsync("catalogProductCustomOptionInfo", new object[] {
                        sessionId,
                        optionId,
                        store}, this.catalogProductCustomOptionInfoOperationCompleted, userState);
        }
        
        /// <summary>
        /// Raises catalogProductCustomOptionInfoCompleted with the copied outcome when a handler
        /// exists.
        /// </summary>
        private void OncatalogProductCustomOptionInfoOperationCompleted(object arg) {
            if ((this.catalogProductCustomOptionInfoCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.catalogProductCustomOptionInfoCompleted(this, new catalogProductCustomOptionInfoCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Removes a custom option by its id. Only the session id and option id are sent, with no
        /// store argument, and the server's int result is returned.
        /// </summary>
        [return: System.Xml.Serialization.XmlElementAttribute("result", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("", RequestElementName="catalogProductCustomOptionRemoveRequestParam", RequestNamespace="urn:Magento", ResponseElementName="catalogProductCustomOptionRemoveResponseParam", ResponseNamespace="urn:Magento", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public int catalogProductCustomOptionRemove([System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] string sessionId, [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] string optionId) {
            // Two arguments, in signature order.
            object[] results = this.Invoke("catalogProductCustomOptionRemove", new object[] {
                        sessionId,
                        optionId});
            // Unboxes the int result of the removal.
            return ((int)(results[0]));
        }
        
        /// <summary>
        /// Null user state variant.
        /// </summary>
        public void catalogProductCustomOptionRemoveAsync(string sessionId, string optionId) {
            this.catalogProductCustomOptionRemoveAsync(sessionId, optionId, null);
        }
        
        /// <summary>
        /// The same lazy delegate setup; a failed removal is reported through the event args'
        /// Error, not thrown here.
        /// </summary>
        public void catalogProductCustomOptionRemoveAsync(string sessionId, string optionId, object userState) {
            if ((this.catalogProductCustomOptionRemoveOperationCompleted == null)) {
                this.catalogProductCustomOptionRemoveOperationCompleted = new System.Threading.SendOrPostCallback(this.OncatalogProductCustomOptionRemoveOperationCompleted);
            }
            this.InvokeAsync("catalogProductCustomOptionRemove", new object[] {
                        sessionId,
                        optionId}, this.catalogProductCustomOptionRemoveOperationCompleted, userState);
        }
        
        /// <summary>
        /// Completion callback for asynchronous removals. It raises
        /// catalogProductCustomOptionRemoveCompleted only when subscribed.
        /// </summary>
        private void OncatalogProductCustomOptionRemoveOperationCompleted(object arg) {
            if ((this.catalogProductCustomOptionRemoveCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.catalogProductCustomOptionRemoveCompleted(this, new catalogProductCustomOptionRemoveCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Lists the values of one custom option for a store. Each result/complexObjectArray item
        /// is deserialized into a catalogProductCustomOptionValueListEntity.
        /// </summary>
        [return: System.Xml.Serialization.XmlArrayAttribute("result", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        [return: System.Xml.Serialization.XmlArrayItemAttribute("complexObjectArray", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, IsNullable=false)]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("", RequestElementName="catalogProductCustomOptionValueListRequestParam", RequestNamespace="urn:Magento", ResponseElementName="catalogProductCustomOptionValueListResponseParam", ResponseNamespace="urn:Magento", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public catalogProductCustomOptionValueListEntity[] catalogProductCustomOptionValueList([System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] string sessionId, [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] string optionId, [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] string store) {
            // Arguments in signature order: session, option id, store.
            object[] results = this.Invoke("catalogProductCustomOptionValueList", new object[] {
                        sessionId,
                        optionId,
                        store});
            // Casts the first response part to the typed array of option values.
            return ((catalogProductCustomOptionValueListEntity[])(results[0]));
        }
        
        /// <summary>
        /// Null user state variant.
        /// </summary>
        public void catalogProductCustomOptionValueListAsync(string sessionId, string optionId, string store) {
            this.catalogProductCustomOptionValueListAsync(sessionId, optionId, store, null);
        }
        
        /// <summary>
        /// Lazily creates and caches the completion delegate, then starts the value listing with
        /// userState passed through for correlation.
        /// </summary>
        public void catalogProductCustomOptionValueListAsync(string sessionId, string optionId, string store, object userState) {
            if ((this.catalogProductCustomOptionValueListOperationCompleted == null)) {
                this.catalogProductCustomOptionValueListOperationCompleted = new System.Threading.SendOrPostCallback(this.OncatalogProductCustomOptionValueListOperationCompleted);
            }
            this.InvokeAsync("catalogProductCustomOptionValueList", new object[] {
                        sessionId,
                        optionId,
                        store}, this.catalogProductCustomOptionValueListOperationCompleted, userState);
        }
        
        /// <summary>
        /// Copies the finished value listing's outcome into
        /// catalogProductCustomOptionValueListCompletedEventArgs and raises the event when a
        /// handler is attached.
        /// </summary>
        private void OncatalogProductCustomOptionValueListOperationCompleted(object arg) {
            if ((this.catalogProductCustomOptionValueListCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.catalogProductCustomOptionValueListCompleted(this, new catalogProductCustomOptionValueListCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
    }
}
