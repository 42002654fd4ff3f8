/*
 * Client proxy methods that send order-cancel, shipment and invoice requests as SOAP calls over
 * HTTP and turn the replies back into typed objects. Most operations have a blocking method that
 * hands its arguments to Invoke and casts the first result, plus a pair of Async overloads that
 * give the same argument array to InvokeAsync. Async completion runs from a private
 * SendOrPostCallback field, created on first use, into a private handler that wraps the
 * InvokeCompletedEventArgs in an operation-specific args object and raises the matching Completed
 * event. Every call takes a session id string as its first argument and sends it unchanged.
 */
using System.Web.Services;
using System.ComponentModel;
using System.Web.Services.Protocols;
using System.Xml.Serialization;

namespace ixraLio.pl.com.elralin.magento.v2 {
	public partial class MagentoService : System.Web.Services.Protocols.SoapHttpClientProtocol {
		
		/// <summary>
		/// Completion callback for the cancel operation. It stays null until the first
		/// salesOrderCancelAsync call creates it, and that same delegate is then passed to
		/// InvokeAsync on every later call from this proxy instance.
		/// </summary>
		private System.Threading.SendOrPostCallback salesOrderCancelOperationCompleted;

        /// <summary>
        /// Callback slots for the shipment operations work the same way. Each one is filled by its
        /// own Async method and bound to the private On...OperationCompleted handler with the
        /// matching name.
        /// </summary>
        private System.Threading.SendOrPostCallback salesOrderShipmentListOperationCompleted;

        private System.Threading.SendOrPostCallback salesOrderShipmentInfoOperationCompleted;

        private System.Threading.SendOrPostCallback salesOrderShipmentCreateOperationCompleted;

        private System.Threading.SendOrPostCallback salesOrderShipmentAddCommentOperationCompleted;

        private System.Threading.SendOrPostCallback salesOrderShipmentAddTrackOperationCompleted;

        private System.Threading.SendOrPostCallback salesOrderShipmentRemoveTrackOperationCompleted;

        private System.Threading.SendOrPostCallback salesOrderShipmentSendInfoOperationCompleted;

        /// <summary>
        /// Callback for the carrier lookup. Its handler raises
        /// salesOrderShipmentGetCarriersCompleted, whose result is the associativeEntity array.
        /// </summary>
        private System.Threading.SendOrPostCallback salesOrderShipmentGetCarriersOperationCompleted;

        /// <summary>
        /// Invoice operation callbacks, each created lazily by its own Async method just before the
        /// request is queued.
        /// </summary>
        private System.Threading.SendOrPostCallback salesOrderInvoiceListOperationCompleted;

        private System.Threading.SendOrPostCallback salesOrderInvoiceInfoOperationCompleted;

        private System.Threading.SendOrPostCallback salesOrderInvoiceCreateOperationCompleted;

        /// <summary>
        /// Callback slot for adding an invoice comment. salesOrderInvoiceAddCommentAsync fills it
        /// on its first call and then passes it to InvokeAsync.
        /// </summary>
        private System.Threading.SendOrPostCallback salesOrderInvoiceAddCommentOperationCompleted;

        /// <summary>
        /// Starts a cancel request for one order without blocking. It returns as soon as the
        /// request is queued, and the outcome arrives later through the salesOrderCancelCompleted
        /// event. userState travels through unchanged, so a caller running several cancels at once
        /// can match each completion to its request.
        /// </summary>
        public void salesOrderCancelAsync(string sessionId, string orderIncrementId, object userState) {
			// The null check makes the delegate get built once per proxy instance rather than on
			// every call. Later calls reuse the cached instance.
			if ((this.salesOrderCancelOperationCompleted == null)) {
				this.salesOrderCancelOperationCompleted = new System.Threading.SendOrPostCallback(this.OnsalesOrderCancelOperationCompleted);
			}
			// InvokeAsync looks up the SOAP method by this name string, so the string must match a
			// method of this class that carries SoapDocumentMethodAttribute. The array must also
			// follow that method's parameter order: session id first, then the order increment id.
			this.InvokeAsync("salesOrderCancel", new object[] {
						sessionId,
						orderIncrementId}, this.salesOrderCancelOperationCompleted, userState);
		}
		
