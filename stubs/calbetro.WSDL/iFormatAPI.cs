// Stand-in for the maker's calbetro.WSDL.iFormatAPI client (a generated WCF proxy of Azymut's
// iFormat e-book service that the first commit calls but does not hold): the session, product
// list, order and repeated delivery calls that the Azymut e-book reader makes, sent as SOAP over
// HTTP. The address comes from the appSettings key "calbetro.WSDL.iFormatAPI", else this machine.

using System.ServiceModel;
using System.Xml.Serialization;

namespace calbetro.WSDL.iFormatAPI
{
    [ServiceContract(Namespace = "urn:iFormatSoapAPI", ConfigurationName = "calbetro.WSDL.iFormatAPI.iFormatSoapAPI")]
    public interface iFormatSoapAPI
    {
        [OperationContract(Action = "urn:iFormatSoapAPI#getSession", ReplyAction = "*")]
        [XmlSerializerFormat(SupportFaults = true)]
        getSessionResponse getSession(getSession request);

        [OperationContract(Action = "urn:iFormatSoapAPI#getProducts", ReplyAction = "*")]
        [XmlSerializerFormat(SupportFaults = true)]
        getProductsResponse getProducts(getProducts request);

        [OperationContract(Action = "urn:iFormatSoapAPI#createOrder", ReplyAction = "*")]
        [XmlSerializerFormat(SupportFaults = true)]
        createOrderResponse createOrder(createOrder request);

        [OperationContract(Action = "urn:iFormatSoapAPI#repeatOrder", ReplyAction = "*")]
        [XmlSerializerFormat(SupportFaults = true)]
        repeatOrderResponse repeatOrder(repeatOrder request);
    }

    /// <summary>What every answer carries: its status, its message and, where it has one, its result.</summary>
    public class iFSResp<T>
    {
        public int status { get; set; }
        public string msg { get; set; }
        public T result { get; set; }
    }

    public class iFSSession
    {
        public string sessionID { get; set; }
    }

    public class iFSProductsPart
    {
        public string url { get; set; }
    }

    public class iFSProducts
    {
        public iFSProductsPart[] productsN { get; set; }

        public iFSProductsPart[] productsA { get; set; }
    }

    public class iFSCreateOrderReq
    {
        public string productID { get; set; }
        public string issueID { get; set; }
        public string typeID { get; set; }
    }

    [MessageContract(WrapperName = "getSession", WrapperNamespace = "urn:iFormatSoapAPI", IsWrapped = true)]
    public class getSession
    {
        [MessageBodyMember(Namespace = "urn:iFormatSoapAPI", Order = 0)] public string username;
        [MessageBodyMember(Namespace = "urn:iFormatSoapAPI", Order = 1)] public string password;
    }

    [MessageContract(WrapperName = "getSessionResponse", WrapperNamespace = "urn:iFormatSoapAPI", IsWrapped = true)]
    public class getSessionResponse
    {
        [MessageBodyMember(Namespace = "urn:iFormatSoapAPI", Order = 0)] public iFSResp<iFSSession> getSessionResult;
    }

    [MessageContract(WrapperName = "getProducts", WrapperNamespace = "urn:iFormatSoapAPI", IsWrapped = true)]
    public class getProducts
    {
        [MessageBodyMember(Namespace = "urn:iFormatSoapAPI", Order = 0)] public string sessionID;
    }

    [MessageContract(WrapperName = "getProductsResponse", WrapperNamespace = "urn:iFormatSoapAPI", IsWrapped = true)]
    public class getProductsResponse
    {
        [MessageBodyMember(Namespace = "urn:iFormatSoapAPI", Order = 0)] public iFSResp<iFSProducts> getProductsResult;
    }

    [MessageContract(WrapperName = "createOrder", WrapperNamespace = "urn:iFormatSoapAPI", IsWrapped = true)]
    public class createOrder
    {
        [MessageBodyMember(Namespace = "urn:iFormatSoapAPI", Order = 0)] public string sessionID;
        [MessageBodyMember(Namespace = "urn:iFormatSoapAPI", Order = 1)] public string orderID;
        [MessageBodyMember(Namespace = "urn:iFormatSoapAPI", Order = 2)] public iFSCreateOrderReq[] items;
    }

    [MessageContract(WrapperName = "createOrderResponse", WrapperNamespace = "urn:iFormatSoapAPI", IsWrapped = true)]
    public class createOrderResponse
    {
        [MessageBodyMember(Namespace = "urn:iFormatSoapAPI", Order = 0)] public iFSResp<object> createOrderResult;
    }

    [MessageContract(WrapperName = "repeatOrder", WrapperNamespace = "urn:iFormatSoapAPI", IsWrapped = true)]
    public class repeatOrder
    {
        [MessageBodyMember(Namespace = "urn:iFormatSoapAPI", Order = 0)] public string sessionID;
        [MessageBodyMember(Namespace = "urn:iFormatSoapAPI", Order = 1)] public string orderID;
    }

    [MessageContract(WrapperName = "repeatOrderResponse", WrapperNamespace = "urn:iFormatSoapAPI", IsWrapped = true)]
    public class repeatOrderResponse
    {
        [MessageBodyMember(Namespace = "urn:iFormatSoapAPI", Order = 0)] public iFSResp<object> repeatOrderResult;
    }

    public class iFormatSoapAPIClient : ClientBase<iFormatSoapAPI>, iFormatSoapAPI
    {
        public iFormatSoapAPIClient()
            : base(global::calbetro.WSDL.Endpoints.Binding("calbetro.WSDL.iFormatAPI", "http://127.0.0.1/iformat/soap"),
                   global::calbetro.WSDL.Endpoints.Address("calbetro.WSDL.iFormatAPI", "http://127.0.0.1/iformat/soap"))
        {
        }

        public getSessionResponse getSession(getSession request) => Channel.getSession(request);

        public getProductsResponse getProducts(getProducts request) => Channel.getProducts(request);

        public createOrderResponse createOrder(createOrder request) => Channel.createOrder(request);

        public repeatOrderResponse repeatOrder(repeatOrder request) => Channel.repeatOrder(request);
    }
}
