// Stand-in for the maker's calbetro.WSDL.IAI_GetProducts client (a generated WCF proxy of the shop's SOAP
// service that the first commit calls but does not hold): the types and operations the Eksport
// connectors use, sent as SOAP over HTTP. The address comes from the appSettings key "calbetro.WSDL.IAI_GetProducts",
// else this machine; callers set Endpoint.Address from the shop's URL.

namespace calbetro.WSDL.IAI_GetProducts
{
    [System.ServiceModel.ServiceContract(Namespace = "urn:IAI_GetProducts", ConfigurationName = "calbetro.WSDL.IAI_GetProducts.ApiProductsPortType")]
    public interface ApiProductsPortType
    {
    }

    public partial class ApiProductsPortTypeClient : System.ServiceModel.ClientBase<ApiProductsPortType>, ApiProductsPortType
    {
        public ApiProductsPortTypeClient() : base(global::calbetro.WSDL.Endpoints.Binding("calbetro.WSDL.IAI_GetProducts", "http://127.0.0.1/IAI_GetProducts"), global::calbetro.WSDL.Endpoints.Address("calbetro.WSDL.IAI_GetProducts", "http://127.0.0.1/IAI_GetProducts"))
        {
        }
    }

    public partial class authenticateType
    {
    }

    public partial class paramsType
    {
    }

    public partial class productParamType
    {
    }

    public partial class requestType
    {
    }

    public partial class resultType
    {
    }

    public partial class searchByShopsType
    {
    }
}
