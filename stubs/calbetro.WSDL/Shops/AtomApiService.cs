// Stand-in for the maker's calbetro.WSDL.AtomApiService client (a generated WCF proxy of the shop's SOAP
// service that the first commit calls but does not hold): the types and operations the Eksport
// connectors use, sent as SOAP over HTTP. The address comes from the appSettings key "calbetro.WSDL.AtomApiService",
// else this machine; callers set Endpoint.Address from the shop's URL.

namespace calbetro.WSDL.AtomApiService
{
    [System.ServiceModel.ServiceContract(Namespace = "urn:AtomApiService", ConfigurationName = "calbetro.WSDL.AtomApiService.AtomApiServicePortType")]
    public interface AtomApiServicePortType
    {
        [System.ServiceModel.OperationContract(Action = "urn:AtomApiService#SetProductsImages", ReplyAction = "*")]
        [System.ServiceModel.XmlSerializerFormat(SupportFaults = true)]
        string SetProductsImages(auth auth, message message);

        [System.ServiceModel.OperationContract(Action = "urn:AtomApiService#GetPaymentMethods", ReplyAction = "*")]
        [System.ServiceModel.XmlSerializerFormat(SupportFaults = true)]
        string GetPaymentMethods(auth auth);

        [System.ServiceModel.OperationContract(Action = "urn:AtomApiService#GetOrdersSpecified", ReplyAction = "*")]
        [System.ServiceModel.XmlSerializerFormat(SupportFaults = true)]
        string GetOrdersSpecified(auth auth, string p1, int p2, int p3, int p4, string p5, string p6, string p7);

        [System.ServiceModel.OperationContract(Action = "urn:AtomApiService#SetReceiptNumbers", ReplyAction = "*")]
        [System.ServiceModel.XmlSerializerFormat(SupportFaults = true)]
        string SetReceiptNumbers(auth auth, message message);

        [System.ServiceModel.OperationContract(Action = "urn:AtomApiService#SetInvoices", ReplyAction = "*")]
        [System.ServiceModel.XmlSerializerFormat(SupportFaults = true)]
        string SetInvoices(auth auth, message message);

        [System.ServiceModel.OperationContract(Action = "urn:AtomApiService#SetPrices", ReplyAction = "*")]
        [System.ServiceModel.XmlSerializerFormat(SupportFaults = true)]
        string SetPrices(auth auth, message message);

        [System.ServiceModel.OperationContract(Action = "urn:AtomApiService#GetProductByCode", ReplyAction = "*")]
        [System.ServiceModel.XmlSerializerFormat(SupportFaults = true)]
        string GetProductByCode(auth auth, string p1, int p2, int p3);

        [System.ServiceModel.OperationContract(Action = "urn:AtomApiService#SetProductQuantities", ReplyAction = "*")]
        [System.ServiceModel.XmlSerializerFormat(SupportFaults = true)]
        string SetProductQuantities(auth auth, message message);

        [System.ServiceModel.OperationContract(Action = "urn:AtomApiService#SetOrders", ReplyAction = "*")]
        [System.ServiceModel.XmlSerializerFormat(SupportFaults = true)]
        string SetOrders(auth auth, message message, int p2);

        [System.ServiceModel.OperationContract(Action = "urn:AtomApiService#CheckConnection", ReplyAction = "*")]
        [System.ServiceModel.XmlSerializerFormat(SupportFaults = true)]
        string CheckConnection(auth auth);

        [System.ServiceModel.OperationContract(Action = "urn:AtomApiService#GetProducts", ReplyAction = "*")]
        [System.ServiceModel.XmlSerializerFormat(SupportFaults = true)]
        string GetProducts(auth auth, string p1, int p2, object p3, int p4, string p5, string p6, int p7, int p8, int p9, string p10, string p11, string p12);

        [System.ServiceModel.OperationContract(Action = "urn:AtomApiService#GetProductsIdsRange", ReplyAction = "*")]
        [System.ServiceModel.XmlSerializerFormat(SupportFaults = true)]
        string GetProductsIdsRange(auth auth);

        [System.ServiceModel.OperationContract(Action = "urn:AtomApiService#GetCategories", ReplyAction = "*")]
        [System.ServiceModel.XmlSerializerFormat(SupportFaults = true)]
        string GetCategories(auth auth, int p1);