		/// <summary>
		/// Runs when the async cancel finishes, on the context the base class chose for
		/// completions. arg is the InvokeCompletedEventArgs built by InvokeAsync. If nobody has
		/// subscribed to salesOrderCancelCompleted, the result, any error and the cancelled flag
		/// are dropped without notice.
		/// </summary>
		private void OnsalesOrderCancelOperationCompleted(object arg) {
			if ((this.salesOrderCancelCompleted != null)) {
				// The cast holds because InvokeAsync always hands its completion callback an
				// InvokeCompletedEventArgs.
				System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Results, Error, Cancelled and UserState are copied into the typed args. A server
                // fault or transport failure therefore arrives in Error rather than being thrown,
                // so subscribers should check Error before reading the result.
                this.salesOrderCancelCompleted(this, new salesOrderCancelCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
			}
		}

        /// <summary>
        /// The SOAPAction is empty. With Wrapped style the parameters are sent as child elements of
        /// the salesOrderShipmentListRequestParam element in the given namespace, and Literal use
        /// means no SOAP encoding type attributes are added.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("", RequestElementName="salesOrderShipmentListRequestParam", RequestNamespace="urn:Magento", ResponseElementName="salesOrderShipmentListResponseParam", ResponseNamespace="urn:Magento", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlArrayAttribute("result", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        [return: System.Xml.Serialization.XmlArrayItemAttribute("complexObjectArray", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, IsNullable=false)]
        public salesOrderShipmentEntity[] salesOrderShipmentList([System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] string sessionId, [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] filters filters) {
            // Invoke serializes the array positionally against this method's own parameters, so
            // the order sessionId, filters must match the signature.
            object[] results = this.Invoke("salesOrderShipmentList", new object[] {
                        sessionId,
                        filters});
            // Invoke returns one slot per return value and out parameter. This method has no out
            // parameters, so slot 0 is the deserialized result array.
            return ((salesOrderShipmentEntity[])(results[0]));
        }

        /// <summary>
        /// Convenience overload that forwards null as the user state. Completions started this way
        /// carry no UserState to tell them apart.
        /// </summary>
        public void salesOrderShipmentListAsync(string sessionId, filters filters) {
            this.salesOrderShipmentListAsync(sessionId, filters, null);
        }

        /// <summary>
        /// Queues the shipment list request and returns at once. The array reaches subscribers
        /// through salesOrderShipmentListCompleted.
        /// </summary>
        public void salesOrderShipmentListAsync(string sessionId, filters filters, object userState) {
            // Lazily binds the list callback once, then reuses it for every later list request on
            // this instance.
            if ((this.salesOrderShipmentListOperationCompleted == null)) {
                this.salesOrderShipmentListOperationCompleted = new System.Threading.SendOrPostCallback(this.OnsalesOrderShipmentListOperationCompleted);
            }
            // The operation name and argument order must match the blocking salesOrderShipmentList
            // method above, which InvokeAsync finds by name.
            this.InvokeAsync("salesOrderShipmentList", new object[] {
                        sessionId,
                        filters}, this.salesOrderShipmentListOperationCompleted, userState);
        }

        /// <summary>
        /// Called after the list request completes. It raises salesOrderShipmentListCompleted only
        /// when at least one handler is attached.
        /// </summary>
        private void OnsalesOrderShipmentListOperationCompleted(object arg) {
            if ((this.salesOrderShipmentListCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // The typed args wrap the raw Results array, so subscribers read the shipment list
                // from it instead of indexing results themselves.
                this.salesOrderShipmentListCompleted(this, new salesOrderShipmentListCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        /// <summary>
        /// Same wrapped literal binding as the list call. Here the reply holds a single result
        /// element rather than an array.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("", RequestElementName="salesOrderShipmentInfoRequestParam", RequestNamespace="urn:Magento", ResponseElementName="salesOrderShipmentInfoResponseParam", ResponseNamespace="urn:Magento", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute("result", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public salesOrderShipmentEntity salesOrderShipmentInfo([System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] string sessionId, [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] string shipmentIncrementId) {
            object[] results = this.Invoke("salesOrderShipmentInfo", new object[] {
                        sessionId,
                        shipmentIncrementId});
            // Slot 0 is cast to a single salesOrderShipmentEntity. The cast throws
            // InvalidCastException if the deserialized value is of another type.
            return ((salesOrderShipmentEntity)(results[0]));
        }

        /// <summary>
        /// Forwards to the three-argument overload with a null user state.
        /// </summary>
        public void salesOrderShipmentInfoAsync(string sessionId, string shipmentIncrementId) {
            this.salesOrderShipmentInfoAsync(sessionId, shipmentIncrementId, null);
        }

        /// <summary>
        /// Non-blocking form of the shipment info lookup. The entity arrives via
        /// salesOrderShipmentInfoCompleted.
        /// </summary>
        public void salesOrderShipmentInfoAsync(string sessionId, string shipmentIncrementId, object userState) {
            if ((this.salesOrderShipmentInfoOperationCompleted == null)) {
                this.salesOrderShipmentInfoOperationCompleted = new System.Threading.SendOrPostCallback(this.OnsalesOrderShipmentInfoOperationCompleted);
            }
            // The name string ties this request to the salesOrderShipmentInfo method's SOAP
            // attributes, which decide the element names on the wire.
            this.InvokeAsync("salesOrderShipmentInfo", new object[] {
                        sessionId,
                        shipmentIncrementId}, this.salesOrderShipmentInfoOperationCompleted, userState);
        }

        /// <summary>
        /// Completion handler for the info lookup. It turns the base-class args into
        /// salesOrderShipmentInfoCompletedEventArgs.
        /// </summary>
        private void OnsalesOrderShipmentInfoOperationCompleted(object arg) {
            if ((this.salesOrderShipmentInfoCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.salesOrderShipmentInfoCompleted(this, new salesOrderShipmentInfoCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        /// <summary>
        /// The request parameters are wrapped in salesOrderShipmentCreateRequestParam, and the
        /// reply carries one string under result.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("", RequestElementName="salesOrderShipmentCreateRequestParam", RequestNamespace="urn:Magento", ResponseElementName="salesOrderShipmentCreateResponseParam", ResponseNamespace="urn:Magento", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute("result", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string salesOrderShipmentCreate([System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] string sessionId, [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] string orderIncrementId, [System.Xml.Serialization.XmlArrayAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] [System.Xml.Serialization.XmlArrayItemAttribute("complexObjectArray", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, IsNullable=false)] orderItemIdQty[] itemsQty, [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] string comment, [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] int email, [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] int includeComment) {
            // All six values go out in declaration order. Swapping email and includeComment would
            // still compile because both are ints, but would send each flag in the other's
            // element.
            object[] results = this.Invoke("salesOrderShipmentCreate", new object[] {
                        sessionId,
                        orderIncrementId,
                        itemsQty,
                        comment,
                        email,
                        includeComment});
            // The reply is read as a string from slot 0.
            return ((string)(results[0]));
        }

        /// <summary>
        /// Overload without user state. It passes null through to the full version below.
        /// </summary>
        public void salesOrderShipmentCreateAsync(string sessionId, string orderIncrementId, orderItemIdQty[] itemsQty, string comment, int email, int includeComment) {
            this.salesOrderShipmentCreateAsync(sessionId, orderIncrementId, itemsQty, comment, email, includeComment, null);
        }

        /// <summary>
        /// Queues the shipment creation and returns immediately. Success or failure is reported
        /// only through salesOrderShipmentCreateCompleted, so without a subscriber the caller never
        /// sees the outcome.
        /// </summary>
        public void salesOrderShipmentCreateAsync(string sessionId, string orderIncrementId, orderItemIdQty[] itemsQty, string comment, int email, int includeComment, object userState) {
            if ((this.salesOrderShipmentCreateOperationCompleted == null)) {
                this.salesOrderShipmentCreateOperationCompleted = new System.Threading.SendOrPostCallback(this.OnsalesOrderShipmentCreateOperationCompleted);
            }
            // The same six values in the same order as the blocking call, followed by the cached
            // callback and the caller's state.
            this.InvokeAsync("salesOrderShipmentCreate", new object[] {
                        sessionId,
                        orderIncrementId,
                        itemsQty,
                        comment,
                        email,
                        includeComment}, this.salesOrderShipmentCreateOperationCompleted, userState);
        }

        /// <summary>
        /// Raises salesOrderShipmentCreateCompleted with the returned string inside the typed args,
        /// when a subscriber exists.
        /// </summary>
        private void OnsalesOrderShipmentCreateOperationCompleted(object arg) {
            if ((this.salesOrderShipmentCreateCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.salesOrderShipmentCreateCompleted(this, new salesOrderShipmentCreateCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        /// <summary>
        /// Wrapped request element salesOrderShipmentAddCommentRequestParam; the reply is one int
        /// under result.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("", RequestElementName="salesOrderShipmentAddCommentRequestParam", RequestNamespace="urn:Magento", ResponseElementName="salesOrderShipmentAddCommentResponseParam", ResponseNamespace="urn:Magento", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute("result", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int salesOrderShipmentAddComment([System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] string sessionId, [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] string shipmentIncrementId, [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] string comment, [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] string email, [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] string includeInEmail) {
            // Parameter order shipment id, comment, email, includeInEmail matches the signature
            // that Invoke reflects over.
            object[] results = this.Invoke("salesOrderShipmentAddComment", new object[] {
                        sessionId,
                        shipmentIncrementId,
                        comment,
                        email,
                        includeInEmail});
            // Unboxes slot 0 to int.
            return ((int)(results[0]));
        }

        /// <summary>
        /// Null-state overload of the comment call.
        /// </summary>
        public void salesOrderShipmentAddCommentAsync(string sessionId, string shipmentIncrementId, string comment, string email, string includeInEmail) {
            this.salesOrderShipmentAddCommentAsync(sessionId, shipmentIncrementId, comment, email, includeInEmail, null);
        }

        /// <summary>
        /// Async comment submission. The int result reaches salesOrderShipmentAddCommentCompleted
        /// subscribers.
        /// </summary>
        public void salesOrderShipmentAddCommentAsync(string sessionId, string shipmentIncrementId, string comment, string email, string includeInEmail, object userState) {
            if ((this.salesOrderShipmentAddCommentOperationCompleted == null)) {
                this.salesOrderShipmentAddCommentOperationCompleted = new System.Threading.SendOrPostCallback(this.OnsalesOrderShipmentAddCommentOperationCompleted);
            }
            // The callback field is guaranteed non-null here because of the check just above.
            this.InvokeAsync("salesOrderShipmentAddComment", new object[] {
                        sessionId,
                        shipmentIncrementId,
                        comment,
                        email,
                        includeInEmail}, this.salesOrderShipmentAddCommentOperationCompleted, userState);
        }

        /// <summary>
        /// Wraps the completion in salesOrderShipmentAddCommentCompletedEventArgs for subscribers.
        /// </summary>
        private void OnsalesOrderShipmentAddCommentOperationCompleted(object arg) {
            if ((this.salesOrderShipmentAddCommentCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.salesOrderShipmentAddCommentCompleted(this, new salesOrderShipmentAddCommentCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        /// <summary>
        /// Request wrapper salesOrderShipmentAddTrackRequestParam, with an int result.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("", RequestElementName="salesOrderShipmentAddTrackRequestParam", RequestNamespace="urn:Magento", ResponseElementName="salesOrderShipmentAddTrackResponseParam", ResponseNamespace="urn:Magento", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute("result", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int salesOrderShipmentAddTrack([System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] string sessionId, [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] string shipmentIncrementId, [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] string carrier, [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] string title, [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] string trackNumber) {
            // Five arguments in signature order. carrier comes before title, and both are strings,
            // so a swap would not be caught by the compiler.
            object[] results = this.Invoke("salesOrderShipmentAddTrack", new object[] {
                        sessionId,
                        shipmentIncrementId,
                        carrier,
                        title,
                        trackNumber});
            return ((int)(results[0]));
        }

        /// <summary>
        /// Forwards with null user state.
        /// </summary>
        public void salesOrderShipmentAddTrackAsync(string sessionId, string shipmentIncrementId, string carrier, string title, string trackNumber) {
            this.salesOrderShipmentAddTrackAsync(sessionId, shipmentIncrementId, carrier, title, trackNumber, null);
        }

        /// <summary>
        /// Queues the add-track request. The reply comes back through
        /// salesOrderShipmentAddTrackCompleted.
        /// </summary>
        public void salesOrderShipmentAddTrackAsync(string sessionId, string shipmentIncrementId, string carrier, string title, string trackNumber, object userState) {
            if ((this.salesOrderShipmentAddTrackOperationCompleted == null)) {
                this.salesOrderShipmentAddTrackOperationCompleted = new System.Threading.SendOrPostCallback(this.OnsalesOrderShipmentAddTrackOperationCompleted);
            }
            // The operation name must match salesOrderShipmentAddTrack exactly, including case,
            // for the lookup to succeed.
            this.InvokeAsync("salesOrderShipmentAddTrack", new object[] {
                        sessionId,
                        shipmentIncrementId,
                        carrier,
                        title,
                        trackNumber}, this.salesOrderShipmentAddTrackOperationCompleted, userState);
        }

        /// <summary>
        /// Raised only when there is a listener; otherwise the add-track outcome, including any
        /// error, is discarded.
        /// </summary>
        private void OnsalesOrderShipmentAddTrackOperationCompleted(object arg) {
            if ((this.salesOrderShipmentAddTrackCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.salesOrderShipmentAddTrackCompleted(this, new salesOrderShipmentAddTrackCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        /// <summary>
        /// Request wrapper salesOrderShipmentRemoveTrackRequestParam, with an int result.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("", RequestElementName="salesOrderShipmentRemoveTrackRequestParam", RequestNamespace="urn:Magento", ResponseElementName="salesOrderShipmentRemoveTrackResponseParam", ResponseNamespace="urn:Magento", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute("result", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int salesOrderShipmentRemoveTrack([System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] string sessionId, [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] string shipmentIncrementId, [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] string trackId) {
            // Three arguments in the order of the signature.
            object[] results = this.Invoke("salesOrderShipmentRemoveTrack", new object[] {
                        sessionId,
                        shipmentIncrementId,
                        trackId});
            // The int reply is returned unchanged.
            return ((int)(results[0]));
        }

        /// <summary>
        /// Null-state overload for track removal.
        /// </summary>
        public void salesOrderShipmentRemoveTrackAsync(string sessionId, string shipmentIncrementId, string trackId) {
            this.salesOrderShipmentRemoveTrackAsync(sessionId, shipmentIncrementId, trackId, null);
        }

        /// <summary>
        /// Async form of track removal. The result goes to salesOrderShipmentRemoveTrackCompleted.
        /// </summary>
        public void salesOrderShipmentRemoveTrackAsync(string sessionId, string shipmentIncrementId, string trackId, object userState) {
            if ((this.salesOrderShipmentRemoveTrackOperationCompleted == null)) {
                this.salesOrderShipmentRemoveTrackOperationCompleted = new System.Threading.SendOrPostCallback(this.OnsalesOrderShipmentRemoveTrackOperationCompleted);
            }
            // Uses the same operation name as the blocking method, so both forms share one SOAP
            // binding.
            this.InvokeAsync("salesOrderShipmentRemoveTrack", new object[] {
                        sessionId,
                        shipmentIncrementId,
                        trackId}, this.salesOrderShipmentRemoveTrackOperationCompleted, userState);
        }

        /// <summary>
        /// Completion handler that raises salesOrderShipmentRemoveTrackCompleted if anyone listens.
        /// </summary>
        private void OnsalesOrderShipmentRemoveTrackOperationCompleted(object arg) {
            if ((this.salesOrderShipmentRemoveTrackCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.salesOrderShipmentRemoveTrackCompleted(this, new salesOrderShipmentRemoveTrackCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        /// <summary>
        /// Request wrapper salesOrderShipmentSendInfoRequestParam, with an int result.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("", RequestElementName="salesOrderShipmentSendInfoRequestParam", RequestNamespace="urn:Magento", ResponseElementName="salesOrderShipmentSendInfoResponseParam", ResponseNamespace="urn:Magento", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute("result", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int salesOrderShipmentSendInfo([System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] string sessionId, [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] string shipmentIncrementId, [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] string comment) {
            // sessionId, shipmentIncrementId, comment, in signature order.
            object[] results = this.Invoke("salesOrderShipmentSendInfo", new object[] {
                        sessionId,
                        shipmentIncrementId,
                        comment});
            return ((int)(results[0]));
        }

        /// <summary>
        /// Forwards with null user state.
        /// </summary>
        public void salesOrderShipmentSendInfoAsync(string sessionId, string shipmentIncrementId, string comment) {
            this.salesOrderShipmentSendInfoAsync(sessionId, shipmentIncrementId, comment, null);
        }

        /// <summary>
        /// Queues the send-info request. Completion is reported via
        /// salesOrderShipmentSendInfoCompleted.
        /// </summary>
        public void salesOrderShipmentSendInfoAsync(string sessionId, string shipmentIncrementId, string comment, object userState) {
            if ((this.salesOrderShipmentSendInfoOperationCompleted == null)) {
                this.salesOrderShipmentSendInfoOperationCompleted = new System.Threading.SendOrPostCallback(this.OnsalesOrderShipmentSendInfoOperationCompleted);
            }
            // The cached callback is passed so the base class can post completion back through
            // OnsalesOrderShipmentSendInfoOperationCompleted.
            this.InvokeAsync("salesOrderShipmentSendInfo", new object[] {
                        sessionId,
                        shipmentIncrementId,
                        comment}, this.salesOrderShipmentSendInfoOperationCompleted, userState);
        }

        /// <summary>
        /// Wraps the result in salesOrderShipmentSendInfoCompletedEventArgs for subscribers.
        /// </summary>
        private void OnsalesOrderShipmentSendInfoOperationCompleted(object arg) {
            if ((this.salesOrderShipmentSendInfoCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.salesOrderShipmentSendInfoCompleted(this, new salesOrderShipmentSendInfoCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        /// <summary>
        /// The reply is a result array whose items are each written as a complexObjectArray
        /// element.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("", RequestElementName="salesOrderShipmentGetCarriersRequestParam", RequestNamespace="urn:Magento", ResponseElementName="salesOrderShipmentGetCarriersResponseParam", ResponseNamespace="urn:Magento", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlArrayAttribute("result", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        [return: System.Xml.Serialization.XmlArrayItemAttribute("complexObjectArray", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, IsNullable=false)]
        public associativeEntity[] salesOrderShipmentGetCarriers([System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] string sessionId, [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] string orderIncrementId) {
            // The order increment id is the only argument besides the session.
            object[] results = this.Invoke("salesOrderShipmentGetCarriers", new object[] {
                        sessionId,
                        orderIncrementId});
            // Slot 0 is cast to the associativeEntity array.
            return ((associativeEntity[])(results[0]));
        }

        /// <summary>
        /// Null-state overload of the carrier lookup.
        /// </summary>
        public void salesOrderShipmentGetCarriersAsync(string sessionId, string orderIncrementId) {
            this.salesOrderShipmentGetCarriersAsync(sessionId, orderIncrementId, null);
        }

        /// <summary>
        /// Non-blocking carrier lookup. The array arrives through
        /// salesOrderShipmentGetCarriersCompleted.
        /// </summary>
        public void salesOrderShipmentGetCarriersAsync(string sessionId, string orderIncrementId, object userState) {
            if ((this.salesOrderShipmentGetCarriersOperationCompleted == null)) {
                this.salesOrderShipmentGetCarriersOperationCompleted = new System.Threading.SendOrPostCallback(this.OnsalesOrderShipmentGetCarriersOperationCompleted);
            }
            // The name string must stay in sync with the blocking method's name for InvokeAsync to
            // find its SOAP attributes.
            this.InvokeAsync("salesOrderShipmentGetCarriers", new object[] {
                        sessionId,
                        orderIncrementId}, this.salesOrderShipmentGetCarriersOperationCompleted, userState);
        }

        /// <summary>
        /// Raises salesOrderShipmentGetCarriersCompleted with the carrier array wrapped in typed
        /// args.
        /// </summary>
        private void OnsalesOrderShipmentGetCarriersOperationCompleted(object arg) {
            if ((this.salesOrderShipmentGetCarriersCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.salesOrderShipmentGetCarriersCompleted(this, new salesOrderShipmentGetCarriersCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        /// <summary>
        /// Invoice listing uses the same array reply shape as the shipment list: a result element
        /// with complexObjectArray items.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("", RequestElementName="salesOrderInvoiceListRequestParam", RequestNamespace="urn:Magento", ResponseElementName="salesOrderInvoiceListResponseParam", ResponseNamespace="urn:Magento", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlArrayAttribute("result", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        [return: System.Xml.Serialization.XmlArrayItemAttribute("complexObjectArray", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, IsNullable=false)]
        public salesOrderInvoiceEntity[] salesOrderInvoiceList([System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] string sessionId, [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] filters filters) {
            // Arguments sessionId, filters, matching the signature.
            object[] results = this.Invoke("salesOrderInvoiceList", new object[] {
                        sessionId,
                        filters});
            // Slot 0 is cast to the invoice entity array.
            return ((salesOrderInvoiceEntity[])(results[0]));
        }

        /// <summary>
        /// Null-state overload for the invoice list.
        /// </summary>
        public void salesOrderInvoiceListAsync(string sessionId, filters filters) {
            this.salesOrderInvoiceListAsync(sessionId, filters, null);
        }

        /// <summary>
        /// Queues the invoice list request. Results arrive via salesOrderInvoiceListCompleted.
        /// </summary>
        public void salesOrderInvoiceListAsync(string sessionId, filters filters, object userState) {
            if ((this.salesOrderInvoiceListOperationCompleted == null)) {
                this.salesOrderInvoiceListOperationCompleted = new System.Threading.SendOrPostCallback(this.OnsalesOrderInvoiceListOperationCompleted);
            }
            // Shares its operation name with the blocking list method.
            this.InvokeAsync("salesOrderInvoiceList", new object[] {
                        sessionId,
                        filters}, this.salesOrderInvoiceListOperationCompleted, userState);
        }

        /// <summary>
        /// Forwards the list completion to subscribers of salesOrderInvoiceListCompleted, if any.
        /// </summary>
        private void OnsalesOrderInvoiceListOperationCompleted(object arg) {
            if ((this.salesOrderInvoiceListCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.salesOrderInvoiceListCompleted(this, new salesOrderInvoiceListCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        /// <summary>
        /// A single invoice entity is returned under result.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("", RequestElementName="salesOrderInvoiceInfoRequestParam", RequestNamespace="urn:Magento", ResponseElementName="salesOrderInvoiceInfoResponseParam", ResponseNamespace="urn:Magento", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute("result", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public salesOrderInvoiceEntity salesOrderInvoiceInfo([System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] string sessionId, [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] string invoiceIncrementId) {
            // sessionId, invoiceIncrementId, in signature order.
            object[] results = this.Invoke("salesOrderInvoiceInfo", new object[] {
                        sessionId,
                        invoiceIncrementId});
            // Casts slot 0 to salesOrderInvoiceEntity.
            return ((salesOrderInvoiceEntity)(results[0]));
        }

        /// <summary>
        /// Forwards with null user state.
        /// </summary>
        public void salesOrderInvoiceInfoAsync(string sessionId, string invoiceIncrementId) {
            this.salesOrderInvoiceInfoAsync(sessionId, invoiceIncrementId, null);
        }

        /// <summary>
        /// Async invoice lookup. The entity arrives via salesOrderInvoiceInfoCompleted.
        /// </summary>
        public void salesOrderInvoiceInfoAsync(string sessionId, string invoiceIncrementId, object userState) {
            if ((this.salesOrderInvoiceInfoOperationCompleted == null)) {
                this.salesOrderInvoiceInfoOperationCompleted = new System.Threading.SendOrPostCallback(this.OnsalesOrderInvoiceInfoOperationCompleted);
            }
            // The operation name and argument layout mirror the blocking info call.
            this.InvokeAsync("salesOrderInvoiceInfo", new object[] {
                        sessionId,
                        invoiceIncrementId}, this.salesOrderInvoiceInfoOperationCompleted, userState);
        }

        /// <summary>
        /// Raises salesOrderInvoiceInfoCompleted with the typed args when a handler is attached.
        /// </summary>
        private void OnsalesOrderInvoiceInfoOperationCompleted(object arg) {
            if ((this.salesOrderInvoiceInfoCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.salesOrderInvoiceInfoCompleted(this, new salesOrderInvoiceInfoCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        /// <summary>
        /// Request wrapper salesOrderInvoiceCreateRequestParam, with a string result.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("", RequestElementName="salesOrderInvoiceCreateRequestParam", RequestNamespace="urn:Magento", ResponseElementName="salesOrderInvoiceCreateResponseParam", ResponseNamespace="urn:Magento", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute("result", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string salesOrderInvoiceCreate([System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] string sessionId, [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] string invoiceIncrementId, [System.Xml.Serialization.XmlArrayAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] [System.Xml.Serialization.XmlArrayItemAttribute("complexObjectArray", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, IsNullable=false)] orderItemIdQty[] itemsQty, [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] string comment, [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] string email, [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] string includeComment) {
            // Six arguments in signature order. They go out under the parameter names shown, so
            // the first id element on the wire is invoiceIncrementId.
            object[] results = this.Invoke("salesOrderInvoiceCreate", new object[] {
                        sessionId,
                        invoiceIncrementId,
                        itemsQty,
                        comment,
                        email,
                        includeComment});
            // The string reply from slot 0 is returned.
            return ((string)(results[0]));
        }

        /// <summary>
        /// Forwards with null user state.
        /// </summary>
        public void salesOrderInvoiceCreateAsync(string sessionId, string invoiceIncrementId, orderItemIdQty[] itemsQty, string comment, string email, string includeComment) {
            this.salesOrderInvoiceCreateAsync(sessionId, invoiceIncrementId, itemsQty, comment, email, includeComment, null);
        }

        /// <summary>
        /// Queues invoice creation. The outcome, including any error, is reported only through
        /// salesOrderInvoiceCreateCompleted.
        /// </summary>
        public void salesOrderInvoiceCreateAsync(string sessionId, string invoiceIncrementId, orderItemIdQty[] itemsQty, string comment, string email, string includeComment, object userState) {
            if ((this.salesOrderInvoiceCreateOperationCompleted == null)) {
                this.salesOrderInvoiceCreateOperationCompleted = new System.Threading.SendOrPostCallback(this.OnsalesOrderInvoiceCreateOperationCompleted);
            }
            // The same six values as the blocking call, plus the cached callback and caller state.
            this.InvokeAsync("salesOrderInvoiceCreate", new object[] {
                        sessionId,
                        invoiceIncrementId,
                        itemsQty,
                        comment,
                        email,
                        includeComment}, this.salesOrderInvoiceCreateOperationCompleted, userState);
        }

        /// <summary>
        /// Raises salesOrderInvoiceCreateCompleted with the returned string inside the typed args.
        /// </summary>
        private void OnsalesOrderInvoiceCreateOperationCompleted(object arg) {
            if ((this.salesOrderInvoiceCreateCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.salesOrderInvoiceCreateCompleted(this, new salesOrderInvoiceCreateCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        /// <summary>
        /// Request wrapper salesOrderInvoiceAddCommentRequestParam. Unlike the shipment comment
        /// call, the result here is a string.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("", RequestElementName="salesOrderInvoiceAddCommentRequestParam", RequestNamespace="urn:Magento", ResponseElementName="salesOrderInvoiceAddCommentResponseParam", ResponseNamespace="urn:Magento", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute("result", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string salesOrderInvoiceAddComment([System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] string sessionId, [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] string invoiceIncrementId, [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] string comment, [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] string email, [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] string includeComment) {
            // Argument order invoiceIncrementId, comment, email, includeComment matches the
            // signature.
            object[] results = this.Invoke("salesOrderInvoiceAddComment", new object[] {
                        sessionId,
                        invoiceIncrementId,
                        comment,
                        email,
                        includeComment});
            // Casts slot 0 to string.
            return ((string)(results[0]));
        }

        /// <summary>
        /// Null-state overload of the invoice comment call.
        /// </summary>
        public void salesOrderInvoiceAddCommentAsync(string sessionId, string invoiceIncrementId, string comment, string email, string includeComment) {
            this.salesOrderInvoiceAddCommentAsync(sessionId, invoiceIncrementId, comment, email, includeComment, null);
        }

        /// <summary>
        /// Queues the invoice comment request, creating the callback on first use before
        /// InvokeAsync is called.
        /// </summary>
        public void salesOrderInvoiceAddCommentAsync(string sessionId, string invoiceIncrementId, string comment, string email, string includeComment, object userState) {
            if ((this.salesOrderInvoiceAddCommentOperationCompleted == null)) {
                this.salesOrderInvoiceAddCommentOperationCompleted = new System.Threading.SendOrPostCallback(this.OnsalesOrderInvoiceAddCommentOperationCompleted);
            }
            // The operation name matches the blocking salesOrderInvoiceAddComment method, whose
            // attributes decide how the five values are wrapped.
            this.InvokeAsync("salesOrderInvoiceAddComment", new object[] {
                        sessionId,
                        invoiceIncrementId,
                        comment,
                        email,
                        includeComment}, this.salesOrderInvoiceAddCommentOperationCompleted, userState);
        }
    }
}
