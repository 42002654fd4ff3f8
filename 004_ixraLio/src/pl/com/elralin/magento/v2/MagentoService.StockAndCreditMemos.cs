/*
 * Exposes SOAP operations on the remote store service for invoices, credit memos, inventory stock
 * items and cart creation. Each operation has a blocking call, two asynchronous start methods and
 * a private completion handler. The blocking call hands the method name and an ordered argument
 * array to the base class Invoke, which serializes the request, waits for the reply, and returns
 * the reply parts; element zero is cast to the declared return type. The asynchronous path lazily
 * caches one SendOrPostCallback per operation and passes it to InvokeAsync. When the reply
 * arrives, that callback wraps the base class's InvokeCompletedEventArgs in an operation-specific
 * args object and raises the matching event, if a handler is attached.
 */
namespace ixraLio.pl.com.elralin.magento.v2 {
    public partial class MagentoService : System.Web.Services.Protocols.SoapHttpClientProtocol {
        
        /// <summary>
        /// Completion callback for the invoice add-comment operation; the base class passes it the
        /// outcome boxed as object. When no handler is attached to the event, the outcome is
        /// dropped without notice, including any error or cancellation.
        /// </summary>
        private void OnsalesOrderInvoiceAddCommentOperationCompleted(object arg) {
            if ((this.salesOrderInvoiceAddCommentCompleted != null)) {
                // InvokeAsync hands its callback an InvokeCompletedEventArgs, so this cast holds
                // for calls started through InvokeAsync. The results array, error, cancelled flag
                // and user state are passed into the typed args as they arrived.
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.salesOrderInvoiceAddCommentCompleted(this, new salesOrderInvoiceAddCommentCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        /// <summary>
        /// The binding is document/literal wrapped. Arguments are written inside a
        /// salesOrderInvoiceCaptureRequestParam element in the urn:Magento namespace, and the reply
        /// is read from salesOrderInvoiceCaptureResponseParam. The empty first argument sends an
        /// empty SOAPAction. Unqualified form leaves child elements such as sessionId without a
        /// namespace, and renaming a parameter renames its wire element.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("", RequestElementName="salesOrderInvoiceCaptureRequestParam", RequestNamespace="urn:Magento", ResponseElementName="salesOrderInvoiceCaptureResponseParam", ResponseNamespace="urn:Magento", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute("result", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string salesOrderInvoiceCapture([System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] string sessionId, [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] string invoiceIncrementId) {
            // Invoke looks up this method by the name string and serializes the array against that
            // method's parameter list, so the array order must match the signature. The call
            // blocks until the reply is read, and a SOAP fault from the server surfaces as a
            // SoapException.
            object[] results = this.Invoke("salesOrderInvoiceCapture", new object[] {
                        sessionId,
                        invoiceIncrementId});
            // The response wrapper carries a single element named result. Invoke returns it at
            // index zero, already deserialized as a string, so the cast only unwraps the object
            // reference.
            return ((string)(results[0]));
        }
        
        /// <summary>
        /// Shorthand that starts the capture call with a null user state. The completed event then
        /// carries null as UserState, so handlers cannot tell overlapping capture calls apart by
        /// state.
        /// </summary>
        public void salesOrderInvoiceCaptureAsync(string sessionId, string invoiceIncrementId) {
            this.salesOrderInvoiceCaptureAsync(sessionId, invoiceIncrementId, null);
        }
        
        /// <summary>
        /// The callback delegate is created on the first asynchronous capture call and stored in
        /// the field, and every later call reuses that same instance. The field is checked for null
        /// only here, so resetting it to null simply causes a new delegate on the next call.
        /// </summary>
        public void salesOrderInvoiceCaptureAsync(string sessionId, string invoiceIncrementId, object userState) {
            if ((this.salesOrderInvoiceCaptureOperationCompleted == null)) {
                this.salesOrderInvoiceCaptureOperationCompleted = new System.Threading.SendOrPostCallback(this.OnsalesOrderInvoiceCaptureOperationCompleted);
            }
            // The name string must equal the synchronous method's name, because the base class
            // reads the request and response mapping from that method's attributes. InvokeAsync
            // returns without waiting. The cached callback runs later with the reply, the error or
            // the cancellation, and userState comes back in the event args; it is also the key
            // CancelAsync accepts.
            this.InvokeAsync("salesOrderInvoiceCapture", new object[] {
                        sessionId,
                        invoiceIncrementId}, this.salesOrderInvoiceCaptureOperationCompleted, userState);
        }
        
        /// <summary>
        /// Raises the capture-completed event with a typed args object built from the base class
        /// outcome. Nothing happens if no handler is attached.
        /// </summary>
        private void OnsalesOrderInvoiceCaptureOperationCompleted(object arg) {
            if ((this.salesOrderInvoiceCaptureCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.salesOrderInvoiceCaptureCompleted(this, new salesOrderInvoiceCaptureCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Same wrapped literal layout as capture, with request and response wrappers named for the
        /// void operation. The two string arguments are written in declaration order as sessionId
        /// and invoiceIncrementId.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("", RequestElementName="salesOrderInvoiceVoidRequestParam", RequestNamespace="urn:Magento", ResponseElementName="salesOrderInvoiceVoidResponseParam", ResponseNamespace="urn:Magento", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute("result", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string salesOrderInvoiceVoid([System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] string sessionId, [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] string invoiceIncrementId) {
            // The argument order mirrors the signature. The session id is passed through unchanged
            // and is always the first element in every operation of this class.
            object[] results = this.Invoke("salesOrderInvoiceVoid", new object[] {
                        sessionId,
                        invoiceIncrementId});
            // Returns the text of the result element exactly as the server sent it. This client
            // does not interpret it.
            return ((string)(results[0]));
        }
        
        public void salesOrderInvoiceVoidAsync(string sessionId, string invoiceIncrementId) {
            this.salesOrderInvoiceVoidAsync(sessionId, invoiceIncrementId, null);
        }
        
        /// <summary>
        /// Same lazy caching as the other operations: one delegate per operation, created on first
        /// use and then reused.
        /// </summary>
        public void salesOrderInvoiceVoidAsync(string sessionId, string invoiceIncrementId, object userState) {
            if ((this.salesOrderInvoiceVoidOperationCompleted == null)) {
                this.salesOrderInvoiceVoidOperationCompleted = new System.Threading.SendOrPostCallback(this.OnsalesOrderInvoiceVoidOperationCompleted);
            }
            // Starts the void call without blocking. The outcome, including any SoapException,
            // reaches callers only through salesOrderInvoiceVoidCompleted, not as a thrown
            // exception.
            this.InvokeAsync("salesOrderInvoiceVoid", new object[] {
                        sessionId,
                        invoiceIncrementId}, this.salesOrderInvoiceVoidOperationCompleted, userState);
        }
        
        /// <summary>
        /// Forwards the void outcome to subscribers. Without a subscriber, an error from the server
        /// goes unobserved.
        /// </summary>
        private void OnsalesOrderInvoiceVoidOperationCompleted(object arg) {
            if ((this.salesOrderInvoiceVoidCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.salesOrderInvoiceVoidCompleted(this, new salesOrderInvoiceVoidCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Cancel on an invoice uses the same two string inputs and a single string result. Only
        /// the wrapper element names differ from capture and void.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("", RequestElementName="salesOrderInvoiceCancelRequestParam", RequestNamespace="urn:Magento", ResponseElementName="salesOrderInvoiceCancelResponseParam", ResponseNamespace="urn:Magento", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute("result", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string salesOrderInvoiceCancel([System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] string sessionId, [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] string invoiceIncrementId) {
            // Blocking call. The array positions must stay aligned with sessionId and
            // invoiceIncrementId in the signature.
            object[] results = this.Invoke("salesOrderInvoiceCancel", new object[] {
                        sessionId,
                        invoiceIncrementId});
            return ((string)(results[0]));
        }
        
        public void salesOrderInvoiceCancelAsync(string sessionId, string invoiceIncrementId) {
            this.salesOrderInvoiceCancelAsync(sessionId, invoiceIncrementId, null);
        }
        
        /// <summary>
        /// The cached delegate ties completion back to OnsalesOrderInvoiceCancelOperationCompleted.
        /// userState is returned untouched in the event args.
        /// </summary>
        public void salesOrderInvoiceCancelAsync(string sessionId, string invoiceIncrementId, object userState) {
            if ((this.salesOrderInvoiceCancelOperationCompleted == null)) {
                this.salesOrderInvoiceCancelOperationCompleted = new System.Threading.SendOrPostCallback(this.OnsalesOrderInvoiceCancelOperationCompleted);
            }
            this.InvokeAsync("salesOrderInvoiceCancel", new object[] {
                        sessionId,
                        invoiceIncrementId}, this.salesOrderInvoiceCancelOperationCompleted, userState);
        }
        
        /// <summary>
        /// Wraps the cancel outcome in salesOrderInvoiceCancelCompletedEventArgs and raises the
        /// event when a handler exists.
        /// </summary>
        private void OnsalesOrderInvoiceCancelOperationCompleted(object arg) {
            if ((this.salesOrderInvoiceCancelCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.salesOrderInvoiceCancelCompleted(this, new salesOrderInvoiceCancelCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// The array return is read from a result element whose entries are named
        /// complexObjectArray. IsNullable=false on the items means entries are plain elements and
        /// are never marked nil. The filters argument is written as a single element; a null
        /// filters reference writes no element at all.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("", RequestElementName="salesOrderCreditmemoListRequestParam", RequestNamespace="urn:Magento", ResponseElementName="salesOrderCreditmemoListResponseParam", ResponseNamespace="urn:Magento", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlArrayAttribute("result", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        [return: System.Xml.Serialization.XmlArrayItemAttribute("complexObjectArray", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, IsNullable=false)]
        public salesOrderCreditmemoEntity[] salesOrderCreditmemoList([System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] string sessionId, [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] filters filters) {
            // Sends the session id and the filters object in signature order. How filtering is
            // applied is decided by the server, not by this client.
            object[] results = this.Invoke("salesOrderCreditmemoList", new object[] {
                        sessionId,
                        filters});
            // The deserialized result is already an array of credit memo entities, and the cast
            // only changes the static type.
            return ((salesOrderCreditmemoEntity[])(results[0]));
        }
        
        public void salesOrderCreditmemoListAsync(string sessionId, filters filters) {
            this.salesOrderCreditmemoListAsync(sessionId, filters, null);
        }
        
        /// <summary>
        /// Same pattern as the other operations: the delegate is cached once per client instance,
        /// then the list call starts without waiting.
        /// </summary>
        public void salesOrderCreditmemoListAsync(string sessionId, filters filters, object userState) {
            if ((this.salesOrderCreditmemoListOperationCompleted == null)) {
                this.salesOrderCreditmemoListOperationCompleted = new System.Threading.SendOrPostCallback(this.OnsalesOrderCreditmemoListOperationCompleted);
            }
            this.InvokeAsync("salesOrderCreditmemoList", new object[] {
                        sessionId,
                        filters}, this.salesOrderCreditmemoListOperationCompleted, userState);
        }
        
        /// <summary>
        /// Hands the list outcome to salesOrderCreditmemoListCompleted. The typed args receive the
        /// raw results array, so the entity array is still element zero there.
        /// </summary>
        private void OnsalesOrderCreditmemoListOperationCompleted(object arg) {
            if ((this.salesOrderCreditmemoListCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.salesOrderCreditmemoListCompleted(this, new salesOrderCreditmemoListCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Returns one entity, not an array, so the result uses a plain element mapping with no
        /// item name.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("", RequestElementName="salesOrderCreditmemoInfoRequestParam", RequestNamespace="urn:Magento", ResponseElementName="salesOrderCreditmemoInfoResponseParam", ResponseNamespace="urn:Magento", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute("result", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public salesOrderCreditmemoEntity salesOrderCreditmemoInfo([System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] string sessionId, [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] string creditmemoIncrementId) {
            // creditmemoIncrementId goes second, matching the declared parameter order that Invoke
            // relies on.
            object[] results = this.Invoke("salesOrderCreditmemoInfo", new object[] {
                        sessionId,
                        creditmemoIncrementId});
            return ((salesOrderCreditmemoEntity)(results[0]));
        }
        
        public void salesOrderCreditmemoInfoAsync(string sessionId, string creditmemoIncrementId) {
            this.salesOrderCreditmemoInfoAsync(sessionId, creditmemoIncrementId, null);
        }
        
        /// <summary>
        /// Asynchronous form of the info call. The delegate field is filled on first use only.
        /// </summary>
        public void salesOrderCreditmemoInfoAsync(string sessionId, string creditmemoIncrementId, object userState) {
            if ((this.salesOrderCreditmemoInfoOperationCompleted == null)) {
                this.salesOrderCreditmemoInfoOperationCompleted = new System.Threading.SendOrPostCallback(this.OnsalesOrderCreditmemoInfoOperationCompleted);
            }
            this.InvokeAsync("salesOrderCreditmemoInfo", new object[] {
                        sessionId,
                        creditmemoIncrementId}, this.salesOrderCreditmemoInfoOperationCompleted, userState);
        }
        
        /// <summary>
        /// Raises salesOrderCreditmemoInfoCompleted with the single-entity outcome, or does nothing
        /// if no one listens.
        /// </summary>
        private void OnsalesOrderCreditmemoInfoOperationCompleted(object arg) {
            if ((this.salesOrderCreditmemoInfoCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.salesOrderCreditmemoInfoCompleted(this, new salesOrderCreditmemoInfoCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// notifyCustomerSpecified and includeCommentSpecified are marked XmlIgnore and follow the
        /// serializer's Specified naming rule. Each one decides whether its matching int element is
        /// written at all. A null comment or refundToStoreCreditAmount writes no element, because
        /// element nullability defaults to off.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("", RequestElementName="salesOrderCreditmemoCreateRequestParam", RequestNamespace="urn:Magento", ResponseElementName="salesOrderCreditmemoCreateResponseParam", ResponseNamespace="urn:Magento", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute("result", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string salesOrderCreditmemoCreate([System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] string sessionId, [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] string orderIncrementId, [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] salesOrderCreditmemoData creditmemoData, [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] string comment, [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] int notifyCustomer, [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] [System.Xml.Serialization.XmlIgnore()] bool notifyCustomerSpecified, [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] int includeComment, [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] [System.Xml.Serialization.XmlIgnore()] bool includeCommentSpecified, [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] string refundToStoreCreditAmount) {
            // All nine values must sit at the same positions as the signature, including the two
            // Specified flags, because the serializer reads those flags from this array. For
            // example, notifyCustomer = 1 with notifyCustomerSpecified = false sends no
            // notifyCustomer element, while true sends notifyCustomer with the value 1.
            object[] results = this.Invoke("salesOrderCreditmemoCreate", new object[] {
                        sessionId,
                        orderIncrementId,
                        creditmemoData,
                        comment,
                        notifyCustomer,
                        notifyCustomerSpecified,
                        includeComment,
                        includeCommentSpecified,
                        refundToStoreCreditAmount});
            // The create call's result is returned as a string, exactly as the server sent it.
            return ((string)(results[0]));
        }
        
        public void salesOrderCreditmemoCreateAsync(string sessionId, string orderIncrementId, salesOrderCreditmemoData creditmemoData, string comment, int notifyCustomer, bool notifyCustomerSpecified, int includeComment, bool includeCommentSpecified, string refundToStoreCreditAmount) {
            this.salesOrderCreditmemoCreateAsync(sessionId, orderIncrementId, creditmemoData, comment, notifyCustomer, notifyCustomerSpecified, includeComment, includeCommentSpecified, refundToStoreCreditAmount, null);
        }
        
        /// <summary>
        /// The asynchronous create takes the same nine inputs plus userState. The Specified flags
        /// have the same effect here as in the blocking call.
        /// </summary>
        public void salesOrderCreditmemoCreateAsync(string sessionId, string orderIncrementId, salesOrderCreditmemoData creditmemoData, string comment, int notifyCustomer, bool notifyCustomerSpecified, int includeComment, bool includeCommentSpecified, string refundToStoreCreditAmount, object userState) {
            if ((this.salesOrderCreditmemoCreateOperationCompleted == null)) {
                this.salesOrderCreditmemoCreateOperationCompleted = new System.Threading.SendOrPostCallback(this.OnsalesOrderCreditmemoCreateOperationCompleted);
            }
            // The argument array must match the blocking method's parameter order, because
            // InvokeAsync serializes it against that method. Reordering here without changing the
            // signature would send values under the wrong element names.
            this.InvokeAsync("salesOrderCreditmemoCreate", new object[] {
                        sessionId,
                        orderIncrementId,
                        creditmemoData,
                        comment,
                        notifyCustomer,
                        notifyCustomerSpecified,
                        includeComment,
                        includeCommentSpecified,
                        refundToStoreCreditAmount}, this.salesOrderCreditmemoCreateOperationCompleted, userState);
        }
        
        /// <summary>
        /// Raises salesOrderCreditmemoCreateCompleted once the create reply, error or cancellation
        /// arrives.
        /// </summary>
        private void OnsalesOrderCreditmemoCreateOperationCompleted(object arg) {
            if ((this.salesOrderCreditmemoCreateCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.salesOrderCreditmemoCreateCompleted(this, new salesOrderCreditmemoCreateCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Same Specified pairing as create, for notifyCustomer and includeComment. The reply is
        /// read as an int from the result element.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("", RequestElementName="salesOrderCreditmemoAddCommentRequestParam", RequestNamespace="urn:Magento", ResponseElementName="salesOrderCreditmemoAddCommentResponseParam", ResponseNamespace="urn:Magento", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute("result", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int salesOrderCreditmemoAddComment([System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] string sessionId, [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] string creditmemoIncrementId, [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] string comment, [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] int notifyCustomer, [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] [System.Xml.Serialization.XmlIgnore()] bool notifyCustomerSpecified, [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] int includeComment, [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] [System.Xml.Serialization.XmlIgnore()] bool includeCommentSpecified) {
            // Seven values in signature order. If a Specified flag is false, the int before it is
            // not sent, whatever its value.
            object[] results = this.Invoke("salesOrderCreditmemoAddComment", new object[] {
                        sessionId,
                        creditmemoIncrementId,
                        comment,
                        notifyCustomer,
                        notifyCustomerSpecified,
                        includeComment,
                        includeCommentSpecified});
            // Unboxes the int that Invoke deserialized from the result element.
            return ((int)(results[0]));
        }
        
        public void salesOrderCreditmemoAddCommentAsync(string sessionId, string creditmemoIncrementId, string comment, int notifyCustomer, bool notifyCustomerSpecified, int includeComment, bool includeCommentSpecified) {
            this.salesOrderCreditmemoAddCommentAsync(sessionId, creditmemoIncrementId, comment, notifyCustomer, notifyCustomerSpecified, includeComment, includeCommentSpecified, null);
        }
        
        /// <summary>
        /// Asynchronous add-comment. The cached delegate routes completion to
        /// OnsalesOrderCreditmemoAddCommentOperationCompleted.
        /// </summary>
        public void salesOrderCreditmemoAddCommentAsync(string sessionId, string creditmemoIncrementId, string comment, int notifyCustomer, bool notifyCustomerSpecified, int includeComment, bool includeCommentSpecified, object userState) {
            if ((this.salesOrderCreditmemoAddCommentOperationCompleted == null)) {
                this.salesOrderCreditmemoAddCommentOperationCompleted = new System.Threading.SendOrPostCallback(this.OnsalesOrderCreditmemoAddCommentOperationCompleted);
            }
            this.InvokeAsync("salesOrderCreditmemoAddComment", new object[] {
                        sessionId,
                        creditmemoIncrementId,
                        comment,
                        notifyCustomer,
                        notifyCustomerSpecified,
                        includeComment,
                        includeCommentSpecified}, this.salesOrderCreditmemoAddCommentOperationCompleted, userState);
        }
        
        /// <summary>
        /// Forwards the add-comment outcome to subscribers; with none attached, it is dropped.
        /// </summary>
        private void OnsalesOrderCreditmemoAddCommentOperationCompleted(object arg) {
            if ((this.salesOrderCreditmemoAddCommentCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.salesOrderCreditmemoAddCommentCompleted(this, new salesOrderCreditmemoAddCommentCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Credit memo cancel takes only the session id and the credit memo increment id, and
        /// returns a string result.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("", RequestElementName="salesOrderCreditmemoCancelRequestParam", RequestNamespace="urn:Magento", ResponseElementName="salesOrderCreditmemoCancelResponseParam", ResponseNamespace="urn:Magento", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute("result", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string salesOrderCreditmemoCancel([System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] string sessionId, [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] string creditmemoIncrementId) {
            // Blocking call; the array order matches the two declared parameters.
            object[] results = this.Invoke("salesOrderCreditmemoCancel", new object[] {
                        sessionId,
                        creditmemoIncrementId});
            return ((string)(results[0]));
        }
        
        public void salesOrderCreditmemoCancelAsync(string sessionId, string creditmemoIncrementId) {
            this.salesOrderCreditmemoCancelAsync(sessionId, creditmemoIncrementId, null);
        }
        
        /// <summary>
        /// Starts the cancel call on the cached callback. Errors arrive in the event args, not as
        /// exceptions from this method.
        /// </summary>
        public void salesOrderCreditmemoCancelAsync(string sessionId, string creditmemoIncrementId, object userState) {
            if ((this.salesOrderCreditmemoCancelOperationCompleted == null)) {
                this.salesOrderCreditmemoCancelOperationCompleted = new System.Threading.SendOrPostCallback(this.OnsalesOrderCreditmemoCancelOperationCompleted);
            }
            this.InvokeAsync("salesOrderCreditmemoCancel", new object[] {
                        sessionId,
                        creditmemoIncrementId}, this.salesOrderCreditmemoCancelOperationCompleted, userState);
        }
        
        /// <summary>
        /// Raises salesOrderCreditmemoCancelCompleted when a handler is attached.
        /// </summary>
        private void OnsalesOrderCreditmemoCancelOperationCompleted(object arg) {
            if ((this.salesOrderCreditmemoCancelCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.salesOrderCreditmemoCancelCompleted(this, new salesOrderCreditmemoCancelCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// productIds is written as a productIds element with one complexObjectArray child per id.
        /// With IsNullable=false, a null entry produces no child, so {"12", null, "15"} sends two
        /// ids. The reply array uses the same item name inside result.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("", RequestElementName="catalogInventoryStockItemListRequestParam", RequestNamespace="urn:Magento", ResponseElementName="catalogInventoryStockItemListResponseParam", ResponseNamespace="urn:Magento", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlArrayAttribute("result", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        [return: System.Xml.Serialization.XmlArrayItemAttribute("complexObjectArray", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, IsNullable=false)]
        public catalogInventoryStockItemEntity[] catalogInventoryStockItemList([System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] string sessionId, [System.Xml.Serialization.XmlArrayAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] [System.Xml.Serialization.XmlArrayItemAttribute("complexObjectArray", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, IsNullable=false)] string[] productIds) {
            // Sends the id array as given; the client does not validate or de-duplicate ids.
            object[] results = this.Invoke("catalogInventoryStockItemList", new object[] {
                        sessionId,
                        productIds});
            return ((catalogInventoryStockItemEntity[])(results[0]));
        }
        
        public void catalogInventoryStockItemListAsync(string sessionId, string[] productIds) {
            this.catalogInventoryStockItemListAsync(sessionId, productIds, null);
        }
        
        /// <summary>
        /// Asynchronous stock list with the same cached-delegate start as the other operations.
        /// </summary>
        public void catalogInventoryStockItemListAsync(string sessionId, string[] productIds, object userState) {
            if ((this.catalogInventoryStockItemListOperationCompleted == null)) {
                this.catalogInventoryStockItemListOperationCompleted = new System.Threading.SendOrPostCallback(this.OncatalogInventoryStockItemListOperationCompleted);
            }
            this.InvokeAsync("catalogInventoryStockItemList", new object[] {
                        sessionId,
                        productIds}, this.catalogInventoryStockItemListOperationCompleted, userState);
        }
        
        /// <summary>
        /// Raises catalogInventoryStockItemListCompleted with the array outcome inside the typed
        /// args.
        /// </summary>
        private void OncatalogInventoryStockItemListOperationCompleted(object arg) {
            if ((this.catalogInventoryStockItemListCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.catalogInventoryStockItemListCompleted(this, new catalogInventoryStockItemListCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Updates one product's stock item: productId and the data entity are written as single
        /// elements. A null data reference is omitted from the request.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("", RequestElementName="catalogInventoryStockItemUpdateRequestParam", RequestNamespace="urn:Magento", ResponseElementName="catalogInventoryStockItemUpdateResponseParam", ResponseNamespace="urn:Magento", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute("result", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int catalogInventoryStockItemUpdate([System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] string sessionId, [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] string productId, [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] catalogInventoryStockItemUpdateEntity data) {
            // Order sessionId, productId, data must match the signature for Invoke to map each
            // value to its element.
            object[] results = this.Invoke("catalogInventoryStockItemUpdate", new object[] {
                        sessionId,
                        productId,
                        data});
            // Unboxes the int result sent by the server.
            return ((int)(results[0]));
        }
        
        public void catalogInventoryStockItemUpdateAsync(string sessionId, string productId, catalogInventoryStockItemUpdateEntity data) {
            this.catalogInventoryStockItemUpdateAsync(sessionId, productId, data, null);
        }
        
        /// <summary>
        /// Asynchronous single update; the delegate is created on first call and then reused.
        /// </summary>
        public void catalogInventoryStockItemUpdateAsync(string sessionId, string productId, catalogInventoryStockItemUpdateEntity data, object userState) {
            if ((this.catalogInventoryStockItemUpdateOperationCompleted == null)) {
                this.catalogInventoryStockItemUpdateOperationCompleted = new System.Threading.SendOrPostCallback(this.OncatalogInventoryStockItemUpdateOperationCompleted);
            }
            this.InvokeAsync("catalogInventoryStockItemUpdate", new object[] {
                        sessionId,
                        productId,
                        data}, this.catalogInventoryStockItemUpdateOperationCompleted, userState);
        }
        
        /// <summary>
        /// Forwards the single-update outcome to catalogInventoryStockItemUpdateCompleted.
        /// </summary>
        private void OncatalogInventoryStockItemUpdateOperationCompleted(object arg) {
            if ((this.catalogInventoryStockItemUpdateCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.catalogInventoryStockItemUpdateCompleted(this, new catalogInventoryStockItemUpdateCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// productIds and productData are sent as two separate arrays with complexObjectArray
        /// items. The client does not compare their lengths. Because null entries are skipped in
        /// each array separately, ids {"1", null, "3"} with three data entries send two ids and
        /// three entries.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("", RequestElementName="catalogInventoryStockItemMultiUpdateRequestParam", RequestNamespace="urn:Magento", ResponseElementName="catalogInventoryStockItemMultiUpdateResponseParam", ResponseNamespace="urn:Magento", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute("result", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public bool catalogInventoryStockItemMultiUpdate([System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] string sessionId, [System.Xml.Serialization.XmlArrayAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] [System.Xml.Serialization.XmlArrayItemAttribute("complexObjectArray", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, IsNullable=false)] string[] productIds, [System.Xml.Serialization.XmlArrayAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] [System.Xml.Serialization.XmlArrayItemAttribute("complexObjectArray", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, IsNullable=false)] catalogInventoryStockItemUpdateEntity[] productData) {
            // Both arrays are sent unchanged after the session id, in signature order.
            object[] results = this.Invoke("catalogInventoryStockItemMultiUpdate", new object[] {
                        sessionId,
                        productIds,
                        productData});
            // The reply is a single boolean in the result element.
            return ((bool)(results[0]));
        }
        
        public void catalogInventoryStockItemMultiUpdateAsync(string sessionId, string[] productIds, catalogInventoryStockItemUpdateEntity[] productData) {
            this.catalogInventoryStockItemMultiUpdateAsync(sessionId, productIds, productData, null);
        }
        
        /// <summary>
        /// Asynchronous multi-update; the outcome reaches callers only through the completed event.
        /// </summary>
        public void catalogInventoryStockItemMultiUpdateAsync(string sessionId, string[] productIds, catalogInventoryStockItemUpdateEntity[] productData, object userState) {
            if ((this.catalogInventoryStockItemMultiUpdateOperationCompleted == null)) {
                this.catalogInventoryStockItemMultiUpdateOperationCompleted = new System.Threading.SendOrPostCallback(this.OncatalogInventoryStockItemMultiUpdateOperationCompleted);
            }
            this.InvokeAsync("catalogInventoryStockItemMultiUpdate", new object[] {
                        sessionId,
                        productIds,
                        productData}, this.catalogInventoryStockItemMultiUpdateOperationCompleted, userState);
        }
        
        /// <summary>
        /// Raises catalogInventoryStockItemMultiUpdateCompleted with the boolean outcome wrapped in
        /// typed args.
        /// </summary>
        private void OncatalogInventoryStockItemMultiUpdateOperationCompleted(object arg) {
            if ((this.catalogInventoryStockItemMultiUpdateCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.catalogInventoryStockItemMultiUpdateCompleted(this, new catalogInventoryStockItemMultiUpdateCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Creates a cart for the given store string and reads an int result. A null store omits
        /// the store element from the request.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("", RequestElementName="shoppingCartCreateRequestParam", RequestNamespace="urn:Magento", ResponseElementName="shoppingCartCreateResponseParam", ResponseNamespace="urn:Magento", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute("result", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int shoppingCartCreate([System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] string sessionId, [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] string store) {
            // sessionId and then store, matching the declared parameter order.
            object[] results = this.Invoke("shoppingCartCreate", new object[] {
                        sessionId,
                        store});
            // Unboxes the int returned by the server. The value is handed to the caller unchanged.
            return ((int)(results[0]));
        }
        
        public void shoppingCartCreateAsync(string sessionId, string store) {
            this.shoppingCartCreateAsync(sessionId, store, null);
        }
        
        /// <summary>
        /// Asynchronous cart creation; the cached delegate points at
        /// OnshoppingCartCreateOperationCompleted.
        /// </summary>
        public void shoppingCartCreateAsync(string sessionId, string store, object userState) {
            if ((this.shoppingCartCreateOperationCompleted == null)) {
                this.shoppingCartCreateOperationCompleted = new System.Threading.SendOrPostCallback(this.OnshoppingCartCreateOperationCompleted);
            }
            this.InvokeAsync("shoppingCartCreate", new object[] {
                        sessionId,
                        store}, this.shoppingCartCreateOperationCompleted, userState);
        }
        
        /// <summary>
        /// Last completion handler in this part of the class. Like the others, it raises its event
        /// only when a subscriber exists and otherwise discards the outcome.
        /// </summary>
        private void OnshoppingCartCreateOperationCompleted(object arg) {
            if ((this.shoppingCartCreateCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // shoppingCartCreateCompletedEventArgs receives the raw results array, so the int
                // is element zero there as well.
                this.shoppingCartCreateCompleted(this, new shoppingCartCreateCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
    }
}
