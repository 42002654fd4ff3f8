// Stand-in for the maker's calbetro.WSDL.IAI_GetOrders client (a generated WCF proxy of the shop's SOAP
// service that the first commit calls but does not hold): the types and operations the Eksport
// connectors use, sent as SOAP over HTTP. The address comes from the appSettings key "calbetro.WSDL.IAI_GetOrders",
// else this machine; callers set Endpoint.Address from the shop's URL.

namespace calbetro.WSDL.IAI_GetOrders
{
    [System.ServiceModel.ServiceContract(Namespace = "urn:IAI_GetOrders", ConfigurationName = "calbetro.WSDL.IAI_GetOrders.ApiOrdersPortType")]
    public interface ApiOrdersPortType
    {
    }

    public partial class ApiOrdersPortTypeClient : System.ServiceModel.ClientBase<ApiOrdersPortType>, ApiOrdersPortType
    {
        public ApiOrdersPortTypeClient() : base(global::calbetro.WSDL.Endpoints.Binding("calbetro.WSDL.IAI_GetOrders", "http://127.0.0.1/IAI_GetOrders"), global::calbetro.WSDL.Endpoints.Address("calbetro.WSDL.IAI_GetOrders", "http://127.0.0.1/IAI_GetOrders"))
        {
        }
    }

    public partial class ResultType
    {
    }

    public partial class authenticateType
    {
    }

    public partial class orderSourceType
    {
    }

    public partial class ordersDateRangeType
    {
    }

    public partial class ordersDateTypeType
    {
    }

    public partial class ordersDatesTypeType
    {
    }

    public partial class ordersRangeType
    {
    }

    public partial class paramsType
    {
    }

    public partial class requestType
    {
    }

    public partial class stockType
    {
    }
}
