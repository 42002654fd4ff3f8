// Stand-in for the maker's calbetro.WSDL.IAI_Payments client (a generated WCF proxy of the shop's SOAP
// service that the first commit calls but does not hold): the types and operations the Eksport
// connectors use, sent as SOAP over HTTP. The address comes from the appSettings key "calbetro.WSDL.IAI_Payments",
// else this machine; callers set Endpoint.Address from the shop's URL.

namespace calbetro.WSDL.IAI_Payments
{
    [System.ServiceModel.ServiceContract(Namespace = "urn:IAI_Payments", ConfigurationName = "calbetro.WSDL.IAI_Payments.ApiPaymentsPortType")]
    public interface ApiPaymentsPortType
    {
        [System.ServiceModel.OperationContract(Action = "urn:IAI_Payments#get", ReplyAction = "*")]
        [System.ServiceModel.XmlSerializerFormat(SupportFaults = true)]
        responseType get(getRequestType getRequestType);

    }

    public partial class ApiPaymentsPortTypeClient : System.ServiceModel.ClientBase<ApiPaymentsPortType>, ApiPaymentsPortType
    {
        public responseType get(getRequestType getRequestType) => Channel.get(getRequestType);

        public ApiPaymentsPortTypeClient() : base(global::calbetro.WSDL.Endpoints.Binding("calbetro.WSDL.IAI_Payments", "http://127.0.0.1/IAI_Payments"), global::calbetro.WSDL.Endpoints.Address("calbetro.WSDL.IAI_Payments", "http://127.0.0.1/IAI_Payments"))
        {
        }
    }

    public partial class authenticateType
    {
        public string authenticateKey { get; set; }
        public string userLogin { get; set; }
    }

    public partial class getParamsType
    {
        public string paymentNumber { get; set; }
        public calbetro.WSDL.IAI_Payments.sourceTypeType sourceType { get; set; }
    }

    public partial class getRequestType
    {
        public calbetro.WSDL.IAI_Payments.getParamsType @params { get; set; }
        public calbetro.WSDL.IAI_Payments.authenticateType authenticate { get; set; }
    }

    public enum sourceTypeType
    {
        order
    }

    public partial class responseType
    {
        public Result result { get; set; }
        public Errors errors { get; set; }
    }

    public partial class Result
    {
        public string externalPaymentId { get; set; }
    }

    public partial class Errors
    {
        public string faultString { get; set; }
    }
}
