// Stand-in for the maker's calbetro.WSDL.SoteAPI client (a generated WCF proxy of the shop's SOAP
// service that the first commit calls but does not hold): the types and operations the Eksport
// connectors use, sent as SOAP over HTTP. The address comes from the appSettings key "calbetro.WSDL.SoteAPI",
// else this machine; callers set Endpoint.Address from the shop's URL.

namespace calbetro.WSDL.SoteAPI
{
    [System.ServiceModel.ServiceContract(Namespace = "urn:SoteAPI", ConfigurationName = "calbetro.WSDL.SoteAPI.stWebApiBackendPortType")]
    public interface stWebApiBackendPortType
    {
    }

    public partial class stWebApiBackendPortTypeClient : System.ServiceModel.ClientBase<stWebApiBackendPortType>, stWebApiBackendPortType
    {
        public stWebApiBackendPortTypeClient() : base(global::calbetro.WSDL.Endpoints.Binding("calbetro.WSDL.SoteAPI", "http://127.0.0.1/SoteAPI"), global::calbetro.WSDL.Endpoints.Address("calbetro.WSDL.SoteAPI", "http://127.0.0.1/SoteAPI"))
        {
        }
    }
}
