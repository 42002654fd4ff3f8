// Stand-in for the maker's calbetro.WSDL.IAI_GetShopsData client (a generated WCF proxy of the shop's SOAP
// service that the first commit calls but does not hold): the types and operations the Eksport
// connectors use, sent as SOAP over HTTP. The address comes from the appSettings key "calbetro.WSDL.IAI_GetShopsData",
// else this machine; callers set Endpoint.Address from the shop's URL.

using System.Collections.Generic;

namespace calbetro.WSDL.IAI_GetShopsData
{
    [System.ServiceModel.ServiceContract(Namespace = "urn:IAI_GetShopsData", ConfigurationName = "calbetro.WSDL.IAI_GetShopsData.SystemConfigPortType")]
    public interface SystemConfigPortType
    {
        [System.ServiceModel.OperationContract(Action = "urn:IAI_GetShopsData#get", ReplyAction = "*")]
        [System.ServiceModel.XmlSerializerFormat(SupportFaults = true)]
        responseType get(requestType requestType);

    }

    public partial class SystemConfigPortTypeClient : System.ServiceModel.ClientBase<SystemConfigPortType>, SystemConfigPortType
    {
        public responseType get(requestType requestType) => Channel.get(requestType);

        public SystemConfigPortTypeClient() : base(global::calbetro.WSDL.Endpoints.Binding("calbetro.WSDL.IAI_GetShopsData", "http://127.0.0.1/IAI_GetShopsData"), global::calbetro.WSDL.Endpoints.Address("calbetro.WSDL.IAI_GetShopsData", "http://127.0.0.1/IAI_GetShopsData"))
        {
        }
    }

    public partial class authenticateType
    {
        public string authenticateKey { get; set; }
        public string userLogin { get; set; }
    }

    public partial class requestType
    {
        public calbetro.WSDL.IAI_GetShopsData.authenticateType authenticate { get; set; }
    }

    public partial class responseType
    {
        public List<calbetro.WSDL.IAI_GetShopsData.stockType> stocks { get; set; }
        public Errors errors { get; set; }
        public List<shopType> shops { get; set; }
    }

    public partial class stockType
    {
        public string stock_name { get; set; }
        public int stock_id { get; set; }
    }

    public partial class Errors
    {
        public int faultCode { get; set; }
        public string faultString { get; set; }
    }

    public partial class shopType
    {
        public int shop_id { get; set; }
        public string shop_name { get; set; }
    }
}
