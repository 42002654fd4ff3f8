/*
 * Wraps Magento SOAP operations for product links, product attributes and sales orders as methods
 * on a SoapHttpClientProtocol client. Each operation's SoapDocumentMethod attribute maps it to a
 * wrapped, literal request element in the urn:Magento namespace. A blocking method packs its
 * arguments into an object array in declaration order, passes it to Invoke under the operation
 * name, and casts the first returned value. The asynchronous overloads start the same operation
 * through InvokeAsync with a per-operation SendOrPostCallback that is created once and kept in a
 * field. When the call ends, that callback turns the base InvokeCompletedEventArgs into typed
 * event args and raises the matching Completed event.
 */
namespace ixraLio.pl.com.elralin.magento.v2 {
    using System.Web.Services;
    using System.Web.Services.Protocols;
    using System.Xml.Serialization;
    using System.ComponentModel;
    
    
    /// <remarks/>
    public partial class MagentoService : System.Web.Services.Protocols.SoapHttpClientProtocol {
        
        /// <remarks/>
        public void catalogProductLinkAssignAsync(string sessionId, string type, string productId, string linkedProductId, catalogProductLinkEntity data, string identifierType, object userState) {
            // The callback delegate is built on the first asynchronous link-assign call and stored
            // in a field. Later calls reuse that instance instead of allocating a new delegate for
            // every request.
            if ((this.catalogProductLinkAssignOperationCompleted == null)) {
                this.catalogProductLinkAssignOperationCompleted = new System.Threading.SendOrPostCallback(this.OncatalogProductLinkAssignOperationCompleted);
            }
            // InvokeAsync finds the operation by the name string and serializes the array against
            // that operation's parameter list. The six values must therefore keep the order
            // sessionId, type, productId, linkedProductId, data, identifierType. userState is not
            // sent to the server; it is handed back unchanged in the completion event.
            this.InvokeAsync("catalogProductLinkAssign", new object[] {
                        sessionId,
                        type,
                        productId,
                        linkedProductId,
                        data,
                        identifierType}, this.catalogProductLinkAssignOperationCompleted, userState);
        }
        
