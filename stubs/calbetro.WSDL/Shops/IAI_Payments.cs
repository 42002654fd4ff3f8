// Stand-in for the maker's calbetro.WSDL.IAI_Payments client (a generated WCF proxy of the shop's SOAP
// service that the first commit calls but does not hold): the types and operations the Eksport
// connectors use, sent as SOAP over HTTP. The address comes from the appSettings key "calbetro.WSDL.IAI_Payments",
// else this machine; callers set Endpoint.Address from the shop's URL.

namespace calbetro.WSDL.IAI_Payments
{
    [System.ServiceModel.ServiceContract(Namespace = "urn:IAI_Payments", ConfigurationName = "calbetro.WSDL.IAI_Payments.ApiPaymentsPortType")]
    public interface ApiPaymentsPortType
    {
    }

    public partial class ApiPaymentsPortTypeClient : System.ServiceModel.ClientBase<ApiPaymentsPortType>, ApiPaymentsPortType
    {
        public ApiPaymentsPortTypeClient() : base(global::calbetro.WSDL.Endpoints.Binding("calbetro.WSDL.IAI_Payments", "http://127.0.0.1/IAI_Payments"), global::calbetro.WSDL.Endpoints.Address("calbetro.WSDL.IAI_Payments", "http://127.0.0.1/IAI_Payments"))
        {
        }
    }

    public partial class authenticateType
    {
    }

    public partial class getParamsType
    {
    }

    public partial class getRequestType
    {
    }

    public partial class sourceTypeType
    {
    }
}
