// Stand-in for the maker's calbetro.WSDL.IAI_SetOrders client (a generated WCF proxy of the shop's SOAP
// service that the first commit calls but does not hold): the types and operations the Eksport
// status sender uses, sent as SOAP over HTTP. The address comes from the appSettings key "calbetro.WSDL.IAI_SetOrders",
// else this machine; callers set Endpoint.Address from the shop's URL.

namespace calbetro.WSDL.IAI_SetOrders
{
    [System.ServiceModel.ServiceContract(Namespace = "urn:IAI_SetOrders", ConfigurationName = "calbetro.WSDL.IAI_SetOrders.ApiOrdersPortType")]
    public interface ApiOrdersPortType
    {
        [System.ServiceModel.OperationContract(Action = "urn:IAI_SetOrders#update", ReplyAction = "*")]
        [System.ServiceModel.XmlSerializerFormat(SupportFaults = true)]
        responseType update(requestType requestType);
    }

    public partial class ApiOrdersPortTypeClient : System.ServiceModel.ClientBase<ApiOrdersPortType>, ApiOrdersPortType
    {
        public responseType update(requestType requestType) => Channel.update(requestType);

        public ApiOrdersPortTypeClient() : base(global::calbetro.WSDL.Endpoints.Binding("calbetro.WSDL.IAI_SetOrders", "http://127.0.0.1/IAI_SetOrders"), global::calbetro.WSDL.Endpoints.Address("calbetro.WSDL.IAI_SetOrders", "http://127.0.0.1/IAI_SetOrders"))
        {
        }
    }

    public partial class authenticateType
    {
        public string authenticateKey { get; set; }
        public string userLogin { get; set; }
    }

    public partial class orderType
    {
        public int orderSerialNumber { get; set; }
        public bool orderSerialNumberSpecified { get; set; }
        public string orderStatus { get; set; }
    }

    public partial class paramsType
    {
        public orderType[] orders { get; set; }
    }

    public partial class requestType
    {
        public paramsType @params { get; set; }
        public authenticateType authenticate { get; set; }
    }

    public partial class orderResultType
    {
        public int orderSerialNumber { get; set; }
        public int faultCode { get; set; }
        public string faultString { get; set; }
    }

    public partial class resultsType
    {
        public orderResultType[] ordersResults { get; set; }
    }

    public partial class errorsType
    {
        public int faultCode { get; set; }
        public string faultString { get; set; }
    }

    public partial class responseType
    {
        public errorsType errors { get; set; }
        public resultsType results { get; set; }
    }
}