        /// <summary>
        /// Runs when an asynchronous link-assign call has finished, whether it succeeded, failed or
        /// was cancelled.
        /// </summary>
        private void OncatalogProductLinkAssignOperationCompleted(object arg) {
            // With no subscriber, the outcome, including any Error, is dropped and nothing reports
            // it.
            if ((this.catalogProductLinkAssignCompleted != null)) {
                // arg is typed object only because SendOrPostCallback takes an object; the cast
                // restores the InvokeCompletedEventArgs that carries the call's outcome.
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Results, Error, Cancelled and UserState are passed through unchanged. A handler
                // should check Error and Cancelled before relying on the typed result taken from
                // Results.
                this.catalogProductLinkAssignCompleted(this, new catalogProductLinkAssignCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("", RequestElementName="catalogProductLinkUpdateRequestParam", RequestNamespace="urn:Magento", ResponseElementName="catalogProductLinkUpdateResponseParam", ResponseNamespace="urn:Magento", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute("result", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string catalogProductLinkUpdate([System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] string sessionId, [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] string type, [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] string productId, [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] string linkedProductId, [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] catalogProductLinkEntity data, [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] string identifierType) {
            // Invoke blocks the calling thread until the response arrives. A SOAP fault returned
            // by the server is raised as a SoapException, not returned as a value.
            object[] results = this.Invoke("catalogProductLinkUpdate", new object[] {
                        sessionId,
                        type,
                        productId,
                        linkedProductId,
                        data,
                        identifierType});
            // Results holds one entry for the return value followed by any out parameters. There
            // are none here, so index 0 is the response's result element. If that entry is null,
            // the string cast passes null through rather than throwing.
            return ((string)(results[0]));
        }
        
        /// <remarks/>
        public void catalogProductLinkUpdateAsync(string sessionId, string type, string productId, string linkedProductId, catalogProductLinkEntity data, string identifierType) {
            // Forwards to the userState overload with null. The Completed handler therefore sees a
            // null UserState and cannot use it to tell this call apart from other pending link
            // updates.
            this.catalogProductLinkUpdateAsync(sessionId, type, productId, linkedProductId, data, identifierType, null);
        }
        
        /// <remarks/>
        public void catalogProductLinkUpdateAsync(string sessionId, string type, string productId, string linkedProductId, catalogProductLinkEntity data, string identifierType, object userState) {
            // Same one-time delegate creation as the other operations. The field keeps pointing at
            // OncatalogProductLinkUpdateOperationCompleted for the lifetime of this client.
            if ((this.catalogProductLinkUpdateOperationCompleted == null)) {
                this.catalogProductLinkUpdateOperationCompleted = new System.Threading.SendOrPostCallback(this.OncatalogProductLinkUpdateOperationCompleted);
            }
            // The argument order matches the blocking catalogProductLinkUpdate above, so both
            // paths produce the same request body for the same inputs.
            this.InvokeAsync("catalogProductLinkUpdate", new object[] {
                        sessionId,
                        type,
                        productId,
                        linkedProductId,
                        data,
                        identifierType}, this.catalogProductLinkUpdateOperationCompleted, userState);
        }
        
        /// <summary>
        /// Completion path for link updates; it mirrors the link-assign handler but produces
        /// catalogProductLinkUpdateCompletedEventArgs.
        /// </summary>
        private void OncatalogProductLinkUpdateOperationCompleted(object arg) {
            if ((this.catalogProductLinkUpdateCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // The string result reaches the handler through the typed args built from Results,
                // not as a direct return value.
                this.catalogProductLinkUpdateCompleted(this, new catalogProductLinkUpdateCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("", RequestElementName="catalogProductLinkRemoveRequestParam", RequestNamespace="urn:Magento", ResponseElementName="catalogProductLinkRemoveResponseParam", ResponseNamespace="urn:Magento", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute("result", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string catalogProductLinkRemove([System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] string sessionId, [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] string type, [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] string productId, [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] string linkedProductId, [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] string identifierType) {
            // Unlike assign and update, remove sends no catalogProductLinkEntity. Its five values
            // are sessionId, type, productId, linkedProductId and identifierType, in that order.
            object[] results = this.Invoke("catalogProductLinkRemove", new object[] {
                        sessionId,
                        type,
                        productId,
                        linkedProductId,
                        identifierType});
            // The server's reply comes back as a string in the result element. The cast is the
            // same one used by the other string-returning link calls.
            return ((string)(results[0]));
        }
        
        /// <remarks/>
        public void catalogProductLinkRemoveAsync(string sessionId, string type, string productId, string linkedProductId, string identifierType) {
            // Convenience overload that passes a null userState to the full asynchronous remove.
            this.catalogProductLinkRemoveAsync(sessionId, type, productId, linkedProductId, identifierType, null);
        }
        
        /// <remarks/>
        public void catalogProductLinkRemoveAsync(string sessionId, string type, string productId, string linkedProductId, string identifierType, object userState) {
            // Creates the remove callback on first use. Every later asynchronous remove on this
            // client shares it.
            if ((this.catalogProductLinkRemoveOperationCompleted == null)) {
                this.catalogProductLinkRemoveOperationCompleted = new System.Threading.SendOrPostCallback(this.OncatalogProductLinkRemoveOperationCompleted);
            }
            // The argument list mirrors catalogProductLinkRemove exactly. Adding or reordering a
            // value in one place without the other would send different requests depending on
            // which path is used.
            this.InvokeAsync("catalogProductLinkRemove", new object[] {
                        sessionId,
                        type,
                        productId,
                        linkedProductId,
                        identifierType}, this.catalogProductLinkRemoveOperationCompleted, userState);
        }
        
        /// <summary>
        /// Raises catalogProductLinkRemoveCompleted only when a handler is attached; otherwise the
        /// result is discarded.
        /// </summary>
        private void OncatalogProductLinkRemoveOperationCompleted(object arg) {
            if ((this.catalogProductLinkRemoveCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.catalogProductLinkRemoveCompleted(this, new catalogProductLinkRemoveCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("", RequestElementName="catalogProductLinkTypesRequestParam", RequestNamespace="urn:Magento", ResponseElementName="catalogProductLinkTypesResponseParam", ResponseNamespace="urn:Magento", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlArrayAttribute("result", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        [return: System.Xml.Serialization.XmlArrayItemAttribute("complexObjectArray", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, IsNullable=false)]
        public string[] catalogProductLinkTypes([System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] string sessionId) {
            // The only argument is the session id, so the request body holds just a sessionId
            // element inside catalogProductLinkTypesRequestParam.
            object[] results = this.Invoke("catalogProductLinkTypes", new object[] {
                        sessionId});
            // The return attributes describe the response as a result element that contains
            // complexObjectArray items. The serializer turns those items into this string array.
            // IsNullable=false means the items are not written as xsi:nil elements.
            return ((string[])(results[0]));
        }
        
        /// <remarks/>
        public void catalogProductLinkTypesAsync(string sessionId) {
            // Passes null as userState; this is suitable when only one link-types request is
            // outstanding or when the caller does not need to match replies.
            this.catalogProductLinkTypesAsync(sessionId, null);
        }
        
        /// <remarks/>
        public void catalogProductLinkTypesAsync(string sessionId, object userState) {
            // One-time creation of the link-types callback, kept for reuse by later calls.
            if ((this.catalogProductLinkTypesOperationCompleted == null)) {
                this.catalogProductLinkTypesOperationCompleted = new System.Threading.SendOrPostCallback(this.OncatalogProductLinkTypesOperationCompleted);
            }
            this.InvokeAsync("catalogProductLinkTypes", new object[] {
                        sessionId}, this.catalogProductLinkTypesOperationCompleted, userState);
        }
        
        /// <summary>
        /// Wraps the completed link-types call into catalogProductLinkTypesCompletedEventArgs and
        /// raises the event when subscribed.
        /// </summary>
        private void OncatalogProductLinkTypesOperationCompleted(object arg) {
            if ((this.catalogProductLinkTypesCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.catalogProductLinkTypesCompleted(this, new catalogProductLinkTypesCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("", RequestElementName="catalogProductLinkAttributesRequestParam", RequestNamespace="urn:Magento", ResponseElementName="catalogProductLinkAttributesResponseParam", ResponseNamespace="urn:Magento", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlArrayAttribute("result", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        [return: System.Xml.Serialization.XmlArrayItemAttribute("complexObjectArray", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, IsNullable=false)]
        public catalogProductLinkAttributeEntity[] catalogProductLinkAttributes([System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] string sessionId, [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] string type) {
            // Sends the session id and a link type string, in that order, and asks for the
            // attribute descriptions that belong to that type.
            object[] results = this.Invoke("catalogProductLinkAttributes", new object[] {
                        sessionId,
                        type});
            // The result is read with the same result and complexObjectArray layout as
            // catalogProductLinkTypes, but each item is deserialized into a
            // catalogProductLinkAttributeEntity.
            return ((catalogProductLinkAttributeEntity[])(results[0]));
        }
        
        /// <remarks/>
        public void catalogProductLinkAttributesAsync(string sessionId, string type) {
            // Null userState overload of the asynchronous link-attributes call.
            this.catalogProductLinkAttributesAsync(sessionId, type, null);
        }
        
        /// <remarks/>
        public void catalogProductLinkAttributesAsync(string sessionId, string type, object userState) {
            // The link-attributes callback is created only once and then reused from the field.
            if ((this.catalogProductLinkAttributesOperationCompleted == null)) {
                this.catalogProductLinkAttributesOperationCompleted = new System.Threading.SendOrPostCallback(this.OncatalogProductLinkAttributesOperationCompleted);
            }
            // The two values must stay in the order sessionId, type to line up with
            // catalogProductLinkAttributes.
            this.InvokeAsync("catalogProductLinkAttributes", new object[] {
                        sessionId,
                        type}, this.catalogProductLinkAttributesOperationCompleted, userState);
        }
        
        /// <summary>
        /// Hands the link-attributes outcome to subscribers as
        /// catalogProductLinkAttributesCompletedEventArgs.
        /// </summary>
        private void OncatalogProductLinkAttributesOperationCompleted(object arg) {
            if ((this.catalogProductLinkAttributesCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.catalogProductLinkAttributesCompleted(this, new catalogProductLinkAttributesCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("", RequestElementName="catalogProductAttributeCreateRequestParam", RequestNamespace="urn:Magento", ResponseElementName="catalogProductAttributeCreateResponseParam", ResponseNamespace="urn:Magento", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute("result", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string catalogProductAttributeCreate([System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] string sessionId, [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] catalogProductAttributeEntityToCreate data) {
            // The data object is serialized in full as the data element. Its own type decides
            // which attribute settings appear in the request.
            object[] results = this.Invoke("catalogProductAttributeCreate", new object[] {
                        sessionId,
                        data});
            // The new attribute's identifier comes back as a string, or null if the result entry
            // is null.
            return ((string)(results[0]));
        }
        
        /// <remarks/>
        public void catalogProductAttributeCreateAsync(string sessionId, catalogProductAttributeEntityToCreate data) {
            // Starts attribute creation without a caller token; UserState in the completion event
            // will be null.
            this.catalogProductAttributeCreateAsync(sessionId, data, null);
        }
        
        /// <remarks/>
        public void catalogProductAttributeCreateAsync(string sessionId, catalogProductAttributeEntityToCreate data, object userState) {
            // Lazily creates and caches the callback used by every asynchronous attribute
            // creation.
            if ((this.catalogProductAttributeCreateOperationCompleted == null)) {
                this.catalogProductAttributeCreateOperationCompleted = new System.Threading.SendOrPostCallback(this.OncatalogProductAttributeCreateOperationCompleted);
            }
            // The sessionId and data pair is sent in the same order as in the blocking
            // catalogProductAttributeCreate.
            this.InvokeAsync("catalogProductAttributeCreate", new object[] {
                        sessionId,
                        data}, this.catalogProductAttributeCreateOperationCompleted, userState);
        }
        
        /// <summary>
        /// Completion handler for attribute creation. It builds
        /// catalogProductAttributeCreateCompletedEventArgs from the base args.
        /// </summary>
        private void OncatalogProductAttributeCreateOperationCompleted(object arg) {
            if ((this.catalogProductAttributeCreateCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.catalogProductAttributeCreateCompleted(this, new catalogProductAttributeCreateCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("", RequestElementName="catalogProductAttributeUpdateRequestParam", RequestNamespace="urn:Magento", ResponseElementName="catalogProductAttributeUpdateResponseParam", ResponseNamespace="urn:Magento", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute("result", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public bool catalogProductAttributeUpdate([System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] string sessionId, [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] string attribute, [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] catalogProductAttributeEntityToUpdate data) {
            // Sends the session id, the attribute identifier and the
            // catalogProductAttributeEntityToUpdate, in that order.
            object[] results = this.Invoke("catalogProductAttributeUpdate", new object[] {
                        sessionId,
                        attribute,
                        data});
            // The result is unboxed to bool. Unlike the string-returning calls, a null entry here
            // would throw NullReferenceException instead of producing a value.
            return ((bool)(results[0]));
        }
        
        /// <remarks/>
        public void catalogProductAttributeUpdateAsync(string sessionId, string attribute, catalogProductAttributeEntityToUpdate data) {
            // Null userState overload of the asynchronous attribute update.
            this.catalogProductAttributeUpdateAsync(sessionId, attribute, data, null);
        }
        
        /// <remarks/>
        public void catalogProductAttributeUpdateAsync(string sessionId, string attribute, catalogProductAttributeEntityToUpdate data, object userState) {
            // Caches the attribute-update callback on first use.
            if ((this.catalogProductAttributeUpdateOperationCompleted == null)) {
                this.catalogProductAttributeUpdateOperationCompleted = new System.Threading.SendOrPostCallback(this.OncatalogProductAttributeUpdateOperationCompleted);
            }
            // The argument order must match catalogProductAttributeUpdate so the asynchronous
            // request serializes the same way.
            this.InvokeAsync("catalogProductAttributeUpdate", new object[] {
                        sessionId,
                        attribute,
                        data}, this.catalogProductAttributeUpdateOperationCompleted, userState);
        }
        
        /// <summary>
        /// Passes the update outcome to catalogProductAttributeUpdateCompleted when it has
        /// subscribers.
        /// </summary>
        private void OncatalogProductAttributeUpdateOperationCompleted(object arg) {
            if ((this.catalogProductAttributeUpdateCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.catalogProductAttributeUpdateCompleted(this, new catalogProductAttributeUpdateCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("", RequestElementName="catalogProductAttributeRemoveRequestParam", RequestNamespace="urn:Magento", ResponseElementName="catalogProductAttributeRemoveResponseParam", ResponseNamespace="urn:Magento", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute("result", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public bool catalogProductAttributeRemove([System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] string sessionId, [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] string attribute) {
            // Removal needs only the session id and the attribute identifier; no entity is sent.
            object[] results = this.Invoke("catalogProductAttributeRemove", new object[] {
                        sessionId,
                        attribute});
            // Unboxes the boolean result the same way attribute update does, with the same
            // behaviour if the entry is null.
            return ((bool)(results[0]));
        }
        
        /// <remarks/>
        public void catalogProductAttributeRemoveAsync(string sessionId, string attribute) {
            // Starts attribute removal with a null userState.
            this.catalogProductAttributeRemoveAsync(sessionId, attribute, null);
        }
        
        /// <remarks/>
        public void catalogProductAttributeRemoveAsync(string sessionId, string attribute, object userState) {
            // One-time creation of the attribute-remove callback.
            if ((this.catalogProductAttributeRemoveOperationCompleted == null)) {
                this.catalogProductAttributeRemoveOperationCompleted = new System.Threading.SendOrPostCallback(this.OncatalogProductAttributeRemoveOperationCompleted);
            }
            // sessionId comes first and attribute second, matching the blocking call.
            this.InvokeAsync("catalogProductAttributeRemove", new object[] {
                        sessionId,
                        attribute}, this.catalogProductAttributeRemoveOperationCompleted, userState);
        }
        
        /// <summary>
        /// Raises catalogProductAttributeRemoveCompleted with the wrapped result when a handler
        /// exists.
        /// </summary>
        private void OncatalogProductAttributeRemoveOperationCompleted(object arg) {
            if ((this.catalogProductAttributeRemoveCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.catalogProductAttributeRemoveCompleted(this, new catalogProductAttributeRemoveCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("", RequestElementName="catalogProductAttributeInfoRequestParam", RequestNamespace="urn:Magento", ResponseElementName="catalogProductAttributeInfoResponseParam", ResponseNamespace="urn:Magento", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute("result", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public catalogProductAttributeEntity catalogProductAttributeInfo([System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] string sessionId, [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] string attribute) {
            // Looks up a single attribute by its identifier. The request shape matches
            // catalogProductAttributeRemove, but it goes under a different operation name and
            // request element.
            object[] results = this.Invoke("catalogProductAttributeInfo", new object[] {
                        sessionId,
                        attribute});
            // Casts the deserialized result element to catalogProductAttributeEntity. If the entry
            // is null, the caller receives null.
            return ((catalogProductAttributeEntity)(results[0]));
        }
        
        /// <remarks/>
        public void catalogProductAttributeInfoAsync(string sessionId, string attribute) {
            // Asynchronous attribute lookup with no caller token.
            this.catalogProductAttributeInfoAsync(sessionId, attribute, null);
        }
        
        /// <remarks/>
        public void catalogProductAttributeInfoAsync(string sessionId, string attribute, object userState) {
            // Creates the attribute-info callback once and keeps it.
            if ((this.catalogProductAttributeInfoOperationCompleted == null)) {
                this.catalogProductAttributeInfoOperationCompleted = new System.Threading.SendOrPostCallback(this.OncatalogProductAttributeInfoOperationCompleted);
            }
            // The same two values as the blocking attribute lookup, in the same order.
            this.InvokeAsync("catalogProductAttributeInfo", new object[] {
                        sessionId,
                        attribute}, this.catalogProductAttributeInfoOperationCompleted, userState);
        }
        
        /// <summary>
        /// Wraps the attribute-info outcome as catalogProductAttributeInfoCompletedEventArgs.
        /// </summary>
        private void OncatalogProductAttributeInfoOperationCompleted(object arg) {
            if ((this.catalogProductAttributeInfoCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.catalogProductAttributeInfoCompleted(this, new catalogProductAttributeInfoCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("", RequestElementName="salesOrderListRequestParam", RequestNamespace="urn:Magento", ResponseElementName="salesOrderListResponseParam", ResponseNamespace="urn:Magento", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlArrayAttribute("result", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        [return: System.Xml.Serialization.XmlArrayItemAttribute("complexObjectArray", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, IsNullable=false)]
        public salesOrderListEntity[] salesOrderList([System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] string sessionId, [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] filters filters) {
            // The filters argument is serialized as a filters element alongside the session id,
            // and the server uses it to narrow the order list.
            object[] results = this.Invoke("salesOrderList", new object[] {
                        sessionId,
                        filters});
            // Order rows come back in the result and complexObjectArray layout and are cast to an
            // array of salesOrderListEntity.
            return ((salesOrderListEntity[])(results[0]));
        }
        
        /// <remarks/>
        public void salesOrderListAsync(string sessionId, filters filters) {
            // Lists orders asynchronously with a null userState.
            this.salesOrderListAsync(sessionId, filters, null);
        }
        
        /// <remarks/>
        public void salesOrderListAsync(string sessionId, filters filters, object userState) {
            // Caches the order-list callback after the first asynchronous listing.
            if ((this.salesOrderListOperationCompleted == null)) {
                this.salesOrderListOperationCompleted = new System.Threading.SendOrPostCallback(this.OnsalesOrderListOperationCompleted);
            }
            // The sessionId and filters order must match salesOrderList.
            this.InvokeAsync("salesOrderList", new object[] {
                        sessionId,
                        filters}, this.salesOrderListOperationCompleted, userState);
        }
        
        /// <summary>
        /// Raises salesOrderListCompleted with the typed order list when subscribed.
        /// </summary>
        private void OnsalesOrderListOperationCompleted(object arg) {
            if ((this.salesOrderListCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.salesOrderListCompleted(this, new salesOrderListCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("", RequestElementName="salesOrderInfoRequestParam", RequestNamespace="urn:Magento", ResponseElementName="salesOrderInfoResponseParam", ResponseNamespace="urn:Magento", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute("result", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public salesOrderEntity salesOrderInfo([System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] string sessionId, [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] string orderIncrementId) {
            // Orders are addressed by their increment id string, sent after the session id.
            object[] results = this.Invoke("salesOrderInfo", new object[] {
                        sessionId,
                        orderIncrementId});
            // Returns the single order as salesOrderEntity, or null if the result entry is null.
            return ((salesOrderEntity)(results[0]));
        }
        
        /// <remarks/>
        public void salesOrderInfoAsync(string sessionId, string orderIncrementId) {
            // Fetches one order asynchronously without a caller token.
            this.salesOrderInfoAsync(sessionId, orderIncrementId, null);
        }
        
        /// <remarks/>
        public void salesOrderInfoAsync(string sessionId, string orderIncrementId, object userState) {
            // One-time creation of the order-info callback.
            if ((this.salesOrderInfoOperationCompleted == null)) {
                this.salesOrderInfoOperationCompleted = new System.Threading.SendOrPostCallback(this.OnsalesOrderInfoOperationCompleted);
            }
            // Sends sessionId and orderIncrementId in the same order as salesOrderInfo.
            this.InvokeAsync("salesOrderInfo", new object[] {
                        sessionId,
                        orderIncrementId}, this.salesOrderInfoOperationCompleted, userState);
        }
        
        /// <summary>
        /// Completion handler that produces salesOrderInfoCompletedEventArgs.
        /// </summary>
        private void OnsalesOrderInfoOperationCompleted(object arg) {
            if ((this.salesOrderInfoCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.salesOrderInfoCompleted(this, new salesOrderInfoCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("", RequestElementName="salesOrderAddCommentRequestParam", RequestNamespace="urn:Magento", ResponseElementName="salesOrderAddCommentResponseParam", ResponseNamespace="urn:Magento", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute("result", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int salesOrderAddComment([System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] string sessionId, [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] string orderIncrementId, [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] string status, [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] string comment, [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] int notify, [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] [System.Xml.Serialization.XmlIgnoreAttribute()] bool notifySpecified) {
            // notifySpecified follows the XmlSerializer Specified convention and is itself ignored
            // by the serializer. With notify 1 and notifySpecified true, a notify element with 1
            // is sent. With notifySpecified false, no notify element is written, so a server can
            // distinguish an omitted flag from 0.
            object[] results = this.Invoke("salesOrderAddComment", new object[] {
                        sessionId,
                        orderIncrementId,
                        status,
                        comment,
                        notify,
                        notifySpecified});
            // The int result is unboxed, so a null entry would throw NullReferenceException rather
            // than return 0.
            return ((int)(results[0]));
        }
        
        /// <remarks/>
        public void salesOrderAddCommentAsync(string sessionId, string orderIncrementId, string status, string comment, int notify, bool notifySpecified) {
            // Forwards every argument, including notifySpecified, and adds a null userState.
            this.salesOrderAddCommentAsync(sessionId, orderIncrementId, status, comment, notify, notifySpecified, null);
        }
        
        /// <remarks/>
        public void salesOrderAddCommentAsync(string sessionId, string orderIncrementId, string status, string comment, int notify, bool notifySpecified, object userState) {
            // Creates the add-comment callback once for this client.
            if ((this.salesOrderAddCommentOperationCompleted == null)) {
                this.salesOrderAddCommentOperationCompleted = new System.Threading.SendOrPostCallback(this.OnsalesOrderAddCommentOperationCompleted);
            }
            // All six values, including notifySpecified, must keep the blocking method's order, or
            // notify would be paired with the wrong Specified flag.
            this.InvokeAsync("salesOrderAddComment", new object[] {
                        sessionId,
                        orderIncrementId,
                        status,
                        comment,
                        notify,
                        notifySpecified}, this.salesOrderAddCommentOperationCompleted, userState);
        }
        
        /// <summary>
        /// Wraps the add-comment outcome as salesOrderAddCommentCompletedEventArgs.
        /// </summary>
        private void OnsalesOrderAddCommentOperationCompleted(object arg) {
            if ((this.salesOrderAddCommentCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.salesOrderAddCommentCompleted(this, new salesOrderAddCommentCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("", RequestElementName="salesOrderHoldRequestParam", RequestNamespace="urn:Magento", ResponseElementName="salesOrderHoldResponseParam", ResponseNamespace="urn:Magento", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute("result", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int salesOrderHold([System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] string sessionId, [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] string orderIncrementId) {
            // Hold, unhold and cancel share this request shape: the session id, then the order
            // increment id.
            object[] results = this.Invoke("salesOrderHold", new object[] {
                        sessionId,
                        orderIncrementId});
            // Unboxes the int result; a null entry throws NullReferenceException.
            return ((int)(results[0]));
        }
        
        /// <remarks/>
        public void salesOrderHoldAsync(string sessionId, string orderIncrementId) {
            // Asynchronous hold with a null userState.
            this.salesOrderHoldAsync(sessionId, orderIncrementId, null);
        }
        
        /// <remarks/>
        public void salesOrderHoldAsync(string sessionId, string orderIncrementId, object userState) {
            // Caches the hold callback after its first use.
            if ((this.salesOrderHoldOperationCompleted == null)) {
                this.salesOrderHoldOperationCompleted = new System.Threading.SendOrPostCallback(this.OnsalesOrderHoldOperationCompleted);
            }
            // Sends sessionId and orderIncrementId under the salesOrderHold operation name.
            this.InvokeAsync("salesOrderHold", new object[] {
                        sessionId,
                        orderIncrementId}, this.salesOrderHoldOperationCompleted, userState);
        }
        
        /// <summary>
        /// Raises salesOrderHoldCompleted with the wrapped result when subscribed.
        /// </summary>
        private void OnsalesOrderHoldOperationCompleted(object arg) {
            if ((this.salesOrderHoldCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.salesOrderHoldCompleted(this, new salesOrderHoldCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("", RequestElementName="salesOrderUnholdRequestParam", RequestNamespace="urn:Magento", ResponseElementName="salesOrderUnholdResponseParam", ResponseNamespace="urn:Magento", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute("result", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int salesOrderUnhold([System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] string sessionId, [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] string orderIncrementId) {
            // Uses the same arguments as salesOrderHold; only the operation name and request
            // element change.
            object[] results = this.Invoke("salesOrderUnhold", new object[] {
                        sessionId,
                        orderIncrementId});
            // Same int unboxing as hold, with the same behaviour if the entry is null.
            return ((int)(results[0]));
        }
        
        /// <remarks/>
        public void salesOrderUnholdAsync(string sessionId, string orderIncrementId) {
            // Asynchronous unhold without a caller token.
            this.salesOrderUnholdAsync(sessionId, orderIncrementId, null);
        }
        
        /// <remarks/>
        public void salesOrderUnholdAsync(string sessionId, string orderIncrementId, object userState) {
            // One-time creation of the unhold callback.
            if ((this.salesOrderUnholdOperationCompleted == null)) {
                this.salesOrderUnholdOperationCompleted = new System.Threading.SendOrPostCallback(this.OnsalesOrderUnholdOperationCompleted);
            }
            // The arguments follow the order of the blocking salesOrderUnhold.
            this.InvokeAsync("salesOrderUnhold", new object[] {
                        sessionId,
                        orderIncrementId}, this.salesOrderUnholdOperationCompleted, userState);
        }
        
        /// <summary>
        /// Hands the unhold outcome to subscribers as salesOrderUnholdCompletedEventArgs.
        /// </summary>
        private void OnsalesOrderUnholdOperationCompleted(object arg) {
            if ((this.salesOrderUnholdCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.salesOrderUnholdCompleted(this, new salesOrderUnholdCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("", RequestElementName="salesOrderCancelRequestParam", RequestNamespace="urn:Magento", ResponseElementName="salesOrderCancelResponseParam", ResponseNamespace="urn:Magento", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute("result", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int salesOrderCancel([System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] string sessionId, [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] string orderIncrementId) {
            // Cancels by order increment id, with the arguments in the same order as hold and
            // unhold.
            object[] results = this.Invoke("salesOrderCancel", new object[] {
                        sessionId,
                        orderIncrementId});
            // The int result is unboxed exactly as for hold and unhold.
            return ((int)(results[0]));
        }
        
        /// <remarks/>
        public void salesOrderCancelAsync(string sessionId, string orderIncrementId) {
            // Starts cancellation asynchronously, passing null as userState to the full overload.
            this.salesOrderCancelAsync(sessionId, orderIncrementId, null);
        }
    }
}
