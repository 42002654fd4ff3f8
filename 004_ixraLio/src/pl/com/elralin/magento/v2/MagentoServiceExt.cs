/*
 * Extends the partial MagentoService SOAP client with calls that manage product custom option
 * values, attribute sets, attribute set groups and attribute options. Each request is sent
 * document-literal and wrapped, in the urn:Magento namespace. Operations follow one pattern. A
 * blocking method packs its arguments into an object array for Invoke and casts element 0 of the
 * reply. A short async overload forwards with a null user state. The full async overload builds a
 * SendOrPostCallback once and hands the same array to InvokeAsync. A private handler then wraps
 * the completion data in a typed event args object and raises the matching Completed event. The
 * operation name string links each async call to the SOAP attributes on its blocking method, so
 * the two must keep the same name and parameter order.
 */
namespace ixraLio.pl.com.elralin.magento.v2
{
    public partial class MagentoService
	{
		/// <remarks/>
		[System.Web.Services.Protocols.SoapDocumentMethodAttribute("", RequestElementName = "catalogProductCustomOptionValueAddRequestParam", RequestNamespace = "urn:Magento", ResponseElementName = "catalogProductCustomOptionValueAddResponseParam", ResponseNamespace = "urn:Magento", Use = System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle = System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute("result", Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int catalogProductCustomOptionValueAdd([System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)] string sessionId, [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)] string optionId, [System.Xml.Serialization.XmlArrayAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)] [System.Xml.Serialization.XmlArrayItemAttribute("complexObjectArray", Form = System.Xml.Schema.XmlSchemaForm.Unqualified, IsNullable = false)] catalogProductCustomOptionValueAddEntity[] data, [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)] string store) {
			// Invoke writes these four values as unqualified child elements of
			// catalogProductCustomOptionValueAddRequestParam, in array order. That order must
			// match this method's parameter order. Each entity in data becomes a
			// complexObjectArray element inside the data element. Invoke returns the unwrapped
			// reply parts, and element 0 is the result element. The cast unboxes to int, so the
			// reply part must be a boxed int; any other type throws InvalidCastException here.
			return ((int)(this.Invoke("catalogProductCustomOptionValueAdd", new object[]{
						sessionId,
						optionId,
						data,
						store})[0]));
		}
        /// <remarks/>
        public void catalogProductCustomOptionValueAddAsync(string sessionId, string optionId, catalogProductCustomOptionValueAddEntity[] data, string store)
        {
			// Forwards with a null userState. The UserState seen in the Completed event is then
			// null, so handlers cannot tell overlapping Add calls apart by token.
			this.catalogProductCustomOptionValueAddAsync(sessionId, optionId, data, store, null);
		}

		/// <remarks/>
		public void catalogProductCustomOptionValueAddAsync(string sessionId, string optionId, catalogProductCustomOptionValueAddEntity[] data, string store, object userState) {
			// The callback delegate is built on first use and kept in a field. Every later Add
			// call reuses that one delegate instead of allocating a new one.
			if ((this.catalogProductCustomOptionValueAddOperationCompleted == null)) {
				// The delegate wraps the private handler below, and it is through this delegate
				// that InvokeAsync reports completion.
				this.catalogProductCustomOptionValueAddOperationCompleted = new System.Threading.SendOrPostCallback(this.OncatalogProductCustomOptionValueAddOperationCompleted);
			}
			// InvokeAsync returns at once. It finds the SOAP metadata by this name string, so the
			// string must equal the blocking method's name, and the array must keep that method's
			// parameter order. The cached callback and userState travel with the call so the reply
			// comes back through the Add handler.
			this.InvokeAsync("catalogProductCustomOptionValueAdd", new object[]{
						sessionId,
						optionId,
						data,
						store}, this.catalogProductCustomOptionValueAddOperationCompleted, userState);
		}

