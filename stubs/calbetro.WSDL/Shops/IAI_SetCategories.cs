// Stand-in for the maker's calbetro.WSDL.IAI_SetCategories client (a generated WCF proxy of the shop's SOAP
// service that the first commit calls but does not hold): the types and operations the Eksport
// connectors use, sent as SOAP over HTTP. The address comes from the appSettings key "calbetro.WSDL.IAI_SetCategories",
// else this machine; callers set Endpoint.Address from the shop's URL.

namespace calbetro.WSDL.IAI_SetCategories
{
    [System.ServiceModel.ServiceContract(Namespace = "urn:IAI_SetCategories", ConfigurationName = "calbetro.WSDL.IAI_SetCategories.ProductsCategoriesPortType")]
    public interface ProductsCategoriesPortType
    {
    }

    public partial class ProductsCategoriesPortTypeClient : System.ServiceModel.ClientBase<ProductsCategoriesPortType>, ProductsCategoriesPortType
    {
        public ProductsCategoriesPortTypeClient() : base(global::calbetro.WSDL.Endpoints.Binding("calbetro.WSDL.IAI_SetCategories", "http://127.0.0.1/IAI_SetCategories"), global::calbetro.WSDL.Endpoints.Address("calbetro.WSDL.IAI_SetCategories", "http://127.0.0.1/IAI_SetCategories"))
        {
        }
    }

    public partial class authenticateType
    {
    }

    public partial class categoryResultType
    {
    }

    public partial class categoryType
    {
    }

    public partial class langType
    {
    }

    public partial class paramsType
    {
    }

    public partial class requestType
    {
    }
}
