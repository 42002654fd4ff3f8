// Stand-in for the maker's calbetro.WSDL.IAI_OrderInsertDocuments client (a generated WCF proxy of the shop's SOAP
// service that the first commit calls but does not hold): the types and operations the Eksport
// connectors use, sent as SOAP over HTTP. The address comes from the appSettings key "calbetro.WSDL.IAI_OrderInsertDocuments",
// else this machine; callers set Endpoint.Address from the shop's URL.

using System.Collections.Generic;

namespace calbetro.WSDL.IAI_OrderInsertDocuments
{
    /// <summary>
    /// Declares the SOAP call that attaches documents, such as a PDF sent as base64, to orders by
    /// order serial number, and a client that passes insertDocuments straight to ClientBase's
    /// channel.
    /// </summary>
    [System.ServiceModel.ServiceContract(Namespace = "urn:IAI_OrderInsertDocuments", ConfigurationName = "calbetro.WSDL.IAI_OrderInsertDocuments.ApiOrdersDocumentsPortType")]
    public interface ApiOrdersDocumentsPortType
    {
        [System.ServiceModel.OperationContract(Action = "urn:IAI_OrderInsertDocuments#insertDocuments", ReplyAction = "*")]
        [System.ServiceModel.XmlSerializerFormat(SupportFaults = true)]
        insertDocumentsResponseType insertDocuments(insertDocumentsRequestType insertDocumentsRequestType);

    }

    public partial class ApiOrdersDocumentsPortTypeClient : System.ServiceModel.ClientBase<ApiOrdersDocumentsPortType>, ApiOrdersDocumentsPortType
    {
        public insertDocumentsResponseType insertDocuments(insertDocumentsRequestType insertDocumentsRequestType) => Channel.insertDocuments(insertDocumentsRequestType);

        /// <summary>
        /// This is the only constructor, where a client generated by svcutil also takes a
        /// configuration name, or a binding and an address.
        /// </summary>
        public ApiOrdersDocumentsPortTypeClient() : base(global::calbetro.WSDL.Endpoints.Binding("calbetro.WSDL.IAI_OrderInsertDocuments", "http://127.0.0.1/IAI_OrderInsertDocuments"), global::calbetro.WSDL.Endpoints.Address("calbetro.WSDL.IAI_OrderInsertDocuments", "http://127.0.0.1/IAI_OrderInsertDocuments"))
        {
        }
    }

    public partial class additionalDataType
    {
        public string documentIssuedDate { get; set; }
        public string documentId { get; set; }
    }

    public partial class authenticateType
    {
        public string authenticateKey { get; set; }
        public string userLogin { get; set; }
    }


    public partial class insertDocumentsRequestType
    {
        public calbetro.WSDL.IAI_OrderInsertDocuments.paramsType @params { get; set; }
        public calbetro.WSDL.IAI_OrderInsertDocuments.authenticateType authenticate { get; set; }
    }

    public partial class paramsType
    {
        public documentType[] documents { get; set; }
    }

    public enum returnedInOrderDetailsType
    {
        yes
    }

    public enum typeType
    {
        InvoiceCopy
    }

    public partial class documentType
    {
        public calbetro.WSDL.IAI_OrderInsertDocuments.additionalDataType additionalData { get; set; }
        public calbetro.WSDL.IAI_OrderInsertDocuments.returnedInOrderDetailsType returnedInOrderDetails { get; set; }
        public calbetro.WSDL.IAI_OrderInsertDocuments.typeType type { get; set; }
        public string pdfBase64 { get; set; }
        public string name { get; set; }
        public int orderSerialNumber { get; set; }
    }

    public partial class insertDocumentsResponseType
    {
        public Errors errors { get; set; }
    }

    public partial class Errors
    {
        public string faultString { get; set; }
    }
}