		/// <summary>
		/// InvokeAsync posts the completion through the SendOrPostCallback, so this handler runs on
		/// the synchronization context captured when the call started, for example the UI thread in
		/// a forms application.
		/// </summary>
		private void OncatalogProductCustomOptionValueAddOperationCompleted(object arg) {
			// If nothing subscribes to the Completed event, the reply and any error are dropped
			// without notice. Subscribe before starting the call.
			if ((this.catalogProductCustomOptionValueAddCompleted != null)) {
				// The cast expects the completion object that InvokeAsync supplies. Any other
				// argument type would throw here.
				System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
				// Passes the whole Results array, plus Error, Cancelled and UserState, to the
				// typed args constructor. A handler should check Error and Cancelled before it
				// reads the result.
				this.catalogProductCustomOptionValueAddCompleted(this, new catalogProductCustomOptionValueAddCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
			}
		}

		/// <remarks/>
		[System.Web.Services.Protocols.SoapDocumentMethodAttribute("", RequestElementName = "catalogProductCustomOptionValueInfoRequestParam", RequestNamespace = "urn:Magento", ResponseElementName = "catalogProductCustomOptionValueInfoResponseParam", ResponseNamespace = "urn:Magento", Use = System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle = System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
		[return: System.Xml.Serialization.XmlElementAttribute("result", Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
		public catalogProductCustomOptionValueInfoEntity catalogProductCustomOptionValueInfo([System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)] string sessionId, [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)] string valueId, [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)] string store) {
			// Here the cast is a reference cast rather than an unboxing. A null reply part
			// therefore yields null instead of throwing, and callers must null-check the returned
			// entity.
			return ((catalogProductCustomOptionValueInfoEntity)(this.Invoke("catalogProductCustomOptionValueInfo", new object[]{
						sessionId,
						valueId,
						store})[0]));
		}

		/// <remarks/>
		public void catalogProductCustomOptionValueInfoAsync(string sessionId, string valueId, string store) {
			// Uses the same null-userState forwarding as the Add overload. Only the three Info
			// arguments are passed on.
			this.catalogProductCustomOptionValueInfoAsync(sessionId, valueId, store, null);
		}

		/// <remarks/>
		public void catalogProductCustomOptionValueInfoAsync(string sessionId, string valueId, string store, object userState) {
			// Each operation keeps its own callback field. An Info completion therefore goes only
			// to the Info handler, even when Add and Info calls are pending on the same client.
			if ((this.catalogProductCustomOptionValueInfoOperationCompleted == null)) {
				this.catalogProductCustomOptionValueInfoOperationCompleted = new System.Threading.SendOrPostCallback(this.OncatalogProductCustomOptionValueInfoOperationCompleted);
			}
			// Sends exactly three values, matching the three parameters of
			// catalogProductCustomOptionValueInfo. Adding an element here without changing that
			// signature would break the position mapping.
			this.InvokeAsync("catalogProductCustomOptionValueInfo", new object[]{
						sessionId,
						valueId,
						store}, this.catalogProductCustomOptionValueInfoOperationCompleted, userState);
		}

		/// <summary>
		/// Raises catalogProductCustomOptionValueInfoCompleted only when it has subscribers.
		/// Otherwise the fetched entity is discarded.
		/// </summary>
		private void OncatalogProductCustomOptionValueInfoOperationCompleted(object arg) {
			if ((this.catalogProductCustomOptionValueInfoCompleted != null)) {
				System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
				// The typed Info args receive the raw Results array. The entity sits at index 0,
				// just as in the blocking method.
				this.catalogProductCustomOptionValueInfoCompleted(this, new catalogProductCustomOptionValueInfoCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
			}
		}

		/// <remarks/>
		[System.Web.Services.Protocols.SoapDocumentMethodAttribute("", RequestElementName = "catalogProductCustomOptionValueUpdateRequestParam", RequestNamespace = "urn:Magento", ResponseElementName = "catalogProductCustomOptionValueUpdateResponseParam", ResponseNamespace = "urn:Magento", Use = System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle = System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
		[return: System.Xml.Serialization.XmlElementAttribute("result", Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
		public int catalogProductCustomOptionValueUpdate([System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)] string sessionId, [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)] string valueId, [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)] catalogProductCustomOptionValueUpdateEntity data, [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)] string store) {
			// Update differs from Add in two ways. It sends one
			// catalogProductCustomOptionValueUpdateEntity as a single data element, not an array
			// of complexObjectArray items. It also addresses the value by valueId rather than
			// optionId. The result is unboxed as int.
			return ((int)(this.Invoke("catalogProductCustomOptionValueUpdate", new object[]{
						sessionId,
						valueId,
						data,
						store})[0]));
		}

		/// <remarks/>
		public void catalogProductCustomOptionValueUpdateAsync(string sessionId, string valueId, catalogProductCustomOptionValueUpdateEntity data, string store) {
			// Forwards the four Update arguments with a null userState, so concurrent Update calls
			// cannot be told apart in the event.
			this.catalogProductCustomOptionValueUpdateAsync(sessionId, valueId, data, store, null);
		}

		/// <remarks/>
		public void catalogProductCustomOptionValueUpdateAsync(string sessionId, string valueId, catalogProductCustomOptionValueUpdateEntity data, string store, object userState) {
			// Creates the Update callback once, on first use, and reuses it for every later Update
			// call.
			if ((this.catalogProductCustomOptionValueUpdateOperationCompleted == null)) {
				this.catalogProductCustomOptionValueUpdateOperationCompleted = new System.Threading.SendOrPostCallback(this.OncatalogProductCustomOptionValueUpdateOperationCompleted);
			}
			// The name string must stay identical to catalogProductCustomOptionValueUpdate;
			// otherwise InvokeAsync cannot find the SOAP attributes for this call.
			this.InvokeAsync("catalogProductCustomOptionValueUpdate", new object[]{
						sessionId,
						valueId,
						data,
						store}, this.catalogProductCustomOptionValueUpdateOperationCompleted, userState);
		}

		/// <summary>
		/// Runs on the context captured at call time and only relays the completion; it does no
		/// work itself.
		/// </summary>
		private void OncatalogProductCustomOptionValueUpdateOperationCompleted(object arg) {
			if ((this.catalogProductCustomOptionValueUpdateCompleted != null)) {
				System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
				// If the server failed, Error is set in the args. Reading the result without
				// checking Error is left to the subscriber.
				this.catalogProductCustomOptionValueUpdateCompleted(this, new catalogProductCustomOptionValueUpdateCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
			}
		}

		/// <remarks/>
		[System.Web.Services.Protocols.SoapDocumentMethodAttribute("", RequestElementName = "catalogProductCustomOptionValueRemoveRequestParam", RequestNamespace = "urn:Magento", ResponseElementName = "catalogProductCustomOptionValueRemoveResponseParam", ResponseNamespace = "urn:Magento", Use = System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle = System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
		[return: System.Xml.Serialization.XmlElementAttribute("result", Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
		public int catalogProductCustomOptionValueRemove([System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)] string sessionId, [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)] string valueId) {
			// Remove takes no store argument, so the request carries only two child elements. The
			// result is unboxed as int, as with Add and Update.
			return ((int)(this.Invoke("catalogProductCustomOptionValueRemove", new object[]{
						sessionId,
						valueId})[0]));
		}

		/// <remarks/>
		public void catalogProductCustomOptionValueRemoveAsync(string sessionId, string valueId) {
			// Forwards with a null userState. The two-argument form is the simplest way to start a
			// Remove without tracking it.
			this.catalogProductCustomOptionValueRemoveAsync(sessionId, valueId, null);
		}

		/// <remarks/>
		public void catalogProductCustomOptionValueRemoveAsync(string sessionId, string valueId, object userState) {
			// Creates the Remove callback once, on first use, and keeps it for every later call.
			if ((this.catalogProductCustomOptionValueRemoveOperationCompleted == null)) {
				this.catalogProductCustomOptionValueRemoveOperationCompleted = new System.Threading.SendOrPostCallback(this.OncatalogProductCustomOptionValueRemoveOperationCompleted);
			}
			// Passes two values, the same count and order as the blocking Remove method.
			this.InvokeAsync("catalogProductCustomOptionValueRemove", new object[]{
						sessionId,
						valueId}, this.catalogProductCustomOptionValueRemoveOperationCompleted, userState);
		}

		/// <summary>
		/// Relays the Remove completion to its event, but only when a subscriber exists.
		/// </summary>
		private void OncatalogProductCustomOptionValueRemoveOperationCompleted(object arg) {
			if ((this.catalogProductCustomOptionValueRemoveCompleted != null)) {
				System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
				// Copies Error, Cancelled and UserState unchanged into the typed Remove args.
				this.catalogProductCustomOptionValueRemoveCompleted(this, new catalogProductCustomOptionValueRemoveCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
			}
		}

		/// <remarks/>
		[System.Web.Services.Protocols.SoapDocumentMethodAttribute("", RequestElementName = "catalogProductAttributeSetCreateRequestParam", RequestNamespace = "urn:Magento", ResponseElementName = "catalogProductAttributeSetCreateResponseParam", ResponseNamespace = "urn:Magento", Use = System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle = System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
		[return: System.Xml.Serialization.XmlElementAttribute("result", Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
		public string catalogProductAttributeSetCreate([System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)] string sessionId, [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)] string attributeSetName, [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)] string skeletonSetId) {
			// The attribute set create result is read as a string, not an int, so a null reply
			// part returns null. skeletonSetId is sent as text exactly as given; passing "4", for
			// example, writes a skeletonSetId element containing 4.
			return ((string)(this.Invoke("catalogProductAttributeSetCreate", new object[]{
						sessionId,
						attributeSetName,
						skeletonSetId})[0]));
		}

		/// <remarks/>
		public void catalogProductAttributeSetCreateAsync(string sessionId, string attributeSetName, string skeletonSetId) {
			// Forwards all three create arguments with a null userState.
			this.catalogProductAttributeSetCreateAsync(sessionId, attributeSetName, skeletonSetId, null);
		}

		/// <remarks/>
		public void catalogProductAttributeSetCreateAsync(string sessionId, string attributeSetName, string skeletonSetId, object userState) {
			// Creates the callback for attribute set creation once and keeps it on the client.
			if ((this.catalogProductAttributeSetCreateOperationCompleted == null)) {
				this.catalogProductAttributeSetCreateOperationCompleted = new System.Threading.SendOrPostCallback(this.OncatalogProductAttributeSetCreateOperationCompleted);
			}
			// The element order here is session, set name, skeleton id. It must match
			// catalogProductAttributeSetCreate's parameters.
			this.InvokeAsync("catalogProductAttributeSetCreate", new object[]{
						sessionId,
						attributeSetName,
						skeletonSetId}, this.catalogProductAttributeSetCreateOperationCompleted, userState);
		}

		/// <summary>
		/// Raises catalogProductAttributeSetCreateCompleted when it has listeners. The new set's
		/// identifier string is at Results index 0.
		/// </summary>
		private void OncatalogProductAttributeSetCreateOperationCompleted(object arg) {
			if ((this.catalogProductAttributeSetCreateCompleted != null)) {
				System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
				// Wraps the Results array and the status fields in
				// catalogProductAttributeSetCreateCompletedEventArgs.
				this.catalogProductAttributeSetCreateCompleted(this, new catalogProductAttributeSetCreateCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
			}
		}

		/// <remarks/>
		[System.Web.Services.Protocols.SoapDocumentMethodAttribute("", RequestElementName = "catalogProductAttributeSetRemoveRequestParam", RequestNamespace = "urn:Magento", ResponseElementName = "catalogProductAttributeSetRemoveResponseParam", ResponseNamespace = "urn:Magento", Use = System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle = System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
		[return: System.Xml.Serialization.XmlElementAttribute("result", Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
		public int catalogProductAttributeSetRemove([System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)] string sessionId, [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)] string attributeSetId, [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)] string forceProductsRemove) {
			// forceProductsRemove is a string, not a bool. The caller chooses the exact text sent
			// in that element, and nothing here converts or checks it. The reply is unboxed as
			// int.
			return ((int)(this.Invoke("catalogProductAttributeSetRemove", new object[]{
						sessionId,
						attributeSetId,
						forceProductsRemove})[0]));
		}

		/// <remarks/>
		public void catalogProductAttributeSetRemoveAsync(string sessionId, string attributeSetId, string forceProductsRemove) {
			// Forwards the three remove arguments, including forceProductsRemove as given, with a
			// null userState.
			this.catalogProductAttributeSetRemoveAsync(sessionId, attributeSetId, forceProductsRemove, null);
		}

		/// <remarks/>
		public void catalogProductAttributeSetRemoveAsync(string sessionId, string attributeSetId, string forceProductsRemove, object userState) {
			// Creates the attribute set remove callback on first use and reuses it afterwards.
			if ((this.catalogProductAttributeSetRemoveOperationCompleted == null)) {
				this.catalogProductAttributeSetRemoveOperationCompleted = new System.Threading.SendOrPostCallback(this.OncatalogProductAttributeSetRemoveOperationCompleted);
			}
			// Sends forceProductsRemove last, matching its position in the blocking method's
			// parameter list.
			this.InvokeAsync("catalogProductAttributeSetRemove", new object[]{
						sessionId,
						attributeSetId,
						forceProductsRemove}, this.catalogProductAttributeSetRemoveOperationCompleted, userState);
		}

		/// <summary>
		/// Relays attribute set removal results to the event only when someone subscribes.
		/// </summary>
		private void OncatalogProductAttributeSetRemoveOperationCompleted(object arg) {
			if ((this.catalogProductAttributeSetRemoveCompleted != null)) {
				System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
				// A handler should check Error before it unboxes the int result.
				this.catalogProductAttributeSetRemoveCompleted(this, new catalogProductAttributeSetRemoveCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
			}
		}

		/// <remarks/>
		[System.Web.Services.Protocols.SoapDocumentMethodAttribute("", RequestElementName = "catalogProductAttributeSetListRequestParam", RequestNamespace = "urn:Magento", ResponseElementName = "catalogProductAttributeSetListResponseParam", ResponseNamespace = "urn:Magento", Use = System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle = System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
		[return: System.Xml.Serialization.XmlArrayAttribute("result", Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
		[return: System.Xml.Serialization.XmlArrayItemAttribute("complexObjectArray", Form = System.Xml.Schema.XmlSchemaForm.Unqualified, IsNullable = false)]
		public catalogProductAttributeSetEntity[] catalogProductAttributeSetList([System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)] string sessionId) {
			// The reply is a result element holding one complexObjectArray child per attribute
			// set, and XmlSerializer builds the array from those children. A reply with three
			// children gives a three-element array.
			return ((catalogProductAttributeSetEntity[])(this.Invoke("catalogProductAttributeSetList", new object[]{
						sessionId})[0]));
		}

		/// <remarks/>
		public void catalogProductAttributeSetListAsync(string sessionId) {
			// The only argument is sessionId, forwarded with a null userState.
			this.catalogProductAttributeSetListAsync(sessionId, null);
		}

		/// <remarks/>
		public void catalogProductAttributeSetListAsync(string sessionId, object userState) {
			// Creates the list callback once; later list calls reuse it.
			if ((this.catalogProductAttributeSetListOperationCompleted == null)) {
				this.catalogProductAttributeSetListOperationCompleted = new System.Threading.SendOrPostCallback(this.OncatalogProductAttributeSetListOperationCompleted);
			}
			// The array holds the single session value. Its position matches the blocking method's
			// only parameter.
			this.InvokeAsync("catalogProductAttributeSetList", new object[]{
						sessionId}, this.catalogProductAttributeSetListOperationCompleted, userState);
		}

		/// <summary>
		/// Passes the listed attribute sets to subscribers through
		/// catalogProductAttributeSetListCompleted.
		/// </summary>
		private void OncatalogProductAttributeSetListOperationCompleted(object arg) {
			if ((this.catalogProductAttributeSetListCompleted != null)) {
				System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
				// Results index 0 holds the deserialized catalogProductAttributeSetEntity array.
				this.catalogProductAttributeSetListCompleted(this, new catalogProductAttributeSetListCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
			}
		}

		/// <remarks/>
		[System.Web.Services.Protocols.SoapDocumentMethodAttribute("", RequestElementName = "catalogProductAttributeSetAttributeAddRequestParam", RequestNamespace = "urn:Magento", ResponseElementName = "catalogProductAttributeSetAttributeAddResponseParam", ResponseNamespace = "urn:Magento", Use = System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle = System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
		[return: System.Xml.Serialization.XmlElementAttribute("result", Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
		public int catalogProductAttributeSetAttributeAdd([System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)] string sessionId, [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)] string attributeId, [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)] string attributeSetId, [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)] string attributeGroupId, [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)] string sortOrder) {
			// Five strings go out in this order: session, attribute, set, group, sort order.
			// Swapping attributeId and attributeSetId would still compile, but each value would be
			// sent under the other element's name. sortOrder is also text, so "10" is sent
			// verbatim.
			return ((int)(this.Invoke("catalogProductAttributeSetAttributeAdd", new object[]{
						sessionId,
						attributeId,
						attributeSetId,
						attributeGroupId,
						sortOrder})[0]));
		}

		/// <remarks/>
		public void catalogProductAttributeSetAttributeAddAsync(string sessionId, string attributeId, string attributeSetId, string attributeGroupId, string sortOrder) {
			// Forwards the five strings unchanged and adds a null userState.
			this.catalogProductAttributeSetAttributeAddAsync(sessionId, attributeId, attributeSetId, attributeGroupId, sortOrder, null);
		}

		/// <remarks/>
		public void catalogProductAttributeSetAttributeAddAsync(string sessionId, string attributeId, string attributeSetId, string attributeGroupId, string sortOrder, object userState) {
			// Creates the callback for adding an attribute to a set once, then reuses it.
			if ((this.catalogProductAttributeSetAttributeAddOperationCompleted == null)) {
				this.catalogProductAttributeSetAttributeAddOperationCompleted = new System.Threading.SendOrPostCallback(this.OncatalogProductAttributeSetAttributeAddOperationCompleted);
			}
			// The argument order must mirror catalogProductAttributeSetAttributeAdd exactly,
			// because all five are strings and a mistake shows only at the server.
			this.InvokeAsync("catalogProductAttributeSetAttributeAdd", new object[]{
						sessionId,
						attributeId,
						attributeSetId,
						attributeGroupId,
						sortOrder}, this.catalogProductAttributeSetAttributeAddOperationCompleted, userState);
		}

		/// <summary>
		/// Relays the add result only when the event has subscribers.
		/// </summary>
		private void OncatalogProductAttributeSetAttributeAddOperationCompleted(object arg) {
			if ((this.catalogProductAttributeSetAttributeAddCompleted != null)) {
				System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
				// The typed args receive the full Results array. The int result is at index 0.
				this.catalogProductAttributeSetAttributeAddCompleted(this, new catalogProductAttributeSetAttributeAddCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
			}
		}

		/// <remarks/>
		[System.Web.Services.Protocols.SoapDocumentMethodAttribute("", RequestElementName = "catalogProductAttributeAddOptionRequestParam", RequestNamespace = "urn:Magento", ResponseElementName = "catalogProductAttributeAddOptionResponseParam", ResponseNamespace = "urn:Magento", Use = System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle = System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
		[return: System.Xml.Serialization.XmlElementAttribute("result", Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
		public bool catalogProductAttributeAddOption([System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)] string sessionId, [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)] string attribute, [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)] catalogProductAttributeOptionEntityToAdd data) {
			// The option add result is unboxed as bool, so the reply part must be a boxed bool.
			// The attribute travels as a single string, and data as one
			// catalogProductAttributeOptionEntityToAdd element.
			return ((bool)(this.Invoke("catalogProductAttributeAddOption", new object[]{
						sessionId,
						attribute,
						data})[0]));
		}

		/// <remarks/>
		public void catalogProductAttributeAddOptionAsync(string sessionId, string attribute, catalogProductAttributeOptionEntityToAdd data) {
			// Forwards the attribute and option entity with a null userState.
			this.catalogProductAttributeAddOptionAsync(sessionId, attribute, data, null);
		}

		/// <remarks/>
		public void catalogProductAttributeAddOptionAsync(string sessionId, string attribute, catalogProductAttributeOptionEntityToAdd data, object userState) {
			// Creates the option add callback on first use and keeps it for later calls.
			if ((this.catalogProductAttributeAddOptionOperationCompleted == null)) {
				this.catalogProductAttributeAddOptionOperationCompleted = new System.Threading.SendOrPostCallback(this.OncatalogProductAttributeAddOptionOperationCompleted);
			}
			// Sends three values, in the same order as the blocking AddOption method.
			this.InvokeAsync("catalogProductAttributeAddOption", new object[]{
						sessionId,
						attribute,
						data}, this.catalogProductAttributeAddOptionOperationCompleted, userState);
		}

		/// <summary>
		/// Raises catalogProductAttributeAddOptionCompleted with the bool outcome when it has
		/// listeners.
		/// </summary>
		private void OncatalogProductAttributeAddOptionOperationCompleted(object arg) {
			if ((this.catalogProductAttributeAddOptionCompleted != null)) {
				System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
				// Cancelled and Error are copied through. A subscriber must read them before
				// trusting the bool.
				this.catalogProductAttributeAddOptionCompleted(this, new catalogProductAttributeAddOptionCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
			}
		}

		/// <remarks/>
		[System.Web.Services.Protocols.SoapDocumentMethodAttribute("", RequestElementName = "catalogProductAttributeSetAttributeRemoveRequestParam", RequestNamespace = "urn:Magento", ResponseElementName = "catalogProductAttributeSetAttributeRemoveResponseParam", ResponseNamespace = "urn:Magento", Use = System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle = System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
		[return: System.Xml.Serialization.XmlElementAttribute("result", Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
		public int catalogProductAttributeSetAttributeRemove([System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)] string sessionId, [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)] string attributeId, [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)] string attributeSetId) {
			// Removes an attribute from a set using two identifiers. The int result is unboxed
			// from reply part 0.
			return ((int)(this.Invoke("catalogProductAttributeSetAttributeRemove", new object[]{
						sessionId,
						attributeId,
						attributeSetId})[0]));
		}

		/// <remarks/>
		public void catalogProductAttributeSetAttributeRemoveAsync(string sessionId, string attributeId, string attributeSetId) {
			// Forwards attributeId and attributeSetId in the same order, with a null userState.
			this.catalogProductAttributeSetAttributeRemoveAsync(sessionId, attributeId, attributeSetId, null);
		}

		/// <remarks/>
		public void catalogProductAttributeSetAttributeRemoveAsync(string sessionId, string attributeId, string attributeSetId, object userState) {
			// Creates the callback for removing an attribute from a set once, then reuses it.
			if ((this.catalogProductAttributeSetAttributeRemoveOperationCompleted == null)) {
				this.catalogProductAttributeSetAttributeRemoveOperationCompleted = new System.Threading.SendOrPostCallback(this.OncatalogProductAttributeSetAttributeRemoveOperationCompleted);
			}
			// attributeId must come before attributeSetId here, matching the blocking method's
			// parameters.
			this.InvokeAsync("catalogProductAttributeSetAttributeRemove", new object[]{
						sessionId,
						attributeId,
						attributeSetId}, this.catalogProductAttributeSetAttributeRemoveOperationCompleted, userState);
		}

		/// <summary>
		/// Relays attribute-from-set removals only when there is a subscriber.
		/// </summary>
		private void OncatalogProductAttributeSetAttributeRemoveOperationCompleted(object arg) {
			if ((this.catalogProductAttributeSetAttributeRemoveCompleted != null)) {
				System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
				// Builds catalogProductAttributeSetAttributeRemoveCompletedEventArgs from the raw
				// completion data.
				this.catalogProductAttributeSetAttributeRemoveCompleted(this, new catalogProductAttributeSetAttributeRemoveCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
			}
		}

		/// <remarks/>
		[System.Web.Services.Protocols.SoapDocumentMethodAttribute("", RequestElementName = "catalogProductAttributeSetGroupAddRequestParam", RequestNamespace = "urn:Magento", ResponseElementName = "catalogProductAttributeSetGroupAddResponseParam", ResponseNamespace = "urn:Magento", Use = System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle = System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
		[return: System.Xml.Serialization.XmlElementAttribute("result", Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
		public string catalogProductAttributeSetGroupAdd([System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)] string sessionId, [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)] string attributeSetId, [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)] string groupName) {
			// The group add result is read as a string, so a null reply part gives null rather
			// than an exception.
			return ((string)(this.Invoke("catalogProductAttributeSetGroupAdd", new object[]{
						sessionId,
						attributeSetId,
						groupName})[0]));
		}

		/// <remarks/>
		public void catalogProductAttributeSetGroupAddAsync(string sessionId, string attributeSetId, string groupName) {
			// Forwards the set id and group name with a null userState.
			this.catalogProductAttributeSetGroupAddAsync(sessionId, attributeSetId, groupName, null);
		}

		/// <remarks/>
		public void catalogProductAttributeSetGroupAddAsync(string sessionId, string attributeSetId, string groupName, object userState) {
			// Creates the group add callback on first use.
			if ((this.catalogProductAttributeSetGroupAddOperationCompleted == null)) {
				this.catalogProductAttributeSetGroupAddOperationCompleted = new System.Threading.SendOrPostCallback(this.OncatalogProductAttributeSetGroupAddOperationCompleted);
			}
			// The order is session, set id, group name, as in catalogProductAttributeSetGroupAdd.
			this.InvokeAsync("catalogProductAttributeSetGroupAdd", new object[]{
						sessionId,
						attributeSetId,
						groupName}, this.catalogProductAttributeSetGroupAddOperationCompleted, userState);
		}

		/// <summary>
		/// Raises catalogProductAttributeSetGroupAddCompleted with the new group's identifier, if
		/// there are listeners.
		/// </summary>
		private void OncatalogProductAttributeSetGroupAddOperationCompleted(object arg) {
			if ((this.catalogProductAttributeSetGroupAddCompleted != null)) {
				System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
				// The identifier string sits at Results index 0 within the typed args.
				this.catalogProductAttributeSetGroupAddCompleted(this, new catalogProductAttributeSetGroupAddCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
			}
		}

		/// <remarks/>
		[System.Web.Services.Protocols.SoapDocumentMethodAttribute("", RequestElementName = "catalogProductAttributeSetGroupRenameRequestParam", RequestNamespace = "urn:Magento", ResponseElementName = "catalogProductAttributeSetGroupRenameResponseParam", ResponseNamespace = "urn:Magento", Use = System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle = System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
		[return: System.Xml.Serialization.XmlElementAttribute("result", Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
		public int catalogProductAttributeSetGroupRename([System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)] string sessionId, [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)] string groupId, [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)] string groupName) {
			// Rename addresses the group by groupId alone, with no set id, and returns an int
			// unboxed from reply part 0.
			return ((int)(this.Invoke("catalogProductAttributeSetGroupRename", new object[]{
						sessionId,
						groupId,
						groupName})[0]));
		}

		/// <remarks/>
		public void catalogProductAttributeSetGroupRenameAsync(string sessionId, string groupId, string groupName) {
			// Forwards groupId and the new name with a null userState.
			this.catalogProductAttributeSetGroupRenameAsync(sessionId, groupId, groupName, null);
		}

		/// <remarks/>
		public void catalogProductAttributeSetGroupRenameAsync(string sessionId, string groupId, string groupName, object userState) {
			// Creates the rename callback once and keeps it on the client.
			if ((this.catalogProductAttributeSetGroupRenameOperationCompleted == null)) {
				this.catalogProductAttributeSetGroupRenameOperationCompleted = new System.Threading.SendOrPostCallback(this.OncatalogProductAttributeSetGroupRenameOperationCompleted);
			}
			// groupId must precede groupName to match the blocking rename method.
			this.InvokeAsync("catalogProductAttributeSetGroupRename", new object[]{
						sessionId,
						groupId,
						groupName}, this.catalogProductAttributeSetGroupRenameOperationCompleted, userState);
		}

		/// <summary>
		/// Relays rename completions only when the event has subscribers.
		/// </summary>
		private void OncatalogProductAttributeSetGroupRenameOperationCompleted(object arg) {
			if ((this.catalogProductAttributeSetGroupRenameCompleted != null)) {
				System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
				// Copies the raw Results array and the status fields into the typed rename args.
				this.catalogProductAttributeSetGroupRenameCompleted(this, new catalogProductAttributeSetGroupRenameCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
			}
		}

		/// <remarks/>
		[System.Web.Services.Protocols.SoapDocumentMethodAttribute("", RequestElementName = "catalogProductAttributeSetGroupRemoveRequestParam", RequestNamespace = "urn:Magento", ResponseElementName = "catalogProductAttributeSetGroupRemoveResponseParam", ResponseNamespace = "urn:Magento", Use = System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle = System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
		[return: System.Xml.Serialization.XmlElementAttribute("result", Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
		public int catalogProductAttributeSetGroupRemove([System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)] string sessionId, [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)] string attributeGroupId) {
			// Group removal sends only the session and attributeGroupId. The int result is unboxed
			// from reply part 0.
			return ((int)(this.Invoke("catalogProductAttributeSetGroupRemove", new object[]{
						sessionId,
						attributeGroupId})[0]));
		}

		/// <remarks/>
		public void catalogProductAttributeSetGroupRemoveAsync(string sessionId, string attributeGroupId) {
			// Forwards attributeGroupId with a null userState, so completion events for this call
			// carry no token.
			this.catalogProductAttributeSetGroupRemoveAsync(sessionId, attributeGroupId, null);
		}
	}
}
