// Stand-in for the maker's calbetro.WSDL.SoteProduct client (a generated WCF proxy of the shop's SOAP
// service that the first commit calls but does not hold): the types and operations the Eksport
// connectors use, sent as SOAP over HTTP. The address comes from the appSettings key "calbetro.WSDL.SoteProduct",
// else this machine; callers set Endpoint.Address from the shop's URL.

namespace calbetro.WSDL.SoteProduct
{
    public partial class AddProduct
    {
    }

    public partial class GetProductImageList
    {
    }

    public partial class GetProductList
    {
    }

    public partial class UpdateProduct
    {
    }

    [System.ServiceModel.ServiceContract(Namespace = "urn:SoteProduct", ConfigurationName = "calbetro.WSDL.SoteProduct.stProductPortType")]
    public interface stProductPortType
    {
    }

    public partial class stProductPortTypeClient : System.ServiceModel.ClientBase<stProductPortType>, stProductPortType
    {
        public stProductPortTypeClient() : base(global::calbetro.WSDL.Endpoints.Binding("calbetro.WSDL.SoteProduct", "http://127.0.0.1/SoteProduct"), global::calbetro.WSDL.Endpoints.Address("calbetro.WSDL.SoteProduct", "http://127.0.0.1/SoteProduct"))
        {
        }
    }
}
