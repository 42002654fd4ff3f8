// Stand-in for the maker's calbetro.WSDL.SoteAPI client (a generated WCF proxy of the shop's SOAP
// service that the first commit calls but does not hold): the types and operations the Eksport
// connectors use, sent as SOAP over HTTP. The address comes from the appSettings key "calbetro.WSDL.SoteAPI",
// else this machine; callers set Endpoint.Address from the shop's URL.

using System;

namespace calbetro.WSDL.SoteAPI
{
    [System.ServiceModel.ServiceContract(Namespace = "urn:SoteAPI", ConfigurationName = "calbetro.WSDL.SoteAPI.stWebApiBackendPortType")]
    public interface stWebApiBackendPortType
    {
        [System.ServiceModel.OperationContract(Action = "urn:SoteAPI#clearCache", ReplyAction = "*")]
        [System.ServiceModel.XmlSerializerFormat(SupportFaults = true)]
        void clearCache(clearCache clearCache);

        [System.ServiceModel.OperationContract(Action = "urn:SoteAPI#noop", ReplyAction = "*")]
        [System.ServiceModel.XmlSerializerFormat(SupportFaults = true)]
        noopResponse noop(noop noop);

        [System.ServiceModel.OperationContract(Action = "urn:SoteAPI#doLogin", ReplyAction = "*")]
        [System.ServiceModel.XmlSerializerFormat(SupportFaults = true)]
        doLoginResponse doLogin(doLogin doLogin);

    }

    public partial class stWebApiBackendPortTypeClient : System.ServiceModel.ClientBase<stWebApiBackendPortType>, stWebApiBackendPortType
    {
        public void clearCache(clearCache clearCache) => Channel.clearCache(clearCache);

        public noopResponse noop(noop noop) => Channel.noop(noop);

        public doLoginResponse doLogin(doLogin doLogin) => Channel.doLogin(doLogin);

        public stWebApiBackendPortTypeClient() : base(global::calbetro.WSDL.Endpoints.Binding("calbetro.WSDL.SoteAPI", "http://127.0.0.1/SoteAPI"), global::calbetro.WSDL.Endpoints.Address("calbetro.WSDL.SoteAPI", "http://127.0.0.1/SoteAPI"))
        {
        }


        /// <summary>

        /// The client of a named endpoint: a name ending in "2" is the shop's plain-HTTP endpoint, any

        /// other its HTTPS one; the appSettings key of that name can point it elsewhere.

        /// </summary>

        public stWebApiBackendPortTypeClient(string endpointConfigurationName) : base(global::calbetro.WSDL.Endpoints.Binding(endpointConfigurationName, endpointConfigurationName.EndsWith("2") ? "http://127.0.0.1/SoteAPI" : "https://127.0.0.1/SoteAPI"), global::calbetro.WSDL.Endpoints.Address(endpointConfigurationName, "http://127.0.0.1/SoteAPI"))

        {

        }
    }

    public partial class clearCache
    {
        public string _culture { get; set; }
        public string _session_hash { get; set; }
    }

    public partial class doLogin
    {
        public string _culture { get; set; }
        public string username { get; set; }
        public string password { get; set; }
    }

    public partial class doLoginResponse
    {
        public string hash { get; set; }
    }

    public partial class noop
    {
        public string _culture { get; set; }
        public string hash { get; set; }
    }

    public partial class noopResponse
    {
        public DateTime time { get; set; }
    }
}
