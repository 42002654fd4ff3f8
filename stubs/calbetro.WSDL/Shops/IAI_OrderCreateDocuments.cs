// Stand-in for the maker's calbetro.WSDL.IAI_OrderCreateDocuments client (a generated WCF proxy of the shop's SOAP
// service that the first commit calls but does not hold): the types and operations the Eksport
// connectors use, sent as SOAP over HTTP. The address comes from the appSettings key "calbetro.WSDL.IAI_OrderCreateDocuments",
// else this machine; callers set Endpoint.Address from the shop's URL.

namespace calbetro.WSDL.IAI_OrderCreateDocuments
{
    [System.ServiceModel.ServiceContract(Namespace = "urn:IAI_OrderCreateDocuments", ConfigurationName = "calbetro.WSDL.IAI_OrderCreateDocuments.ApiOrdersDocumentsPortType")]
    public interface ApiOrdersDocumentsPortType
    {
    }

    public partial class ApiOrdersDocumentsPortTypeClient : System.ServiceModel.ClientBase<ApiOrdersDocumentsPortType>, ApiOrdersDocumentsPortType
    {
        public ApiOrdersDocumentsPortTypeClient() : base(global::calbetro.WSDL.Endpoints.Binding("calbetro.WSDL.IAI_OrderCreateDocuments", "http://127.0.0.1/IAI_OrderCreateDocuments"), global::calbetro.WSDL.Endpoints.Address("calbetro.WSDL.IAI_OrderCreateDocuments", "http://127.0.0.1/IAI_OrderCreateDocuments"))
        {
        }
    }

    public partial class allowedDocumentType
    {
    }

    public partial class authenticateType
    {
    }

    public partial class createDocumentParamType
    {
    }

    public partial class createDocumentsRequestType
    {
    }
}
