// Stand-in for the maker's calbetro.WSDL.IAI_GetMenu client (a generated WCF proxy of the shop's SOAP
// service that the first commit calls but does not hold): the types and operations the Eksport
// connectors use, sent as SOAP over HTTP. The address comes from the appSettings key "calbetro.WSDL.IAI_GetMenu",
// else this machine; callers set Endpoint.Address from the shop's URL.

namespace calbetro.WSDL.IAI_GetMenu
{
    [System.ServiceModel.ServiceContract(Namespace = "urn:IAI_GetMenu", ConfigurationName = "calbetro.WSDL.IAI_GetMenu.ApiMenuPortType")]
    public interface ApiMenuPortType
    {
    }

    public partial class ApiMenuPortTypeClient : System.ServiceModel.ClientBase<ApiMenuPortType>, ApiMenuPortType
    {
        public ApiMenuPortTypeClient() : base(global::calbetro.WSDL.Endpoints.Binding("calbetro.WSDL.IAI_GetMenu", "http://127.0.0.1/IAI_GetMenu"), global::calbetro.WSDL.Endpoints.Address("calbetro.WSDL.IAI_GetMenu", "http://127.0.0.1/IAI_GetMenu"))
        {
        }
    }

    public partial class authenticateType
    {
    }

    public partial class getMenuItemType
    {
    }

    public partial class getMenuParamsType
    {
    }

    public partial class getMenuRequestType
    {
    }

    public partial class getMenuResponseType
    {
    }
}
