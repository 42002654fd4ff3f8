/*
 * Wraps the SOAP login and endSession operations of the partial MagentoService client. Each
 * synchronous method packs its arguments into an object array, passes it to Invoke under the
 * operation name, and casts the first element of the reply. The asynchronous endSession path
 * creates one shared callback delegate on first use, hands it to InvokeAsync, and reports
 * completion through the endSessionCompleted event.
 */
namespace ixraLio.pl.com.elralin.magento.v2
{
    /// <summary>
    /// The session calls of the Magento 1.x SOAP v2 API that the category and login adapters
    /// make: login opens a session and returns its id, endSession closes it.
    /// </summary>
    public partial class MagentoService
    {
        /// <summary>
        /// Stays null until the first endSessionAsync call, then is reused by every later
        /// asynchronous call.
        /// </summary>
        private System.Threading.SendOrPostCallback endSessionOperationCompleted;

        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("", RequestElementName="loginParam", RequestNamespace="urn:Magento", ResponseElementName="loginResponseParam", ResponseNamespace="urn:Magento", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute("result", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string login([System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] string username, [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] string apiKey) {
            // Argument order must follow the parameter order of the wrapped request element,
            // because Invoke serialises them by position.
            object[] results = this.Invoke("login", new object[] {
                        username,
                        apiKey});
            // results[0] holds the unwrapped "result" element, and the cast throws if the reply
            // carries another type.
            return ((string)(results[0]));
        }

        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("", RequestElementName="endSessionParam", RequestNamespace="urn:Magento", ResponseElementName="endSessionResponseParam", ResponseNamespace="urn:Magento", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute("result", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public bool endSession([System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] string sessionId) {
            object[] results = this.Invoke("endSession", new object[] {
                        sessionId});
            // The boolean comes straight from the server's "result" element, with no further check
            // here.
            return ((bool)(results[0]));
        }

        /// <remarks/>
        public void endSessionAsync(string sessionId) {
            this.endSessionAsync(sessionId, null);
        }

        /// <remarks/>
        public void endSessionAsync(string sessionId, object userState) {
            if ((this.endSessionOperationCompleted == null)) {
                // Created once so that repeated asynchronous calls do not allocate a new delegate
                // each time.
                this.endSessionOperationCompleted = new System.Threading.SendOrPostCallback(this.OnendSessionOperationCompleted);
            }
            // userState is passed through to the completion event, so a caller can tell
            // overlapping requests apart.
            this.InvokeAsync("endSession", new object[] {
                        sessionId}, this.endSessionOperationCompleted, userState);
        }

        /// <remarks/>
        public event System.ComponentModel.AsyncCompletedEventHandler endSessionCompleted;

        private void OnendSessionOperationCompleted(object arg) {
            // Nothing is raised when no handler is attached.
            if ((this.endSessionCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Only the error, the cancellation flag and the user state are forwarded, so the
                // server's boolean result does not reach handlers of this event.
                this.endSessionCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
    }
}
