// Stand-in for the maker's calbetro.WSDL.IAI_GetCategories client (a generated WCF proxy of the shop's SOAP
// service that the first commit calls but does not hold): the types and operations the Eksport
// connectors use, sent as SOAP over HTTP. The address comes from the appSettings key "calbetro.WSDL.IAI_GetCategories",
// else this machine; callers set Endpoint.Address from the shop's URL.

namespace calbetro.WSDL.IAI_GetCategories
{
    [System.ServiceModel.ServiceContract(Namespace = "urn:IAI_GetCategories", ConfigurationName = "calbetro.WSDL.IAI_GetCategories.ProductsCategoriesPortType")]
    public interface ProductsCategoriesPortType
    {
    }

    public partial class ProductsCategoriesPortTypeClient : System.ServiceModel.ClientBase<ProductsCategoriesPortType>, ProductsCategoriesPortType
    {
        public ProductsCategoriesPortTypeClient() : base(global::calbetro.WSDL.Endpoints.Binding("calbetro.WSDL.IAI_GetCategories", "http://127.0.0.1/IAI_GetCategories"), global::calbetro.WSDL.Endpoints.Address("calbetro.WSDL.IAI_GetCategories", "http://127.0.0.1/IAI_GetCategories"))
        {
        }
    }

    public partial class authenticateType
    {
    }

    public partial class categoryType
    {
    }

    public partial class paramsType
    {
    }

    public partial class requestType
    {
    }
}
