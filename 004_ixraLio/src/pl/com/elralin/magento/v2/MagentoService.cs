/*
 * Exposes operations of a SOAP service in the urn:Magento namespace as typed client calls for
 * customer groups, customer addresses and catalog categories, plus the completion handler for
 * customer deletion. Each operation has a blocking method that passes its arguments to Invoke and
 * casts element 0 of the returned array. Each also has a pair of Async overloads that pass the
 * same arguments to InvokeAsync. Async results flow through a per-operation SendOrPostCallback
 * field, created lazily, into a private completion handler. That handler rewraps the framework's
 * InvokeCompletedEventArgs into an operation-specific args type and raises the matching Completed
 * event. The async path needs the attributed blocking method of the same name, because the
 * protocol finds the serialization metadata by that name.
 */
namespace ixraLio.pl.com.elralin.magento.v2 {
    using System.Web.Services;
    using System.Web.Services.Protocols;
    using System.Xml.Serialization;
    using System.ComponentModel;
    
    
    /// <remarks/>
    public partial class MagentoService : System.Web.Services.Protocols.SoapHttpClientProtocol {
        
        /// <summary>
        /// This is the completion handler for the customerCustomerDelete operation. The protocol
        /// posts it through the callback given to InvokeAsync, so it runs on the synchronization
        /// context captured when the call started (for example a UI thread), not on the network
        /// thread.
        /// </summary>
        private void OncustomerCustomerDeleteOperationCompleted(object arg) {
            // If nobody subscribes, the outcome is dropped here, including any error or
            // cancellation, so a caller that needs to know whether the delete worked must handle
            // the event.
            if ((this.customerCustomerDeleteCompleted != null)) {
                // The parameter is typed object only to fit the SendOrPostCallback signature; the
                // protocol passes an InvokeCompletedEventArgs, which carries the results array
                // together with the error, cancel flag and caller state.
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // The sender is this client instance, so one handler attached to several clients
                // can tell them apart; the results array is handed over as is for the typed args
                // to unpack.
                this.customerCustomerDeleteCompleted(this, new customerCustomerDeleteCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("", RequestElementName="customerGroupListRequestParam", RequestNamespace="urn:Magento", ResponseElementName="customerGroupListResponseParam", ResponseNamespace="urn:Magento", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlArrayAttribute("result", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        [return: System.Xml.Serialization.XmlArrayItemAttribute("complexObjectArray", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, IsNullable=false)]
        public customerGroupEntity[] customerGroupList([System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] string sessionId) {
            // This call blocks until the response arrives. Invoke wraps sessionId in a
            // customerGroupListRequestParam element, posts it with an empty SOAPAction, and throws
            // a SoapException on a server fault or a WebException on transport failure. The
            // literal "customerGroupList" must equal this method's name, because Invoke finds the
            // attributes above through that name.
            object[] results = this.Invoke("customerGroupList", new object[] {
                        sessionId});
            // Element 0 holds the return value; the response's result element is read as an array
            // whose entries are the complexObjectArray children, each turned into a
            // customerGroupEntity.
            return ((customerGroupEntity[])(results[0]));
        }
        
        /// <remarks/>
        public void customerGroupListAsync(string sessionId) {
            // This overload forwards with a null userState, so handlers that must tell several
            // concurrent customerGroupList calls apart should call the other overload with a
            // distinct state object.
            this.customerGroupListAsync(sessionId, null);
        }
        
        /// <remarks/>
        public void customerGroupListAsync(string sessionId, object userState) {
            // The callback delegate is built on the first async call and kept in the field, so
            // later calls reuse it. If two threads race here, each builds an equivalent delegate,
            // and either one completes the call the same way.
            if ((this.customerGroupListOperationCompleted == null)) {
                this.customerGroupListOperationCompleted = new System.Threading.SendOrPostCallback(this.OncustomerGroupListOperationCompleted);
            }
            // This returns at once while the request runs in the background; the result, or the
            // exception the blocking form would have thrown, arrives only through
            // customerGroupListCompleted. userState is passed back unchanged in the event args.
            this.InvokeAsync("customerGroupList", new object[] {
                        sessionId}, this.customerGroupListOperationCompleted, userState);
        }
        
        /// <summary>
        /// This runs once per finished customerGroupList call started through either async
        /// overload; a completed call leads here whether it succeeded, failed or was cancelled.
        /// </summary>
        private void OncustomerGroupListOperationCompleted(object arg) {
            // The null check keeps an unsubscribed client from throwing here; with no handler, the
            // fetched group list is discarded.
            if ((this.customerGroupListCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // The args type receives the raw results array, so the group array it exposes
                // comes from element 0, just as the blocking method casts it.
                this.customerGroupListCompleted(this, new customerGroupListCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("", RequestElementName="customerAddressListRequestParam", RequestNamespace="urn:Magento", ResponseElementName="customerAddressListResponseParam", ResponseNamespace="urn:Magento", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlArrayAttribute("result", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        [return: System.Xml.Serialization.XmlArrayItemAttribute("complexObjectArray", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, IsNullable=false)]
        public customerAddressEntityItem[] customerAddressList([System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] string sessionId, [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] int customerId) {
            // The order in this object array must follow the method's parameter order: sessionId,
            // then customerId. The serializer pairs values with parameter metadata by position, so
            // swapping them would send each value under the wrong element name.
            object[] results = this.Invoke("customerAddressList", new object[] {
                        sessionId,
                        customerId});
            // The response's result element is read as complexObjectArray entries, each
            // deserialized into a customerAddressEntityItem, one per address the server lists for
            // customerId.
            return ((customerAddressEntityItem[])(results[0]));
        }
        
        /// <remarks/>
        public void customerAddressListAsync(string sessionId, int customerId) {
            // This forwards to the three-argument overload with a null userState; nothing else
            // differs between the two entry points.
            this.customerAddressListAsync(sessionId, customerId, null);
        }
        
        /// <remarks/>
        public void customerAddressListAsync(string sessionId, int customerId, object userState) {
            // This uses the same lazy, once-only creation of the callback as the other operations;
            // the field belongs to customerAddressList alone, so completions of different
            // operations never share a handler.
            if ((this.customerAddressListOperationCompleted == null)) {
                this.customerAddressListOperationCompleted = new System.Threading.SendOrPostCallback(this.OncustomerAddressListOperationCompleted);
            }
            // The arguments are boxed into the array in the same order as in the blocking call,
            // because InvokeAsync serializes them through the attributes of customerAddressList.
            this.InvokeAsync("customerAddressList", new object[] {
                        sessionId,
                        customerId}, this.customerAddressListOperationCompleted, userState);
        }
        
        /// <summary>
        /// This relays completion of customerAddressList to its public event; it runs after the
        /// background request ends, whatever the outcome.
        /// </summary>
        private void OncustomerAddressListOperationCompleted(object arg) {
            // Subscribers attached after the call started but before it completes still get the
            // event, because the event field is read only at this point.
            if ((this.customerAddressListCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Error and Cancelled are passed through so a handler can check them before it
                // reads the address array.
                this.customerAddressListCompleted(this, new customerAddressListCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("", RequestElementName="customerAddressCreateRequestParam", RequestNamespace="urn:Magento", ResponseElementName="customerAddressCreateResponseParam", ResponseNamespace="urn:Magento", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute("result", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int customerAddressCreate([System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] string sessionId, [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] int customerId, [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] customerAddressEntityCreate addressData) {
            // The address is sent as a customerAddressEntityCreate element named addressData,
            // after sessionId and customerId, inside customerAddressCreateRequestParam.
            object[] results = this.Invoke("customerAddressCreate", new object[] {
                        sessionId,
                        customerId,
                        addressData});
            // The result element is a single value, not an array, so element 0 is unboxed straight
            // to int; this is the number the server returns for the new address.
            return ((int)(results[0]));
        }
        
        /// <remarks/>
        public void customerAddressCreateAsync(string sessionId, int customerId, customerAddressEntityCreate addressData) {
            // This forwards with a null userState; the address object is passed by reference and
            // is not copied here.
            this.customerAddressCreateAsync(sessionId, customerId, addressData, null);
        }
        
        /// <remarks/>
        public void customerAddressCreateAsync(string sessionId, int customerId, customerAddressEntityCreate addressData, object userState) {
            // The callback for customerAddressCreate is set up once per client instance, on first
            // asynchronous use.
            if ((this.customerAddressCreateOperationCompleted == null)) {
                this.customerAddressCreateOperationCompleted = new System.Threading.SendOrPostCallback(this.OncustomerAddressCreateOperationCompleted);
            }
            // The address data object is handed to the protocol as is, so it is serialized when
            // the request is written; changing it after this call but before sending can change
            // what is sent.
            this.InvokeAsync("customerAddressCreate", new object[] {
                        sessionId,
                        customerId,
                        addressData}, this.customerAddressCreateOperationCompleted, userState);
        }
        
        /// <summary>
        /// This is the completion path for customerAddressCreate: the framework callback lands here
        /// and is turned into the public Completed event.
        /// </summary>
        private void OncustomerAddressCreateOperationCompleted(object arg) {
            // Without a subscriber, the int the server returned for an asynchronous create is
            // lost, and there is no other way to retrieve it for that call.
            if ((this.customerAddressCreateCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // The typed args take the full results array; the created value sits at element 0,
                // as in the blocking method.
                this.customerAddressCreateCompleted(this, new customerAddressCreateCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("", RequestElementName="customerAddressInfoRequestParam", RequestNamespace="urn:Magento", ResponseElementName="customerAddressInfoResponseParam", ResponseNamespace="urn:Magento", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute("result", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public customerAddressEntityItem customerAddressInfo([System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] string sessionId, [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] int addressId) {
            // A lookup by addressId only: two values go out, sessionId first and addressId second,
            // matching the wrapped request element's child order.
            object[] results = this.Invoke("customerAddressInfo", new object[] {
                        sessionId,
                        addressId});
            // Unlike customerAddressList, the result here is one element, so element 0 is cast to
            // a single customerAddressEntityItem, not an array.
            return ((customerAddressEntityItem)(results[0]));
        }
        
        /// <remarks/>
        public void customerAddressInfoAsync(string sessionId, int addressId) {
            // This forwards with a null userState, leaving the four-argument form as the only way
            // to attach caller state.
            this.customerAddressInfoAsync(sessionId, addressId, null);
        }
        
        /// <remarks/>
        public void customerAddressInfoAsync(string sessionId, int addressId, object userState) {
            // The callback is created lazily; it reads no state from this call, so it can be
            // shared across all customerAddressInfo requests on this client.
            if ((this.customerAddressInfoOperationCompleted == null)) {
                this.customerAddressInfoOperationCompleted = new System.Threading.SendOrPostCallback(this.OncustomerAddressInfoOperationCompleted);
            }
            // The call is queued and returns; several lookups can be in flight at once, and each
            // completion raises customerAddressInfoCompleted separately with its own userState.
            this.InvokeAsync("customerAddressInfo", new object[] {
                        sessionId,
                        addressId}, this.customerAddressInfoOperationCompleted, userState);
        }
        
        /// <summary>
        /// This dispatches a finished customerAddressInfo request to subscribers, on the context
        /// captured when the call was started.
        /// </summary>
        private void OncustomerAddressInfoOperationCompleted(object arg) {
            // Checking the event first avoids building the args object when no one listens.
            if ((this.customerAddressInfoCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // UserState lets a handler match this completion to the addressId it asked for,
                // because the args carry the state supplied at call time.
                this.customerAddressInfoCompleted(this, new customerAddressInfoCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("", RequestElementName="customerAddressUpdateRequestParam", RequestNamespace="urn:Magento", ResponseElementName="customerAddressUpdateResponseParam", ResponseNamespace="urn:Magento", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute("result", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public bool customerAddressUpdate([System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] string sessionId, [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] int addressId, [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] customerAddressEntityCreate addressData) {
            // The update reuses customerAddressEntityCreate as its payload type, the same shape
            // used for creation, sent after sessionId and addressId.
            object[] results = this.Invoke("customerAddressUpdate", new object[] {
                        sessionId,
                        addressId,
                        addressData});
            // The result element is a single boolean unboxed from element 0; the method adds no
            // meaning to it beyond passing on what the server sent.
            return ((bool)(results[0]));
        }
        
        /// <remarks/>
        public void customerAddressUpdateAsync(string sessionId, int addressId, customerAddressEntityCreate addressData) {
            // This forwards with a null userState; otherwise it is the same as the four-argument
            // overload.
            this.customerAddressUpdateAsync(sessionId, addressId, addressData, null);
        }
        
        /// <remarks/>
        public void customerAddressUpdateAsync(string sessionId, int addressId, customerAddressEntityCreate addressData, object userState) {
            // The callback for customerAddressUpdate is cached in its own field on first use.
            if ((this.customerAddressUpdateOperationCompleted == null)) {
                this.customerAddressUpdateOperationCompleted = new System.Threading.SendOrPostCallback(this.OncustomerAddressUpdateOperationCompleted);
            }
            // The argument order sessionId, addressId, addressData must match the attributed
            // blocking method, because InvokeAsync serializes through that method's metadata.
            this.InvokeAsync("customerAddressUpdate", new object[] {
                        sessionId,
                        addressId,
                        addressData}, this.customerAddressUpdateOperationCompleted, userState);
        }
        
        /// <summary>
        /// This hands the outcome of an asynchronous address update to
        /// customerAddressUpdateCompleted.
        /// </summary>
        private void OncustomerAddressUpdateOperationCompleted(object arg) {
            // When no handler is attached, the boolean result and any fault from the update are
            // dropped.
            if ((this.customerAddressUpdateCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // All four fields of the framework args are carried over, so the typed args report
                // the same error and cancel state the protocol saw.
                this.customerAddressUpdateCompleted(this, new customerAddressUpdateCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("", RequestElementName="customerAddressDeleteRequestParam", RequestNamespace="urn:Magento", ResponseElementName="customerAddressDeleteResponseParam", ResponseNamespace="urn:Magento", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute("result", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public bool customerAddressDelete([System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] string sessionId, [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] int addressId) {
            // A delete sends only sessionId and addressId; no address payload is involved.
            object[] results = this.Invoke("customerAddressDelete", new object[] {
                        sessionId,
                        addressId});
            // The boolean result comes back at element 0 of the results array and is unboxed
            // directly.
            return ((bool)(results[0]));
        }
        
        /// <remarks/>
        public void customerAddressDeleteAsync(string sessionId, int addressId) {
            // This forwards with a null userState to the three-argument overload.
            this.customerAddressDeleteAsync(sessionId, addressId, null);
        }
        
        /// <remarks/>
        public void customerAddressDeleteAsync(string sessionId, int addressId, object userState) {
            // The callback field for customerAddressDelete is filled on the first asynchronous
            // delete and reused afterwards.
            if ((this.customerAddressDeleteOperationCompleted == null)) {
                this.customerAddressDeleteOperationCompleted = new System.Threading.SendOrPostCallback(this.OncustomerAddressDeleteOperationCompleted);
            }
            // This returns before the server acts; the delete outcome is known only once
            // customerAddressDeleteCompleted fires.
            this.InvokeAsync("customerAddressDelete", new object[] {
                        sessionId,
                        addressId}, this.customerAddressDeleteOperationCompleted, userState);
        }
        
        /// <summary>
        /// This raises customerAddressDeleteCompleted when an asynchronous address delete finishes.
        /// </summary>
        private void OncustomerAddressDeleteOperationCompleted(object arg) {
            // With no subscriber, the result is silently dropped, so a caller that must confirm
            // the delete needs a handler.
            if ((this.customerAddressDeleteCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // The client itself is passed as sender, matching the other completion handlers.
                this.customerAddressDeleteCompleted(this, new customerAddressDeleteCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("", RequestElementName="catalogCategoryCurrentStoreRequestParam", RequestNamespace="urn:Magento", ResponseElementName="catalogCategoryCurrentStoreResponseParam", ResponseNamespace="urn:Magento", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute("result", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int catalogCategoryCurrentStore([System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] string sessionId, [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] string store) {
            // Both arguments are strings, so store is sent as text as given, inside
            // catalogCategoryCurrentStoreRequestParam.
            object[] results = this.Invoke("catalogCategoryCurrentStore", new object[] {
                        sessionId,
                        store});
            // The single int in the result element is unboxed from element 0 and returned.
            return ((int)(results[0]));
        }
        
        /// <remarks/>
        public void catalogCategoryCurrentStoreAsync(string sessionId, string store) {
            // This forwards with a null userState to the overload that accepts one.
            this.catalogCategoryCurrentStoreAsync(sessionId, store, null);
        }
        
        /// <remarks/>
        public void catalogCategoryCurrentStoreAsync(string sessionId, string store, object userState) {
            // The callback for catalogCategoryCurrentStore is created once and reused by every
            // later async call of this operation.
            if ((this.catalogCategoryCurrentStoreOperationCompleted == null)) {
                this.catalogCategoryCurrentStoreOperationCompleted = new System.Threading.SendOrPostCallback(this.OncatalogCategoryCurrentStoreOperationCompleted);
            }
            // The store string is serialized as passed; the method does no checking or trimming of
            // it.
            this.InvokeAsync("catalogCategoryCurrentStore", new object[] {
                        sessionId,
                        store}, this.catalogCategoryCurrentStoreOperationCompleted, userState);
        }
        
        /// <summary>
        /// This delivers the outcome of an asynchronous catalogCategoryCurrentStore call to its
        /// event.
        /// </summary>
        private void OncatalogCategoryCurrentStoreOperationCompleted(object arg) {
            // If the event has no handlers, nothing is raised and the int result is discarded.
            if ((this.catalogCategoryCurrentStoreCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // The typed args wrap the same results array, so the int the handler reads is
                // element 0.
                this.catalogCategoryCurrentStoreCompleted(this, new catalogCategoryCurrentStoreCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("", RequestElementName="catalogCategoryTreeRequestParam", RequestNamespace="urn:Magento", ResponseElementName="catalogCategoryTreeResponseParam", ResponseNamespace="urn:Magento", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute("result", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public catalogCategoryTree catalogCategoryTree([System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] string sessionId, [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] string parentId, [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] string store) {
            // Three strings go out in order: sessionId, parentId, store. parentId is text here,
            // though other category operations take category ids as int.
            object[] results = this.Invoke("catalogCategoryTree", new object[] {
                        sessionId,
                        parentId,
                        store});
            // The result element is one catalogCategoryTree object, not an array, so element 0 is
            // cast to that type as a whole.
            return ((catalogCategoryTree)(results[0]));
        }
        
        /// <remarks/>
        public void catalogCategoryTreeAsync(string sessionId, string parentId, string store) {
            // This forwards with a null userState.
            this.catalogCategoryTreeAsync(sessionId, parentId, store, null);
        }
        
        /// <remarks/>
        public void catalogCategoryTreeAsync(string sessionId, string parentId, string store, object userState) {
            // The callback for catalogCategoryTree is built lazily on first use, like those of the
            // other operations.
            if ((this.catalogCategoryTreeOperationCompleted == null)) {
                this.catalogCategoryTreeOperationCompleted = new System.Threading.SendOrPostCallback(this.OncatalogCategoryTreeOperationCompleted);
            }
            // The parentId and store strings are queued in the same order as in the blocking call,
            // so the wrapped request has the same layout on both paths.
            this.InvokeAsync("catalogCategoryTree", new object[] {
                        sessionId,
                        parentId,
                        store}, this.catalogCategoryTreeOperationCompleted, userState);
        }
        
        /// <summary>
        /// This raises catalogCategoryTreeCompleted once the background tree request ends.
        /// </summary>
        private void OncatalogCategoryTreeOperationCompleted(object arg) {
            // With no handler, the fetched tree is discarded as soon as this method returns.
            if ((this.catalogCategoryTreeCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Error and Cancelled travel with the results, so a handler can tell a failed
                // fetch from an empty tree.
                this.catalogCategoryTreeCompleted(this, new catalogCategoryTreeCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("", RequestElementName="catalogCategoryLevelRequestParam", RequestNamespace="urn:Magento", ResponseElementName="catalogCategoryLevelResponseParam", ResponseNamespace="urn:Magento", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlArrayAttribute("result", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        [return: System.Xml.Serialization.XmlArrayItemAttribute("complexObjectArray", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, IsNullable=false)]
        public catalogCategoryEntityNoChildren[] catalogCategoryLevel([System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] string sessionId, [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] string website, [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] string store, [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] string categoryId) {
            // Four strings are sent in order: sessionId, website, store, categoryId. Here
            // categoryId is text, unlike catalogCategoryInfo, where it is an int.
            object[] results = this.Invoke("catalogCategoryLevel", new object[] {
                        sessionId,
                        website,
                        store,
                        categoryId});
            // The result is read as a complexObjectArray list and cast to
            // catalogCategoryEntityNoChildren[].
            return ((catalogCategoryEntityNoChildren[])(results[0]));
        }
        
        /// <remarks/>
        public void catalogCategoryLevelAsync(string sessionId, string website, string store, string categoryId) {
            // This forwards with a null userState to the five-argument overload.
            this.catalogCategoryLevelAsync(sessionId, website, store, categoryId, null);
        }
        
        /// <remarks/>
        public void catalogCategoryLevelAsync(string sessionId, string website, string store, string categoryId, object userState) {
            // The callback field for catalogCategoryLevel is filled on the first async call.
            if ((this.catalogCategoryLevelOperationCompleted == null)) {
                this.catalogCategoryLevelOperationCompleted = new System.Threading.SendOrPostCallback(this.OncatalogCategoryLevelOperationCompleted);
            }
            // The four strings are queued in the same positions as in the blocking call, which the
            // serializer depends on.
            this.InvokeAsync("catalogCategoryLevel", new object[] {
                        sessionId,
                        website,
                        store,
                        categoryId}, this.catalogCategoryLevelOperationCompleted, userState);
        }
        
        /// <summary>
        /// This relays completion of catalogCategoryLevel to its public event.
        /// </summary>
        private void OncatalogCategoryLevelOperationCompleted(object arg) {
            // A client with no handler drops the category array here.
            if ((this.catalogCategoryLevelCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // The raw results array is handed to the typed args, which expose element 0 as the
                // category list.
                this.catalogCategoryLevelCompleted(this, new catalogCategoryLevelCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("", RequestElementName="catalogCategoryInfoRequestParam", RequestNamespace="urn:Magento", ResponseElementName="catalogCategoryInfoResponseParam", ResponseNamespace="urn:Magento", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute("result", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public catalogCategoryInfo catalogCategoryInfo([System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] string sessionId, [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] int categoryId, [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] string store, [System.Xml.Serialization.XmlArrayAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] [System.Xml.Serialization.XmlArrayItemAttribute("complexObjectArray", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, IsNullable=false)] string[] attributes) {
            // attributes is sent as an array element whose items are named complexObjectArray,
            // unlike the scalar parameters, which become plain elements.
            object[] results = this.Invoke("catalogCategoryInfo", new object[] {
                        sessionId,
                        categoryId,
                        store,
                        attributes});
            // The single result element is cast to catalogCategoryInfo; the attributes array only
            // shapes the request and is not echoed back here.
            return ((catalogCategoryInfo)(results[0]));
        }
        
        /// <remarks/>
        public void catalogCategoryInfoAsync(string sessionId, int categoryId, string store, string[] attributes) {
            // This forwards with a null userState, keeping categoryId, store and attributes in the
            // same order.
            this.catalogCategoryInfoAsync(sessionId, categoryId, store, attributes, null);
        }
        
        /// <remarks/>
        public void catalogCategoryInfoAsync(string sessionId, int categoryId, string store, string[] attributes, object userState) {
            // The callback for catalogCategoryInfo is set up once, on the first asynchronous
            // request.
            if ((this.catalogCategoryInfoOperationCompleted == null)) {
                this.catalogCategoryInfoOperationCompleted = new System.Threading.SendOrPostCallback(this.OncatalogCategoryInfoOperationCompleted);
            }
            // The attributes array reference is queued as is, so it is read when the request is
            // serialized, not at this call.
            this.InvokeAsync("catalogCategoryInfo", new object[] {
                        sessionId,
                        categoryId,
                        store,
                        attributes}, this.catalogCategoryInfoOperationCompleted, userState);
        }
        
        /// <summary>
        /// This dispatches the finished catalogCategoryInfo call to catalogCategoryInfoCompleted.
        /// </summary>
        private void OncatalogCategoryInfoOperationCompleted(object arg) {
            // No subscriber means the category details are discarded.
            if ((this.catalogCategoryInfoCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // UserState comes back unchanged, so a handler can match the reply to the
                // categoryId it asked for.
                this.catalogCategoryInfoCompleted(this, new catalogCategoryInfoCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("", RequestElementName="catalogCategoryCreateRequestParam", RequestNamespace="urn:Magento", ResponseElementName="catalogCategoryCreateResponseParam", ResponseNamespace="urn:Magento", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute("result", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int catalogCategoryCreate([System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] string sessionId, [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] int parentId, [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] catalogCategoryEntityCreate categoryData, [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] string store) {
            // The payload categoryData sits between parentId and store in the request, matching
            // the parameter order above.
            object[] results = this.Invoke("catalogCategoryCreate", new object[] {
                        sessionId,
                        parentId,
                        categoryData,
                        store});
            // The int result element is unboxed from element 0 and returned to the caller.
            return ((int)(results[0]));
        }
        
        /// <remarks/>
        public void catalogCategoryCreateAsync(string sessionId, int parentId, catalogCategoryEntityCreate categoryData, string store) {
            // This forwards with a null userState to the overload that takes one.
            this.catalogCategoryCreateAsync(sessionId, parentId, categoryData, store, null);
        }
        
        /// <remarks/>
        public void catalogCategoryCreateAsync(string sessionId, int parentId, catalogCategoryEntityCreate categoryData, string store, object userState) {
            // The callback for catalogCategoryCreate is created once per client instance.
            if ((this.catalogCategoryCreateOperationCompleted == null)) {
                this.catalogCategoryCreateOperationCompleted = new System.Threading.SendOrPostCallback(this.OncatalogCategoryCreateOperationCompleted);
            }
            // The categoryData object is passed by reference, so changes to it before the request
            // is written can reach the wire.
            this.InvokeAsync("catalogCategoryCreate", new object[] {
                        sessionId,
                        parentId,
                        categoryData,
                        store}, this.catalogCategoryCreateOperationCompleted, userState);
        }
        
        /// <summary>
        /// This raises catalogCategoryCreateCompleted when an asynchronous category create
        /// finishes.
        /// </summary>
        private void OncatalogCategoryCreateOperationCompleted(object arg) {
            // Without a handler, the int the server returned for the created category cannot be
            // read back for this call.
            if ((this.catalogCategoryCreateCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // The typed args carry the same results array, error, cancel flag and state as the
                // framework args.
                this.catalogCategoryCreateCompleted(this, new catalogCategoryCreateCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("", RequestElementName="catalogCategoryUpdateRequestParam", RequestNamespace="urn:Magento", ResponseElementName="catalogCategoryUpdateResponseParam", ResponseNamespace="urn:Magento", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute("result", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public bool catalogCategoryUpdate([System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] string sessionId, [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] int categoryId, [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] catalogCategoryEntityCreate categoryData, [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] string store) {
            // The update reuses catalogCategoryEntityCreate as its payload, sent after sessionId
            // and categoryId and before store.
            object[] results = this.Invoke("catalogCategoryUpdate", new object[] {
                        sessionId,
                        categoryId,
                        categoryData,
                        store});
            // The boolean result element is unboxed from element 0.
            return ((bool)(results[0]));
        }
        
        /// <remarks/>
        public void catalogCategoryUpdateAsync(string sessionId, int categoryId, catalogCategoryEntityCreate categoryData, string store) {
            // This forwards with a null userState.
            this.catalogCategoryUpdateAsync(sessionId, categoryId, categoryData, store, null);
        }
        
        /// <remarks/>
        public void catalogCategoryUpdateAsync(string sessionId, int categoryId, catalogCategoryEntityCreate categoryData, string store, object userState) {
            // The callback field for catalogCategoryUpdate is created lazily and reused
            // afterwards.
            if ((this.catalogCategoryUpdateOperationCompleted == null)) {
                this.catalogCategoryUpdateOperationCompleted = new System.Threading.SendOrPostCallback(this.OncatalogCategoryUpdateOperationCompleted);
            }
            // The argument order in this queued array must match the attributed blocking method,
            // which InvokeAsync uses to serialize.
            this.InvokeAsync("catalogCategoryUpdate", new object[] {
                        sessionId,
                        categoryId,
                        categoryData,
                        store}, this.catalogCategoryUpdateOperationCompleted, userState);
        }
        
        /// <summary>
        /// This relays an asynchronous category update's outcome to catalogCategoryUpdateCompleted.
        /// </summary>
        private void OncatalogCategoryUpdateOperationCompleted(object arg) {
            // With no subscriber, the boolean result and any fault are dropped.
            if ((this.catalogCategoryUpdateCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // The client itself is the sender, as in every completion handler here.
                this.catalogCategoryUpdateCompleted(this, new catalogCategoryUpdateCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("", RequestElementName="catalogCategoryMoveRequestParam", RequestNamespace="urn:Magento", ResponseElementName="catalogCategoryMoveResponseParam", ResponseNamespace="urn:Magento", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute("result", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public bool catalogCategoryMove([System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] string sessionId, [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] int categoryId, [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] int parentId, [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] string afterId) {
            // categoryId and parentId go out as ints, but afterId as a string, each under its own
            // parameter name.
            object[] results = this.Invoke("catalogCategoryMove", new object[] {
                        sessionId,
                        categoryId,
                        parentId,
                        afterId});
            // The single boolean in the result element is unboxed from element 0.
            return ((bool)(results[0]));
        }
        
        /// <remarks/>
        public void catalogCategoryMoveAsync(string sessionId, int categoryId, int parentId, string afterId) {
            // This forwards with a null userState to the five-argument form.
            this.catalogCategoryMoveAsync(sessionId, categoryId, parentId, afterId, null);
        }
        
        /// <remarks/>
        public void catalogCategoryMoveAsync(string sessionId, int categoryId, int parentId, string afterId, object userState) {
            // The callback for catalogCategoryMove is built once, on the first async call.
            if ((this.catalogCategoryMoveOperationCompleted == null)) {
                this.catalogCategoryMoveOperationCompleted = new System.Threading.SendOrPostCallback(this.OncatalogCategoryMoveOperationCompleted);
            }
            // All four values are queued in the blocking method's parameter order, so both paths
            // produce the same request.
            this.InvokeAsync("catalogCategoryMove", new object[] {
                        sessionId,
                        categoryId,
                        parentId,
                        afterId}, this.catalogCategoryMoveOperationCompleted, userState);
        }
        
        /// <summary>
        /// This raises catalogCategoryMoveCompleted once the background move request ends.
        /// </summary>
        private void OncatalogCategoryMoveOperationCompleted(object arg) {
            // If no handler is attached, the result of the move is discarded.
            if ((this.catalogCategoryMoveCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Error and Cancelled pass through, so a handler can tell a faulted move from one
                // the server answered.
                this.catalogCategoryMoveCompleted(this, new catalogCategoryMoveCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("", RequestElementName="catalogCategoryDeleteRequestParam", RequestNamespace="urn:Magento", ResponseElementName="catalogCategoryDeleteResponseParam", ResponseNamespace="urn:Magento", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute("result", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public bool catalogCategoryDelete([System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] string sessionId, [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] int categoryId) {
            // Only sessionId and categoryId are sent for a category delete.
            object[] results = this.Invoke("catalogCategoryDelete", new object[] {
                        sessionId,
                        categoryId});
            // Element 0 holds the boolean from the result element and is unboxed directly.
            return ((bool)(results[0]));
        }
        
        /// <remarks/>
        public void catalogCategoryDeleteAsync(string sessionId, int categoryId) {
            // This forwards with a null userState to the three-argument overload.
            this.catalogCategoryDeleteAsync(sessionId, categoryId, null);
        }
        
        /// <remarks/>
        public void catalogCategoryDeleteAsync(string sessionId, int categoryId, object userState) {
            // The callback field for catalogCategoryDelete is filled on first use.
            if ((this.catalogCategoryDeleteOperationCompleted == null)) {
                this.catalogCategoryDeleteOperationCompleted = new System.Threading.SendOrPostCallback(this.OncatalogCategoryDeleteOperationCompleted);
            }
            // This returns before the server acts; the outcome arrives through
            // catalogCategoryDeleteCompleted.
            this.InvokeAsync("catalogCategoryDelete", new object[] {
                        sessionId,
                        categoryId}, this.catalogCategoryDeleteOperationCompleted, userState);
        }
        
        /// <summary>
        /// This dispatches a finished asynchronous category delete to its event.
        /// </summary>
        private void OncatalogCategoryDeleteOperationCompleted(object arg) {
            // With no subscriber, the delete result and any error are dropped here.
            if ((this.catalogCategoryDeleteCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // The typed args receive every field of the framework args, so the handler sees
                // the same result, error and state.
                this.catalogCategoryDeleteCompleted(this, new catalogCategoryDeleteCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
    }
}
