// Stand-in for the maker's calbetro.WSDL.IAI_OrderCreateDocuments client (a generated WCF proxy of the shop's SOAP
// service that the first commit calls but does not hold): the types and operations the Eksport
// connectors use, sent as SOAP over HTTP. The address comes from the appSettings key "calbetro.WSDL.IAI_OrderCreateDocuments",
// else this machine; callers set Endpoint.Address from the shop's URL.

using System.Collections.Generic;

namespace calbetro.WSDL.IAI_OrderCreateDocuments
{
    [System.ServiceModel.ServiceContract(Namespace = "urn:IAI_OrderCreateDocuments", ConfigurationName = "calbetro.WSDL.IAI_OrderCreateDocuments.ApiOrdersDocumentsPortType")]
    public interface ApiOrdersDocumentsPortType
    {
        [System.ServiceModel.OperationContract(Action = "urn:IAI_OrderCreateDocuments#createDocuments", ReplyAction = "*")]
        [System.ServiceModel.XmlSerializerFormat(SupportFaults = true)]
        createDocumentsResponseType createDocuments(createDocumentsRequestType createDocumentsRequestType);

    }

    public partial class ApiOrdersDocumentsPortTypeClient : System.ServiceModel.ClientBase<ApiOrdersDocumentsPortType>, ApiOrdersDocumentsPortType
    {
        public createDocumentsResponseType createDocuments(createDocumentsRequestType createDocumentsRequestType) => Channel.createDocuments(createDocumentsRequestType);

        public ApiOrdersDocumentsPortTypeClient() : base(global::calbetro.WSDL.Endpoints.Binding("calbetro.WSDL.IAI_OrderCreateDocuments", "http://127.0.0.1/IAI_OrderCreateDocuments"), global::calbetro.WSDL.Endpoints.Address("calbetro.WSDL.IAI_OrderCreateDocuments", "http://127.0.0.1/IAI_OrderCreateDocuments"))
        {
        }
    }

    public enum allowedDocumentType
    {
        InvoiceVAT,
        Paragon
    }

    public partial class authenticateType
    {
        public string system_key { get; set; }
        public string system_login { get; set; }
    }


    public partial class createDocumentsRequestType
    {
        public createDocumentParamType[] @params { get; set; }
        public calbetro.WSDL.IAI_OrderCreateDocuments.authenticateType authenticate { get; set; }
    }

    public partial class createDocumentParamType
    {
        public bool printerIdSpecified { get; set; }
        public int printerId { get; set; }
        public string document_purchase_date { get; set; }
        public string document_issued_date { get; set; }
        public calbetro.WSDL.IAI_OrderCreateDocuments.allowedDocumentType document_type { get; set; }
        public bool actualizeSpecified { get; set; }
        public bool actualize { get; set; }
        public int[] order_sn { get; set; }
    }

    public partial class createDocumentsResponseType
    {
        public Errors errors { get; set; }
    }

    public partial class Errors
    {
        public string faultString { get; set; }
    }
}
