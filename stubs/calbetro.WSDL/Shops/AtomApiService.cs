// Stand-in for the maker's calbetro.WSDL.AtomApiService client (a generated WCF proxy of the shop's SOAP
// service that the first commit calls but does not hold): the types and operations the Eksport
// connectors use, sent as SOAP over HTTP. The address comes from the appSettings key "calbetro.WSDL.AtomApiService",
// else this machine; callers set Endpoint.Address from the shop's URL.

namespace calbetro.WSDL.AtomApiService
{
    [System.ServiceModel.ServiceContract(Namespace = "urn:AtomApiService", ConfigurationName = "calbetro.WSDL.AtomApiService.AtomApiServicePortType")]
    public interface AtomApiServicePortType
    {
    }

    public partial class AtomApiServicePortTypeClient : System.ServiceModel.ClientBase<AtomApiServicePortType>, AtomApiServicePortType
    {
        public AtomApiServicePortTypeClient() : base(global::calbetro.WSDL.Endpoints.Binding("calbetro.WSDL.AtomApiService", "http://127.0.0.1/AtomApiService"), global::calbetro.WSDL.Endpoints.Address("calbetro.WSDL.AtomApiService", "http://127.0.0.1/AtomApiService"))
        {
        }
    }

    public partial class auth
    {
    }

    public partial class message
    {
    }
}
