// Stand-in for the maker's calbetro.WSDL.SoteOrder client (a generated WCF proxy of the shop's SOAP
// service that the first commit calls but does not hold): the types and operations the Eksport
// connectors use, sent as SOAP over HTTP. The address comes from the appSettings key "calbetro.WSDL.SoteOrder",
// else this machine; callers set Endpoint.Address from the shop's URL.

namespace calbetro.WSDL.SoteOrder
{
    [System.ServiceModel.ServiceContract(Namespace = "urn:SoteOrder", ConfigurationName = "calbetro.WSDL.SoteOrder.stOrderPortType")]
    public interface stOrderPortType
    {
        [System.ServiceModel.OperationContract(Action = "urn:SoteOrder#UpdateOrderStatus", ReplyAction = "*")]
        [System.ServiceModel.XmlSerializerFormat(SupportFaults = true)]
        UpdateOrderStatusResponse UpdateOrderStatus(UpdateOrderStatus updateOrderStatus);

        [System.ServiceModel.OperationContract(Action = "urn:SoteOrder#GetOrderStatusList", ReplyAction = "*")]
        [System.ServiceModel.XmlSerializerFormat(SupportFaults = true)]
        GetOrderStatusListResponse[] GetOrderStatusList(GetOrderStatusList getOrderStatusList);

    }

    public partial class stOrderPortTypeClient : System.ServiceModel.ClientBase<stOrderPortType>, stOrderPortType
    {
        public UpdateOrderStatusResponse UpdateOrderStatus(UpdateOrderStatus updateOrderStatus) => Channel.UpdateOrderStatus(updateOrderStatus);

        public GetOrderStatusListResponse[] GetOrderStatusList(GetOrderStatusList getOrderStatusList) => Channel.GetOrderStatusList(getOrderStatusList);

        public stOrderPortTypeClient() : base(global::calbetro.WSDL.Endpoints.Binding("calbetro.WSDL.SoteOrder", "http://127.0.0.1/SoteOrder"), global::calbetro.WSDL.Endpoints.Address("calbetro.WSDL.SoteOrder", "http://127.0.0.1/SoteOrder"))
        {
        }

        /// <summary>
        /// The client of a named endpoint: a name ending in "2" is the shop's plain-HTTP endpoint, any
        /// other its HTTPS one; the appSettings key of that name can point it elsewhere.
        /// </summary>
        public stOrderPortTypeClient(string endpointConfigurationName) : base(global::calbetro.WSDL.Endpoints.Binding(endpointConfigurationName, endpointConfigurationName.EndsWith("2") ? "http://127.0.0.1/SoteOrder" : "https://127.0.0.1/SoteOrder"), global::calbetro.WSDL.Endpoints.Address(endpointConfigurationName, "http://127.0.0.1/SoteOrder"))
        {
        }
    }

    public partial class GetOrderStatusList
    {
        public string _session_hash { get; set; }
        public string _offset { get; set; }
        public string _limit { get; set; }
        public string _culture { get; set; }
    }

    public partial class GetOrderStatusListResponse : System.Collections.Generic.List<GetOrderStatusListItem>
    {
        public string id { get; set; }
        public string opt_name { get; set; }
    }

    public partial class GetOrderStatusListItem
    {
        public string id { get; set; }
        public string opt_name { get; set; }
    }

    public partial class UpdateOrderStatus
    {
        public string _culture { get; set; }
        public string _session_hash { get; set; }
        public string order_status_id { get; set; }
        public string id { get; set; }
    }

    public partial class UpdateOrderStatusResponse
    {
        public string _update { get; set; }
    }
}
