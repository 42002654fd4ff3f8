// Stand-in for the maker's calbetro.WSDL.SoteProducer client (a generated WCF proxy of the shop's SOAP
// service that the first commit calls but does not hold): the types and operations the Eksport
// connectors use, sent as SOAP over HTTP. The address comes from the appSettings key "calbetro.WSDL.SoteProducer",
// else this machine; callers set Endpoint.Address from the shop's URL.

using System;

namespace calbetro.WSDL.SoteProducer
{
    [System.ServiceModel.ServiceContract(Namespace = "urn:SoteProducer", ConfigurationName = "calbetro.WSDL.SoteProducer.stProducerPortType")]
    public interface stProducerPortType
    {
        [System.ServiceModel.OperationContract(Action = "urn:SoteProducer#AddProducer", ReplyAction = "*")]
        [System.ServiceModel.XmlSerializerFormat(SupportFaults = true)]
        AddProducerResponse AddProducer(AddProducer addProducer);

        [System.ServiceModel.OperationContract(Action = "urn:SoteProducer#GetProducerList", ReplyAction = "*")]
        [System.ServiceModel.XmlSerializerFormat(SupportFaults = true)]
        GetProducerListResponse[] GetProducerList(GetProducerList getProducerList);

        [System.ServiceModel.OperationContract(Action = "urn:SoteProducer#CountProducer", ReplyAction = "*")]
        [System.ServiceModel.XmlSerializerFormat(SupportFaults = true)]
        CountProducerResponse CountProducer(CountProducer countProducer);

    }

    public partial class stProducerPortTypeClient : System.ServiceModel.ClientBase<stProducerPortType>, stProducerPortType
    {
        public AddProducerResponse AddProducer(AddProducer addProducer) => Channel.AddProducer(addProducer);

        public GetProducerListResponse[] GetProducerList(GetProducerList getProducerList) => Channel.GetProducerList(getProducerList);

        public CountProducerResponse CountProducer(CountProducer countProducer) => Channel.CountProducer(countProducer);

        public stProducerPortTypeClient() : base(global::calbetro.WSDL.Endpoints.Binding("calbetro.WSDL.SoteProducer", "http://127.0.0.1/SoteProducer"), global::calbetro.WSDL.Endpoints.Address("calbetro.WSDL.SoteProducer", "http://127.0.0.1/SoteProducer"))
        {
        }


        /// <summary>

        /// The client of a named endpoint: a name ending in "2" is the shop's plain-HTTP endpoint, any

        /// other its HTTPS one; the appSettings key of that name can point it elsewhere.

        /// </summary>

        public stProducerPortTypeClient(string endpointConfigurationName) : base(global::calbetro.WSDL.Endpoints.Binding(endpointConfigurationName, endpointConfigurationName.EndsWith("2") ? "http://127.0.0.1/SoteProducer" : "https://127.0.0.1/SoteProducer"), global::calbetro.WSDL.Endpoints.Address(endpointConfigurationName, "http://127.0.0.1/SoteProducer"))

        {

        }
    }

    public partial class AddProducer
    {
        public string _culture { get; set; }
        public string name { get; set; }
        public string _session_hash { get; set; }
    }

    public partial class AddProducerResponse
    {
        public string id { get; set; }
    }

    public partial class CountProducer
    {
        public string _culture { get; set; }
        public string _session_hash { get; set; }
    }

    public partial class CountProducerResponse
    {
        public string _count { get; set; }
    }

    public partial class GetProducerList
    {
        public DateTime _modified_from { get; set; }
        public string _culture { get; set; }
        public string _session_hash { get; set; }
        public string _offset { get; set; }
        public string _limit { get; set; }
    }

    public partial class GetProducerListResponse
    {
        public string id { get; set; }
        public string name { get; set; }
        public System.DateTime? updated_at { get; set; }
    }
}
