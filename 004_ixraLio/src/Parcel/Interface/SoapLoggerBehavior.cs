/*
 * A WCF endpoint behavior that, when applied to a client endpoint, adds a SoapLoggerInspector
 * created from the stored connection string and access token. The other IEndpointBehavior hooks do
 * nothing.
 */
using System.ServiceModel.Channels;
using System.ServiceModel.Description;
using System.ServiceModel.Dispatcher;
using ixraLio.Parcel.Connection;

namespace ixraLio.Parcel
{
    public class SoapLoggerBehavior : IEndpointBehavior
    {
        private readonly string _connStr;
        private readonly string _accessToken;
        public SoapLoggerBehavior(string connStr, string accessToken = "")
        { _connStr = connStr; _accessToken = accessToken; }

        /// <summary>
        /// A new inspector is added each time this behavior is applied to a client runtime.
        /// </summary>
        public void ApplyClientBehavior(ServiceEndpoint endpoint, ClientRuntime clientRuntime)
            => clientRuntime.MessageInspectors.Add(new SoapLoggerInspector(_connStr, _accessToken));
        public void AddBindingParameters(ServiceEndpoint endpoint, BindingParameterCollection bindingParameters) { }
        public void ApplyDispatchBehavior(ServiceEndpoint endpoint, EndpointDispatcher endpointDispatcher) { }
        public void Validate(ServiceEndpoint endpoint) { }
    }
}