        [System.ServiceModel.OperationContract(Action = "urn:AtomApiService#SetProducts", ReplyAction = "*")]
        [System.ServiceModel.XmlSerializerFormat(SupportFaults = true)]
        string SetProducts(auth auth, message message);

        [System.ServiceModel.OperationContract(Action = "urn:AtomApiService#GetOrdersStatuses", ReplyAction = "*")]
        [System.ServiceModel.XmlSerializerFormat(SupportFaults = true)]
        string GetOrdersStatuses(auth auth);

        [System.ServiceModel.OperationContract(Action = "urn:AtomApiService#SetOrderExternalId", ReplyAction = "*")]
        [System.ServiceModel.XmlSerializerFormat(SupportFaults = true)]
        string SetOrderExternalId(auth auth, int p1, string p2, object p3, object p4);

        [System.ServiceModel.OperationContract(Action = "urn:AtomApiService#SetOrderStatus", ReplyAction = "*")]
        [System.ServiceModel.XmlSerializerFormat(SupportFaults = true)]
        string SetOrderStatus(auth auth, int p1, int p2, string p3, bool p4);

    }

    public partial class AtomApiServicePortTypeClient : System.ServiceModel.ClientBase<AtomApiServicePortType>, AtomApiServicePortType
    {
        public string SetProductsImages(auth auth, message message) => Channel.SetProductsImages(auth, message);

        public string GetPaymentMethods(auth auth) => Channel.GetPaymentMethods(auth);

        public string GetOrdersSpecified(auth auth, string p1, int p2, int p3, int p4, string p5, string p6, string p7) => Channel.GetOrdersSpecified(auth, p1, p2, p3, p4, p5, p6, p7);

        public string SetReceiptNumbers(auth auth, message message) => Channel.SetReceiptNumbers(auth, message);

        public string SetInvoices(auth auth, message message) => Channel.SetInvoices(auth, message);

        public string SetPrices(auth auth, message message) => Channel.SetPrices(auth, message);

        public string GetProductByCode(auth auth, string p1, int p2, int p3) => Channel.GetProductByCode(auth, p1, p2, p3);

        public string SetProductQuantities(auth auth, message message) => Channel.SetProductQuantities(auth, message);

        public string SetOrders(auth auth, message message, int p2) => Channel.SetOrders(auth, message, p2);

        public string CheckConnection(auth auth) => Channel.CheckConnection(auth);

        public string GetProducts(auth auth, string p1, int p2, object p3, int p4, string p5, string p6, int p7, int p8, int p9, string p10, string p11, string p12) => Channel.GetProducts(auth, p1, p2, p3, p4, p5, p6, p7, p8, p9, p10, p11, p12);

        public string GetProductsIdsRange(auth auth) => Channel.GetProductsIdsRange(auth);

        public string GetCategories(auth auth, int p1) => Channel.GetCategories(auth, p1);

        public string SetProducts(auth auth, message message) => Channel.SetProducts(auth, message);

        public string GetOrdersStatuses(auth auth) => Channel.GetOrdersStatuses(auth);

        public string SetOrderExternalId(auth auth, int p1, string p2, object p3, object p4) => Channel.SetOrderExternalId(auth, p1, p2, p3, p4);

        public string SetOrderStatus(auth auth, int p1, int p2, string p3, bool p4) => Channel.SetOrderStatus(auth, p1, p2, p3, p4);

        /// <summary>
        /// A generated WCF client's parameterless constructor calls the base ClientBase constructor
        /// with no arguments, which reads the binding and address from the endpoint configuration
        /// named by ConfigurationName and throws when no such endpoint exists. This stub always
        /// passes an explicit binding and address built by Endpoints instead.
        /// </summary>
        public AtomApiServicePortTypeClient() : base(global::calbetro.WSDL.Endpoints.Binding("calbetro.WSDL.AtomApiService", "http://127.0.0.1/AtomApiService"), global::calbetro.WSDL.Endpoints.Address("calbetro.WSDL.AtomApiService", "http://127.0.0.1/AtomApiService"))
        {
        }
    }

    public partial class auth
    {
        public string password { get; set; }
        public string login { get; set; }
    }

    public partial class message
    {
        public string xml { get; set; }
    }
}
