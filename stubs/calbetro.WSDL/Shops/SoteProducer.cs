// Stand-in for the maker's calbetro.WSDL.SoteProducer client (a generated WCF proxy of the shop's SOAP
// service that the first commit calls but does not hold): the types and operations the Eksport
// connectors use, sent as SOAP over HTTP. The address comes from the appSettings key "calbetro.WSDL.SoteProducer",
// else this machine; callers set Endpoint.Address from the shop's URL.

namespace calbetro.WSDL.SoteProducer
{
    [System.ServiceModel.ServiceContract(Namespace = "urn:SoteProducer", ConfigurationName = "calbetro.WSDL.SoteProducer.stProducerPortType")]
    public interface stProducerPortType
    {
    }

    public partial class stProducerPortTypeClient : System.ServiceModel.ClientBase<stProducerPortType>, stProducerPortType
    {
        public stProducerPortTypeClient() : base(global::calbetro.WSDL.Endpoints.Binding("calbetro.WSDL.SoteProducer", "http://127.0.0.1/SoteProducer"), global::calbetro.WSDL.Endpoints.Address("calbetro.WSDL.SoteProducer", "http://127.0.0.1/SoteProducer"))
        {
        }
    }
}
