// Stand-in for the maker's calbetro.WSDL.IAI_SetProductsStocks client (a generated WCF proxy of the shop's SOAP
// service that the first commit calls but does not hold): the types and operations the Eksport
// connectors use, sent as SOAP over HTTP. The address comes from the appSettings key "calbetro.WSDL.IAI_SetProductsStocks",
// else this machine; callers set Endpoint.Address from the shop's URL.

namespace calbetro.WSDL.IAI_SetProductsStocks
{
    [System.ServiceModel.ServiceContract(Namespace = "urn:IAI_SetProductsStocks", ConfigurationName = "calbetro.WSDL.IAI_SetProductsStocks.ApiProductsStocksPortType")]
    public interface ApiProductsStocksPortType
    {
    }

    public partial class ApiProductsStocksPortTypeClient : System.ServiceModel.ClientBase<ApiProductsStocksPortType>, ApiProductsStocksPortType
    {
        public ApiProductsStocksPortTypeClient() : base(global::calbetro.WSDL.Endpoints.Binding("calbetro.WSDL.IAI_SetProductsStocks", "http://127.0.0.1/IAI_SetProductsStocks"), global::calbetro.WSDL.Endpoints.Address("calbetro.WSDL.IAI_SetProductsStocks", "http://127.0.0.1/IAI_SetProductsStocks"))
        {
        }
    }

    public partial class authenticateType
    {
    }

    public partial class getParamsType
    {
    }

    public partial class getProductResponseType
    {
    }

    public partial class getRequestType
    {
    }

    public partial class identsType
    {
    }

    public partial class sizeIdentType
    {
    }
}
