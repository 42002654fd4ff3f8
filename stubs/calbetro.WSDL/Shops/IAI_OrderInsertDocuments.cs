// Stand-in for the maker's calbetro.WSDL.IAI_OrderInsertDocuments client (a generated WCF proxy of the shop's SOAP
// service that the first commit calls but does not hold): the types and operations the Eksport
// connectors use, sent as SOAP over HTTP. The address comes from the appSettings key "calbetro.WSDL.IAI_OrderInsertDocuments",
// else this machine; callers set Endpoint.Address from the shop's URL.

namespace calbetro.WSDL.IAI_OrderInsertDocuments
{
    [System.ServiceModel.ServiceContract(Namespace = "urn:IAI_OrderInsertDocuments", ConfigurationName = "calbetro.WSDL.IAI_OrderInsertDocuments.ApiOrdersDocumentsPortType")]
    public interface ApiOrdersDocumentsPortType
    {
    }

    public partial class ApiOrdersDocumentsPortTypeClient : System.ServiceModel.ClientBase<ApiOrdersDocumentsPortType>, ApiOrdersDocumentsPortType
    {
        public ApiOrdersDocumentsPortTypeClient() : base(global::calbetro.WSDL.Endpoints.Binding("calbetro.WSDL.IAI_OrderInsertDocuments", "http://127.0.0.1/IAI_OrderInsertDocuments"), global::calbetro.WSDL.Endpoints.Address("calbetro.WSDL.IAI_OrderInsertDocuments", "http://127.0.0.1/IAI_OrderInsertDocuments"))
        {
        }
    }

    public partial class additionalDataType
    {
    }

    public partial class authenticateType
    {
    }

    public partial class documentType
    {
    }

    public partial class insertDocumentsRequestType
    {
    }

    public partial class paramsType
    {
    }

    public partial class returnedInOrderDetailsType
    {
    }

    public partial class typeType
    {
    }
}
