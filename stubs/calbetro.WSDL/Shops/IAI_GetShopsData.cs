// Stand-in for the maker's calbetro.WSDL.IAI_GetShopsData client (a generated WCF proxy of the shop's SOAP
// service that the first commit calls but does not hold): the types and operations the Eksport
// connectors use, sent as SOAP over HTTP. The address comes from the appSettings key "calbetro.WSDL.IAI_GetShopsData",
// else this machine; callers set Endpoint.Address from the shop's URL.

namespace calbetro.WSDL.IAI_GetShopsData
{
    [System.ServiceModel.ServiceContract(Namespace = "urn:IAI_GetShopsData", ConfigurationName = "calbetro.WSDL.IAI_GetShopsData.SystemConfigPortType")]
    public interface SystemConfigPortType
    {
    }

    public partial class SystemConfigPortTypeClient : System.ServiceModel.ClientBase<SystemConfigPortType>, SystemConfigPortType
    {
        public SystemConfigPortTypeClient() : base(global::calbetro.WSDL.Endpoints.Binding("calbetro.WSDL.IAI_GetShopsData", "http://127.0.0.1/IAI_GetShopsData"), global::calbetro.WSDL.Endpoints.Address("calbetro.WSDL.IAI_GetShopsData", "http://127.0.0.1/IAI_GetShopsData"))
        {
        }
    }

    public partial class authenticateType
    {
    }

    public partial class requestType
    {
    }

    public partial class responseType
    {
    }

    public partial class stockType
    {
    }
}
