/*
 * Wraps SOAP operations of the urn:Magento service for product types, tier prices, product media
 * entries and product links. Each operation comes in up to three forms: a blocking method that
 * sends the call through Invoke and casts the first result, an async pair that defaults userState
 * to null and starts InvokeAsync, and a private handler that turns the finished call into a typed
 * Completed event. The async forms share one SendOrPostCallback field per operation, created on
 * first use and reused afterwards. Callers should subscribe to an operation's Completed event
 * before starting the async call, because a result that finishes with no subscriber is dropped.
 * Every operation takes sessionId as its first argument.
 */
using System.CodeDom.Compiler;
using System.ComponentModel;
using System.Web.Services;
using System.Web.Services.Description;
using System.Web.Services.Protocols;
using System.Xml.Serialization;

namespace ixraLio.pl.com.elralin.magento.v2 {
    public partial class MagentoService : System.Web.Services.Protocols.SoapHttpClientProtocol {
        
        /// <summary>
        /// Starts the attribute set group removal without blocking. Invoke and InvokeAsync find the
        /// SOAP metadata by the operation name string, so "catalogProductAttributeSetGroupRemove"
        /// must match the name of the blocking method that carries the SOAP attributes. The
        /// userState object tags this call so that CancelAsync can target it and the Completed
        /// handler can tell concurrent calls apart; the base protocol needs it to be unique among
        /// calls still pending.
        /// </summary>
        public void catalogProductAttributeSetGroupRemoveAsync(string sessionId, string attributeGroupId, object userState) {
            // The callback delegate is built only on the first async call of this operation and
            // cached in the field, so later calls reuse the same delegate instead of allocating a
            // new one.
            if ((this.catalogProductAttributeSetGroupRemoveOperationCompleted == null)) {
                this.catalogProductAttributeSetGroupRemoveOperationCompleted = new System.Threading.SendOrPostCallback(this.OncatalogProductAttributeSetGroupRemoveOperationCompleted);
            }
            // The argument array is positional: sessionId then attributeGroupId, in the order of
            // the blocking method's parameters. Swapping them would send each value under the
            // other element name.
            this.InvokeAsync("catalogProductAttributeSetGroupRemove", new object[] {
                        sessionId,
                        attributeGroupId}, this.catalogProductAttributeSetGroupRemoveOperationCompleted, userState);
        }
        
        /// <summary>
        /// Runs when InvokeAsync finishes, on the synchronization context captured when the call
        /// started, so a UI-thread caller gets the event back on that thread.
        /// </summary>
        private void OncatalogProductAttributeSetGroupRemoveOperationCompleted(object arg) {
            // With no subscriber the outcome, including any server fault held in Error, is
            // discarded without notice.
            if ((this.catalogProductAttributeSetGroupRemoveCompleted != null)) {
                // InvokeAsync always hands this callback an InvokeCompletedEventArgs, which is why
                // the cast from object is done without a check.
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Forwards the raw Results array, the Error, the Cancelled flag and the caller's
                // UserState unchanged into the operation-specific event args, so a failed call
                // surfaces through Error rather than as a thrown exception.
                this.catalogProductAttributeSetGroupRemoveCompleted(this, new catalogProductAttributeSetGroupRemoveCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        /// <summary>
        /// Lists product types. The request goes out as a catalogProductTypeListRequestParam
        /// wrapper in the urn:Magento namespace holding an unqualified sessionId element; the
        /// reply's result element is read as an array whose items are the complexObjectArray
        /// children. Because IsNullable is false on the item attribute, an item is never read or
        /// written as an explicit nil entry.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("", RequestElementName="catalogProductTypeListRequestParam", RequestNamespace="urn:Magento", ResponseElementName="catalogProductTypeListResponseParam", ResponseNamespace="urn:Magento", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlArrayAttribute("result", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        [return: System.Xml.Serialization.XmlArrayItemAttribute("complexObjectArray", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, IsNullable=false)]
        public catalogProductTypeEntity[] catalogProductTypeList([System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] string sessionId) {
            // Invoke blocks until the reply arrives; a SOAP fault from the server is thrown here
            // as an exception instead of being returned.
            object[] results = this.Invoke("catalogProductTypeList", new object[] {
                        sessionId});
            // Results holds one entry per return value of the wrapped response, and this operation
            // has only result, so index 0 is the whole catalogProductTypeEntity array.
            return ((catalogProductTypeEntity[])(results[0]));
        }
        
        /// <remarks/>
        public void catalogProductTypeListAsync(string sessionId) {
            // Convenience overload: passes a null userState, so this call cannot be singled out
            // later by CancelAsync.
            this.catalogProductTypeListAsync(sessionId, null);
        }
        
        /// <remarks/>
        public void catalogProductTypeListAsync(string sessionId, object userState) {
            // Same lazy, cached callback creation as the other operations; the field is shared by
            // every async type-list call on this client instance.
            if ((this.catalogProductTypeListOperationCompleted == null)) {
                this.catalogProductTypeListOperationCompleted = new System.Threading.SendOrPostCallback(this.OncatalogProductTypeListOperationCompleted);
            }
            // Only sessionId is sent; the cached callback and userState travel with the request
            // and come back in the completion handler.
            this.InvokeAsync("catalogProductTypeList", new object[] {
                        sessionId}, this.catalogProductTypeListOperationCompleted, userState);
        }
        
        /// <summary>
        /// Raises catalogProductTypeListCompleted with the type array still inside Results; nothing
        /// is cast here, so a malformed reply only shows up when the event args are read.
        /// </summary>
        private void OncatalogProductTypeListOperationCompleted(object arg) {
            if ((this.catalogProductTypeListCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.catalogProductTypeListCompleted(this, new catalogProductTypeListCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("", RequestElementName="catalogProductAttributeTierPriceInfoRequestParam", RequestNamespace="urn:Magento", ResponseElementName="catalogProductAttributeTierPriceInfoResponseParam", ResponseNamespace="urn:Magento", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlArrayAttribute("result", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        [return: System.Xml.Serialization.XmlArrayItemAttribute("complexObjectArray", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, IsNullable=false)]
        public catalogProductTierPriceEntity[] catalogProductAttributeTierPriceInfo([System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] string sessionId, [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] string productId, [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] string identifierType) {
            // Reads tier prices for one product. Arguments go out in the order sessionId,
            // productId, identifierType; identifierType is passed through as given to tell the
            // server how to read productId.
            object[] results = this.Invoke("catalogProductAttributeTierPriceInfo", new object[] {
                        sessionId,
                        productId,
                        identifierType});
            // The single result element is an array of catalogProductTierPriceEntity built from
            // its complexObjectArray items.
            return ((catalogProductTierPriceEntity[])(results[0]));
        }
        
        /// <remarks/>
        public void catalogProductAttributeTierPriceInfoAsync(string sessionId, string productId, string identifierType) {
            // Forwards to the five-argument overload with a null userState.
            this.catalogProductAttributeTierPriceInfoAsync(sessionId, productId, identifierType, null);
        }
        
        /// <remarks/>
        public void catalogProductAttributeTierPriceInfoAsync(string sessionId, string productId, string identifierType, object userState) {
            // First async tier-price read on this client creates the callback; every later one
            // reuses it.
            if ((this.catalogProductAttributeTierPriceInfoOperationCompleted == null)) {
                this.catalogProductAttributeTierPriceInfoOperationCompleted = new System.Threading.SendOrPostCallback(this.OncatalogProductAttributeTierPriceInfoOperationCompleted);
            }
            // Argument order must stay sessionId, productId, identifierType to match the blocking
            // method that InvokeAsync reads the SOAP metadata from.
            this.InvokeAsync("catalogProductAttributeTierPriceInfo", new object[] {
                        sessionId,
                        productId,
                        identifierType}, this.catalogProductAttributeTierPriceInfoOperationCompleted, userState);
        }
        
        /// <summary>
        /// Passes the tier-price Results, Error, Cancelled and UserState to
        /// catalogProductAttributeTierPriceInfoCompleted subscribers, if there are any.
        /// </summary>
        private void OncatalogProductAttributeTierPriceInfoOperationCompleted(object arg) {
            if ((this.catalogProductAttributeTierPriceInfoCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.catalogProductAttributeTierPriceInfoCompleted(this, new catalogProductAttributeTierPriceInfoCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("", RequestElementName="catalogProductAttributeTierPriceUpdateRequestParam", RequestNamespace="urn:Magento", ResponseElementName="catalogProductAttributeTierPriceUpdateResponseParam", ResponseNamespace="urn:Magento", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute("result", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int catalogProductAttributeTierPriceUpdate([System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] string sessionId, [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] string productId, [System.Xml.Serialization.XmlArrayAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] [System.Xml.Serialization.XmlArrayItemAttribute("complexObjectArray", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, IsNullable=false)] catalogProductTierPriceEntity[] tierPrices, [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] string identifierType) {
            // Replaces a product's tier prices. The tierPrices array is written as a tierPrices
            // element whose children are each named complexObjectArray; with IsNullable false, a
            // null entry in the array is left out instead of being sent as nil. Note that
            // tierPrices sits before identifierType in this argument list.
            object[] results = this.Invoke("catalogProductAttributeTierPriceUpdate", new object[] {
                        sessionId,
                        productId,
                        tierPrices,
                        identifierType});
            // The response carries an integer result; the value is unboxed from object, so the
            // reply must deserialize to an int for this cast to succeed.
            return ((int)(results[0]));
        }
        
        /// <remarks/>
        public void catalogProductAttributeTierPriceUpdateAsync(string sessionId, string productId, catalogProductTierPriceEntity[] tierPrices, string identifierType) {
            // Null-userState overload of the async tier-price update.
            this.catalogProductAttributeTierPriceUpdateAsync(sessionId, productId, tierPrices, identifierType, null);
        }
        
        /// <remarks/>
        public void catalogProductAttributeTierPriceUpdateAsync(string sessionId, string productId, catalogProductTierPriceEntity[] tierPrices, string identifierType, object userState) {
            // Callback is cached on first use, as for every operation here.
            if ((this.catalogProductAttributeTierPriceUpdateOperationCompleted == null)) {
                this.catalogProductAttributeTierPriceUpdateOperationCompleted = new System.Threading.SendOrPostCallback(this.OncatalogProductAttributeTierPriceUpdateOperationCompleted);
            }
            // Same four values in the same order as the blocking call: sessionId, productId,
            // tierPrices, identifierType.
            this.InvokeAsync("catalogProductAttributeTierPriceUpdate", new object[] {
                        sessionId,
                        productId,
                        tierPrices,
                        identifierType}, this.catalogProductAttributeTierPriceUpdateOperationCompleted, userState);
        }
        
        /// <summary>
        /// Delivers the integer update result, still boxed inside Results, through
        /// catalogProductAttributeTierPriceUpdateCompleted.
        /// </summary>
        private void OncatalogProductAttributeTierPriceUpdateOperationCompleted(object arg) {
            if ((this.catalogProductAttributeTierPriceUpdateCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.catalogProductAttributeTierPriceUpdateCompleted(this, new catalogProductAttributeTierPriceUpdateCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("", RequestElementName="catalogProductAttributeMediaCurrentStoreRequestParam", RequestNamespace="urn:Magento", ResponseElementName="catalogProductAttributeMediaCurrentStoreResponseParam", ResponseNamespace="urn:Magento", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute("result", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int catalogProductAttributeMediaCurrentStore([System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] string sessionId, [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] string store) {
            // Sends sessionId and the store value to catalogProductAttributeMediaCurrentStore and
            // waits for the reply.
            object[] results = this.Invoke("catalogProductAttributeMediaCurrentStore", new object[] {
                        sessionId,
                        store});
            // The integer result is unboxed from the first slot of Results.
            return ((int)(results[0]));
        }
        
        /// <remarks/>
        public void catalogProductAttributeMediaCurrentStoreAsync(string sessionId, string store) {
            // Null-userState overload for the media current-store call.
            this.catalogProductAttributeMediaCurrentStoreAsync(sessionId, store, null);
        }
        
        /// <remarks/>
        public void catalogProductAttributeMediaCurrentStoreAsync(string sessionId, string store, object userState) {
            // Lazily creates and caches the completion callback for this operation.
            if ((this.catalogProductAttributeMediaCurrentStoreOperationCompleted == null)) {
                this.catalogProductAttributeMediaCurrentStoreOperationCompleted = new System.Threading.SendOrPostCallback(this.OncatalogProductAttributeMediaCurrentStoreOperationCompleted);
            }
            // Two positional arguments, sessionId then store, matching the blocking method's
            // parameters.
            this.InvokeAsync("catalogProductAttributeMediaCurrentStore", new object[] {
                        sessionId,
                        store}, this.catalogProductAttributeMediaCurrentStoreOperationCompleted, userState);
        }
        
        /// <summary>
        /// Raises catalogProductAttributeMediaCurrentStoreCompleted if anyone subscribed; otherwise
        /// the integer result is dropped.
        /// </summary>
        private void OncatalogProductAttributeMediaCurrentStoreOperationCompleted(object arg) {
            if ((this.catalogProductAttributeMediaCurrentStoreCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.catalogProductAttributeMediaCurrentStoreCompleted(this, new catalogProductAttributeMediaCurrentStoreCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("", RequestElementName="catalogProductAttributeMediaListRequestParam", RequestNamespace="urn:Magento", ResponseElementName="catalogProductAttributeMediaListResponseParam", ResponseNamespace="urn:Magento", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlArrayAttribute("result", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        [return: System.Xml.Serialization.XmlArrayItemAttribute("complexObjectArray", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, IsNullable=false)]
        public catalogProductImageEntity[] catalogProductAttributeMediaList([System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] string sessionId, [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] string productId, [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] string store, [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] string identifierType) {
            // Lists a product's media entries. The four arguments go in the order sessionId,
            // productId, store, identifierType; the store value comes before identifierType here,
            // unlike in the media remove call, which takes no store.
            object[] results = this.Invoke("catalogProductAttributeMediaList", new object[] {
                        sessionId,
                        productId,
                        store,
                        identifierType});
            // Media entries come back as an array of catalogProductImageEntity read from the
            // complexObjectArray items under result.
            return ((catalogProductImageEntity[])(results[0]));
        }
        
        /// <remarks/>
        public void catalogProductAttributeMediaListAsync(string sessionId, string productId, string store, string identifierType) {
            // Forwards with userState set to null.
            this.catalogProductAttributeMediaListAsync(sessionId, productId, store, identifierType, null);
        }
        
        /// <remarks/>
        public void catalogProductAttributeMediaListAsync(string sessionId, string productId, string store, string identifierType, object userState) {
            // Creates the media-list callback on the first async call and keeps it for later ones.
            if ((this.catalogProductAttributeMediaListOperationCompleted == null)) {
                this.catalogProductAttributeMediaListOperationCompleted = new System.Threading.SendOrPostCallback(this.OncatalogProductAttributeMediaListOperationCompleted);
            }
            // Positional arguments mirror the blocking call exactly, so adding or reordering a
            // parameter there means changing this array too.
            this.InvokeAsync("catalogProductAttributeMediaList", new object[] {
                        sessionId,
                        productId,
                        store,
                        identifierType}, this.catalogProductAttributeMediaListOperationCompleted, userState);
        }
        
        /// <summary>
        /// Wraps the finished media list into catalogProductAttributeMediaListCompletedEventArgs
        /// and raises the event.
        /// </summary>
        private void OncatalogProductAttributeMediaListOperationCompleted(object arg) {
            if ((this.catalogProductAttributeMediaListCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.catalogProductAttributeMediaListCompleted(this, new catalogProductAttributeMediaListCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("", RequestElementName="catalogProductAttributeMediaInfoRequestParam", RequestNamespace="urn:Magento", ResponseElementName="catalogProductAttributeMediaInfoResponseParam", ResponseNamespace="urn:Magento", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute("result", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public catalogProductImageEntity catalogProductAttributeMediaInfo([System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] string sessionId, [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] string productId, [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] string file, [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] string store, [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] string identifierType) {
            // Fetches one media entry. The file argument sits between productId and store:
            // sessionId, productId, file, store, identifierType.
            object[] results = this.Invoke("catalogProductAttributeMediaInfo", new object[] {
                        sessionId,
                        productId,
                        file,
                        store,
                        identifierType});
            // Unlike the list call, the result here is a single catalogProductImageEntity, not an
            // array, so the return attribute is XmlElement rather than XmlArray.
            return ((catalogProductImageEntity)(results[0]));
        }
        
        /// <remarks/>
        public void catalogProductAttributeMediaInfoAsync(string sessionId, string productId, string file, string store, string identifierType) {
            // Null-userState overload of the media info call.
            this.catalogProductAttributeMediaInfoAsync(sessionId, productId, file, store, identifierType, null);
        }
        
        /// <remarks/>
        public void catalogProductAttributeMediaInfoAsync(string sessionId, string productId, string file, string store, string identifierType, object userState) {
            // Caches the completion callback for media info on first use.
            if ((this.catalogProductAttributeMediaInfoOperationCompleted == null)) {
                this.catalogProductAttributeMediaInfoOperationCompleted = new System.Threading.SendOrPostCallback(this.OncatalogProductAttributeMediaInfoOperationCompleted);
            }
            // Sends the same five values in the same order as the blocking call.
            this.InvokeAsync("catalogProductAttributeMediaInfo", new object[] {
                        sessionId,
                        productId,
                        file,
                        store,
                        identifierType}, this.catalogProductAttributeMediaInfoOperationCompleted, userState);
        }
        
        /// <summary>
        /// Raises catalogProductAttributeMediaInfoCompleted with the single entity still boxed
        /// inside Results.
        /// </summary>
        private void OncatalogProductAttributeMediaInfoOperationCompleted(object arg) {
            if ((this.catalogProductAttributeMediaInfoCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.catalogProductAttributeMediaInfoCompleted(this, new catalogProductAttributeMediaInfoCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("", RequestElementName="catalogProductAttributeMediaTypesRequestParam", RequestNamespace="urn:Magento", ResponseElementName="catalogProductAttributeMediaTypesResponseParam", ResponseNamespace="urn:Magento", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlArrayAttribute("result", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        [return: System.Xml.Serialization.XmlArrayItemAttribute("complexObjectArray", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, IsNullable=false)]
        public catalogProductAttributeMediaTypeEntity[] catalogProductAttributeMediaTypes([System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] string sessionId, [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] string setId) {
            // Lists the media types available for an attribute set; only sessionId and setId are
            // sent.
            object[] results = this.Invoke("catalogProductAttributeMediaTypes", new object[] {
                        sessionId,
                        setId});
            // The result array holds catalogProductAttributeMediaTypeEntity items read from
            // complexObjectArray children.
            return ((catalogProductAttributeMediaTypeEntity[])(results[0]));
        }
        
        /// <remarks/>
        public void catalogProductAttributeMediaTypesAsync(string sessionId, string setId) {
            // Forwards to the three-argument overload with a null userState.
            this.catalogProductAttributeMediaTypesAsync(sessionId, setId, null);
        }
        
        /// <remarks/>
        public void catalogProductAttributeMediaTypesAsync(string sessionId, string setId, object userState) {
            // First async media-types call builds the callback; later calls reuse it.
            if ((this.catalogProductAttributeMediaTypesOperationCompleted == null)) {
                this.catalogProductAttributeMediaTypesOperationCompleted = new System.Threading.SendOrPostCallback(this.OncatalogProductAttributeMediaTypesOperationCompleted);
            }
            // Two positional arguments, sessionId then setId.
            this.InvokeAsync("catalogProductAttributeMediaTypes", new object[] {
                        sessionId,
                        setId}, this.catalogProductAttributeMediaTypesOperationCompleted, userState);
        }
        
        /// <summary>
        /// Passes the media-type results through catalogProductAttributeMediaTypesCompleted when a
        /// subscriber exists.
        /// </summary>
        private void OncatalogProductAttributeMediaTypesOperationCompleted(object arg) {
            if ((this.catalogProductAttributeMediaTypesCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.catalogProductAttributeMediaTypesCompleted(this, new catalogProductAttributeMediaTypesCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("", RequestElementName="catalogProductAttributeMediaCreateRequestParam", RequestNamespace="urn:Magento", ResponseElementName="catalogProductAttributeMediaCreateResponseParam", ResponseNamespace="urn:Magento", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute("result", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string catalogProductAttributeMediaCreate([System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] string sessionId, [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] string productId, [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] catalogProductAttributeMediaCreateEntity data, [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] string store, [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] string identifierType) {
            // Adds a media entry to a product. The data entity is serialized as one unqualified
            // data element between productId and store: sessionId, productId, data, store,
            // identifierType.
            object[] results = this.Invoke("catalogProductAttributeMediaCreate", new object[] {
                        sessionId,
                        productId,
                        data,
                        store,
                        identifierType});
            // The create call returns a string result, cast straight from the first slot of
            // Results.
            return ((string)(results[0]));
        }
        
        /// <remarks/>
        public void catalogProductAttributeMediaCreateAsync(string sessionId, string productId, catalogProductAttributeMediaCreateEntity data, string store, string identifierType) {
            // Null-userState overload of the media create call.
            this.catalogProductAttributeMediaCreateAsync(sessionId, productId, data, store, identifierType, null);
        }
        
        /// <remarks/>
        public void catalogProductAttributeMediaCreateAsync(string sessionId, string productId, catalogProductAttributeMediaCreateEntity data, string store, string identifierType, object userState) {
            // Caches the create callback on first use.
            if ((this.catalogProductAttributeMediaCreateOperationCompleted == null)) {
                this.catalogProductAttributeMediaCreateOperationCompleted = new System.Threading.SendOrPostCallback(this.OncatalogProductAttributeMediaCreateOperationCompleted);
            }
            // Same argument order as the blocking create call; data is passed as the same object
            // the caller supplied.
            this.InvokeAsync("catalogProductAttributeMediaCreate", new object[] {
                        sessionId,
                        productId,
                        data,
                        store,
                        identifierType}, this.catalogProductAttributeMediaCreateOperationCompleted, userState);
        }
        
        /// <summary>
        /// Raises catalogProductAttributeMediaCreateCompleted with the string result still inside
        /// Results.
        /// </summary>
        private void OncatalogProductAttributeMediaCreateOperationCompleted(object arg) {
            if ((this.catalogProductAttributeMediaCreateCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.catalogProductAttributeMediaCreateCompleted(this, new catalogProductAttributeMediaCreateCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("", RequestElementName="catalogProductAttributeMediaUpdateRequestParam", RequestNamespace="urn:Magento", ResponseElementName="catalogProductAttributeMediaUpdateResponseParam", ResponseNamespace="urn:Magento", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute("result", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int catalogProductAttributeMediaUpdate([System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] string sessionId, [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] string productId, [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] string file, [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] catalogProductAttributeMediaCreateEntity data, [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] string store, [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] string identifierType) {
            // Updates an existing media entry identified by file. It reuses
            // catalogProductAttributeMediaCreateEntity for the new values, and the order is
            // sessionId, productId, file, data, store, identifierType, so file comes before data.
            object[] results = this.Invoke("catalogProductAttributeMediaUpdate", new object[] {
                        sessionId,
                        productId,
                        file,
                        data,
                        store,
                        identifierType});
            // The integer result is unboxed from the first slot of Results.
            return ((int)(results[0]));
        }
        
        /// <remarks/>
        public void catalogProductAttributeMediaUpdateAsync(string sessionId, string productId, string file, catalogProductAttributeMediaCreateEntity data, string store, string identifierType) {
            // Forwards all six values and a null userState.
            this.catalogProductAttributeMediaUpdateAsync(sessionId, productId, file, data, store, identifierType, null);
        }
        
        /// <remarks/>
        public void catalogProductAttributeMediaUpdateAsync(string sessionId, string productId, string file, catalogProductAttributeMediaCreateEntity data, string store, string identifierType, object userState) {
            // Lazily creates the update callback, shared by all async media updates on this
            // instance.
            if ((this.catalogProductAttributeMediaUpdateOperationCompleted == null)) {
                this.catalogProductAttributeMediaUpdateOperationCompleted = new System.Threading.SendOrPostCallback(this.OncatalogProductAttributeMediaUpdateOperationCompleted);
            }
            // Six positional arguments matching the blocking update; a mismatch in order would put
            // values under the wrong element names.
            this.InvokeAsync("catalogProductAttributeMediaUpdate", new object[] {
                        sessionId,
                        productId,
                        file,
                        data,
                        store,
                        identifierType}, this.catalogProductAttributeMediaUpdateOperationCompleted, userState);
        }
        
        /// <summary>
        /// Delivers the update outcome to catalogProductAttributeMediaUpdateCompleted subscribers.
        /// </summary>
        private void OncatalogProductAttributeMediaUpdateOperationCompleted(object arg) {
            if ((this.catalogProductAttributeMediaUpdateCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.catalogProductAttributeMediaUpdateCompleted(this, new catalogProductAttributeMediaUpdateCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("", RequestElementName="catalogProductAttributeMediaRemoveRequestParam", RequestNamespace="urn:Magento", ResponseElementName="catalogProductAttributeMediaRemoveResponseParam", ResponseNamespace="urn:Magento", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute("result", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int catalogProductAttributeMediaRemove([System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] string sessionId, [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] string productId, [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] string file, [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] string identifierType) {
            // Removes a media entry. No store argument is sent here: the order is sessionId,
            // productId, file, identifierType.
            object[] results = this.Invoke("catalogProductAttributeMediaRemove", new object[] {
                        sessionId,
                        productId,
                        file,
                        identifierType});
            // Integer result unboxed from the first slot of Results.
            return ((int)(results[0]));
        }
        
        /// <remarks/>
        public void catalogProductAttributeMediaRemoveAsync(string sessionId, string productId, string file, string identifierType) {
            // Null-userState overload of the media remove call.
            this.catalogProductAttributeMediaRemoveAsync(sessionId, productId, file, identifierType, null);
        }
        
        /// <remarks/>
        public void catalogProductAttributeMediaRemoveAsync(string sessionId, string productId, string file, string identifierType, object userState) {
            // Caches the remove callback on first use.
            if ((this.catalogProductAttributeMediaRemoveOperationCompleted == null)) {
                this.catalogProductAttributeMediaRemoveOperationCompleted = new System.Threading.SendOrPostCallback(this.OncatalogProductAttributeMediaRemoveOperationCompleted);
            }
            // Same four values in the same order as the blocking remove call.
            this.InvokeAsync("catalogProductAttributeMediaRemove", new object[] {
                        sessionId,
                        productId,
                        file,
                        identifierType}, this.catalogProductAttributeMediaRemoveOperationCompleted, userState);
        }
        
        /// <summary>
        /// Raises catalogProductAttributeMediaRemoveCompleted with the integer result still boxed.
        /// </summary>
        private void OncatalogProductAttributeMediaRemoveOperationCompleted(object arg) {
            if ((this.catalogProductAttributeMediaRemoveCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.catalogProductAttributeMediaRemoveCompleted(this, new catalogProductAttributeMediaRemoveCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("", RequestElementName="catalogProductLinkListRequestParam", RequestNamespace="urn:Magento", ResponseElementName="catalogProductLinkListResponseParam", ResponseNamespace="urn:Magento", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlArrayAttribute("result", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        [return: System.Xml.Serialization.XmlArrayItemAttribute("complexObjectArray", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, IsNullable=false)]
        public catalogProductLinkEntity[] catalogProductLinkList([System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] string sessionId, [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] string type, [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] string productId, [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] string identifierType) {
            // Lists links of one kind for a product. Here the link type comes before the product:
            // sessionId, type, productId, identifierType, unlike the media calls, where productId
            // follows sessionId directly.
            object[] results = this.Invoke("catalogProductLinkList", new object[] {
                        sessionId,
                        type,
                        productId,
                        identifierType});
            // Links come back as a catalogProductLinkEntity array built from the
            // complexObjectArray items.
            return ((catalogProductLinkEntity[])(results[0]));
        }
        
        /// <remarks/>
        public void catalogProductLinkListAsync(string sessionId, string type, string productId, string identifierType) {
            // Forwards with a null userState.
            this.catalogProductLinkListAsync(sessionId, type, productId, identifierType, null);
        }
        
        /// <remarks/>
        public void catalogProductLinkListAsync(string sessionId, string type, string productId, string identifierType, object userState) {
            // First async link-list call creates the callback; it is reused afterwards.
            if ((this.catalogProductLinkListOperationCompleted == null)) {
                this.catalogProductLinkListOperationCompleted = new System.Threading.SendOrPostCallback(this.OncatalogProductLinkListOperationCompleted);
            }
            // Argument order matches the blocking call, with type second.
            this.InvokeAsync("catalogProductLinkList", new object[] {
                        sessionId,
                        type,
                        productId,
                        identifierType}, this.catalogProductLinkListOperationCompleted, userState);
        }
        
        /// <summary>
        /// Raises catalogProductLinkListCompleted with the link array inside Results.
        /// </summary>
        private void OncatalogProductLinkListOperationCompleted(object arg) {
            if ((this.catalogProductLinkListCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.catalogProductLinkListCompleted(this, new catalogProductLinkListCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("", RequestElementName="catalogProductLinkAssignRequestParam", RequestNamespace="urn:Magento", ResponseElementName="catalogProductLinkAssignResponseParam", ResponseNamespace="urn:Magento", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute("result", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string catalogProductLinkAssign([System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] string sessionId, [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] string type, [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] string productId, [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] string linkedProductId, [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] catalogProductLinkEntity data, [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] string identifierType) {
            // Assigns a linked product. Six arguments go out in this order: sessionId, type,
            // productId, linkedProductId, data, identifierType; the data entity is the same
            // catalogProductLinkEntity type the list call returns.
            object[] results = this.Invoke("catalogProductLinkAssign", new object[] {
                        sessionId,
                        type,
                        productId,
                        linkedProductId,
                        data,
                        identifierType});
            // The assign call returns a string result cast from the first slot of Results.
            return ((string)(results[0]));
        }
        
        /// <remarks/>
        public void catalogProductLinkAssignAsync(string sessionId, string type, string productId, string linkedProductId, catalogProductLinkEntity data, string identifierType) {
            // Forwards to the overload that also takes a userState, passing null, so this call
            // cannot be cancelled individually through CancelAsync.
            this.catalogProductLinkAssignAsync(sessionId, type, productId, linkedProductId, data, identifierType, null);
        }
    }
}
