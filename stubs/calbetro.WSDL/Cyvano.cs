// Stand-in for the maker's calbetro.WSDL.SandBoxCyvano / WebCyvano clients of the CYVANO order service (generated
// WCF proxies the first commit calls but does not hold): the operations and data that Parcel/Interface/Cyvano.cs
// uses, sent as SOAP over HTTP to the address of each namespace's appSettings key.

namespace calbetro.WSDL.SandBoxCyvano
{
    /// <summary>
    /// The constructor gives ClientBase an explicit binding and address, so this ConfigurationName
    /// never selects a client endpoint from the config file in this stub. A generated proxy's
    /// parameterless constructor reads that endpoint from the client section of the config file.
    /// </summary>
    [System.ServiceModel.ServiceContract(Namespace = "http://cyvano.example/ws/", ConfigurationName = "calbetro.WSDL.SandBoxCyvano.ServicePort")]
    public interface ServicePort
    {
        [System.ServiceModel.OperationContract(Action = "http://cyvano.example/ws/#addOrder", ReplyAction = "*")]
        [System.ServiceModel.XmlSerializerFormat(SupportFaults = true)]
        ReturnInfo addOrder(Auth auth, Order order, ref ErrorCodesResult[] errors, ref string orderId);

        [System.ServiceModel.OperationContract(Action = "http://cyvano.example/ws/#getEvents", ReplyAction = "*")]
        [System.ServiceModel.XmlSerializerFormat(SupportFaults = true)]
        ReturnInfo getEvents(Auth auth, Shipment[] shipments, ref ShipmentsResult[] shipmentsResult);

        [System.ServiceModel.OperationContract(Action = "http://cyvano.example/ws/#getDocument", ReplyAction = "*")]
        [System.ServiceModel.XmlSerializerFormat(SupportFaults = true)]
        ReturnInfo getDocument(Auth auth, ref string docType, ref string orderId, ref string shipmentId, ref string colliId, Colli[] colli);

    }

    public partial class ServicePortClient : System.ServiceModel.ClientBase<ServicePort>, ServicePort
    {
        /// <summary>
        /// The address comes from the appSettings key "calbetro.WSDL.SandBoxCyvano", else it is this machine.
        /// </summary>
        public ServicePortClient() : base(global::calbetro.WSDL.Endpoints.Binding("calbetro.WSDL.SandBoxCyvano", "http://127.0.0.1:47934/cyvano/sandbox"), global::calbetro.WSDL.Endpoints.Address("calbetro.WSDL.SandBoxCyvano", "http://127.0.0.1:47934/cyvano/sandbox"))
        {
        }

        public ReturnInfo addOrder(Auth auth, Order order, ref ErrorCodesResult[] errors, ref string orderId) => Channel.addOrder(auth, order, ref errors, ref orderId);

        public ReturnInfo getEvents(Auth auth, Shipment[] shipments, ref ShipmentsResult[] shipmentsResult) => Channel.getEvents(auth, shipments, ref shipmentsResult);

        public ReturnInfo getDocument(Auth auth, ref string docType, ref string orderId, ref string shipmentId, ref string colliId, Colli[] colli) => Channel.getDocument(auth, ref docType, ref orderId, ref shipmentId, ref colliId, colli);
    }

    [System.Xml.Serialization.XmlType(Namespace = "http://cyvano.example/ws/")]
    public partial class Auth
    {
        public string login { get; set; }
        public string password { get; set; }
    }

    [System.Xml.Serialization.XmlType(Namespace = "http://cyvano.example/ws/")]
    public partial class ReturnInfo
    {
        public bool success { get; set; }
        public string returnCode { get; set; }
        public string returnDesc { get; set; }
    }

    [System.Xml.Serialization.XmlType(Namespace = "http://cyvano.example/ws/")]
    public partial class ErrorCodesResult
    {
        public string code { get; set; }
        public string message { get; set; }
    }

    [System.Xml.Serialization.XmlType(Namespace = "http://cyvano.example/ws/")]
    public partial class Order
    {
        public OrderHeader header { get; set; }
        public Address loadingAddress { get; set; }
        public Address unloadingAddress { get; set; }
        public Address shipper { get; set; }
        public Package[] packages { get; set; }
        public AdditionalService[] additionalServices { get; set; }
    }

    [System.Xml.Serialization.XmlType(Namespace = "http://cyvano.example/ws/")]
    public partial class OrderHeader
    {
        public string orderType { get; set; }
        public string currency { get; set; }
        public string reference { get; set; }
        public string descriptionOfGoods { get; set; }
        public string remarks { get; set; }
    }

    [System.Xml.Serialization.XmlType(Namespace = "http://cyvano.example/ws/")]
    public partial class Address
    {
        public string name { get; set; }
        public string person { get; set; }
        public string street { get; set; }
        public string streetNo { get; set; }
        public string postCode { get; set; }
        public string city { get; set; }
        public string country { get; set; }
        public string phone { get; set; }
        public string mobilePhone { get; set; }
        public string email { get; set; }
    }

    [System.Xml.Serialization.XmlType(Namespace = "http://cyvano.example/ws/")]
    public partial class Package
    {
        public string symbol { get; set; }
        public string quantity { get; set; }
        public decimal weightKg { get; set; }
        public string lenghtCm { get; set; }
        public string widthCm { get; set; }
        public string heightCm { get; set; }
    }

    [System.Xml.Serialization.XmlType(Namespace = "http://cyvano.example/ws/")]
    public partial class AdditionalService
    {
        public string symbol { get; set; }
        public bool bool1 { get; set; }
        public decimal decimal1 { get; set; }
        public bool decimal1Specified { get; set; }
        public string varchar1 { get; set; }
        public string varchar2 { get; set; }
    }

    [System.Xml.Serialization.XmlType(Namespace = "http://cyvano.example/ws/")]
    public partial class Shipment
    {
        public string shipmentNo { get; set; }
    }

    [System.Xml.Serialization.XmlType(Namespace = "http://cyvano.example/ws/")]
    public partial class ShipmentsResult
    {
        public string shipmentNo { get; set; }
        public Event[] events { get; set; }
    }

    [System.Xml.Serialization.XmlType(Namespace = "http://cyvano.example/ws/")]
    public partial class Event
    {
        public string code { get; set; }
        public string description { get; set; }
        public string location { get; set; }
        public System.DateTime date { get; set; }
        public System.DateTime time { get; set; }
    }

    [System.Xml.Serialization.XmlType(Namespace = "http://cyvano.example/ws/")]
    public partial class Colli
    {
        public string colliNo { get; set; }
    }
}

namespace calbetro.WSDL.WebCyvano
{
    [System.ServiceModel.ServiceContract(Namespace = "http://cyvano.example/ws/", ConfigurationName = "calbetro.WSDL.WebCyvano.ServicePort")]
    public interface ServicePort
    {
        [System.ServiceModel.OperationContract(Action = "http://cyvano.example/ws/#addOrder", ReplyAction = "*")]
        [System.ServiceModel.XmlSerializerFormat(SupportFaults = true)]
        ReturnInfo addOrder(Auth auth, Order order, ref ErrorCodesResult[] errors, ref string orderId);

        [System.ServiceModel.OperationContract(Action = "http://cyvano.example/ws/#getEvents", ReplyAction = "*")]
        [System.ServiceModel.XmlSerializerFormat(SupportFaults = true)]
        ReturnInfo getEvents(Auth auth, Shipment[] shipments, ref ShipmentsResult[] shipmentsResult);

        [System.ServiceModel.OperationContract(Action = "http://cyvano.example/ws/#getDocument", ReplyAction = "*")]
        [System.ServiceModel.XmlSerializerFormat(SupportFaults = true)]
        ReturnInfo getDocument(Auth auth, ref string docType, ref string orderId, ref string shipmentId, ref string colliId, Colli[] colli);

    }

    public partial class ServicePortClient : System.ServiceModel.ClientBase<ServicePort>, ServicePort
    {
        /// <summary>
        /// The address comes from the appSettings key "calbetro.WSDL.WebCyvano", else it is this machine.
        /// </summary>
        public ServicePortClient() : base(global::calbetro.WSDL.Endpoints.Binding("calbetro.WSDL.WebCyvano", "http://127.0.0.1:47934/cyvano"), global::calbetro.WSDL.Endpoints.Address("calbetro.WSDL.WebCyvano", "http://127.0.0.1:47934/cyvano"))
        {
        }

        public ReturnInfo addOrder(Auth auth, Order order, ref ErrorCodesResult[] errors, ref string orderId) => Channel.addOrder(auth, order, ref errors, ref orderId);

        public ReturnInfo getEvents(Auth auth, Shipment[] shipments, ref ShipmentsResult[] shipmentsResult) => Channel.getEvents(auth, shipments, ref shipmentsResult);

        public ReturnInfo getDocument(Auth auth, ref string docType, ref string orderId, ref string shipmentId, ref string colliId, Colli[] colli) => Channel.getDocument(auth, ref docType, ref orderId, ref shipmentId, ref colliId, colli);
    }

    [System.Xml.Serialization.XmlType(Namespace = "http://cyvano.example/ws/")]
    public partial class Auth
    {
        public string login { get; set; }
        public string password { get; set; }
    }

    [System.Xml.Serialization.XmlType(Namespace = "http://cyvano.example/ws/")]
    public partial class ReturnInfo
    {
        public bool success { get; set; }
        public string returnCode { get; set; }
        public string returnDesc { get; set; }
    }

    [System.Xml.Serialization.XmlType(Namespace = "http://cyvano.example/ws/")]
    public partial class ErrorCodesResult
    {
        public string code { get; set; }
        public string message { get; set; }
    }

    [System.Xml.Serialization.XmlType(Namespace = "http://cyvano.example/ws/")]
    public partial class Order
    {
        public OrderHeader header { get; set; }
        public Address loadingAddress { get; set; }
        public Address unloadingAddress { get; set; }
        public Address shipper { get; set; }
        public Package[] packages { get; set; }
        public AdditionalService[] additionalServices { get; set; }
    }

    [System.Xml.Serialization.XmlType(Namespace = "http://cyvano.example/ws/")]
    public partial class OrderHeader
    {
        public string orderType { get; set; }
        public string currency { get; set; }
        public string reference { get; set; }
        public string descriptionOfGoods { get; set; }
        public string remarks { get; set; }
    }

    [System.Xml.Serialization.XmlType(Namespace = "http://cyvano.example/ws/")]
    public partial class Address
    {
        public string name { get; set; }
        public string person { get; set; }
        public string street { get; set; }
        public string streetNo { get; set; }
        public string postCode { get; set; }
        public string city { get; set; }
        public string country { get; set; }
        public string phone { get; set; }
        public string mobilePhone { get; set; }
        public string email { get; set; }
    }

    [System.Xml.Serialization.XmlType(Namespace = "http://cyvano.example/ws/")]
    public partial class Package
    {
        public string symbol { get; set; }
        public string quantity { get; set; }
        public decimal weightKg { get; set; }
        public string lenghtCm { get; set; }
        public string widthCm { get; set; }
        public string heightCm { get; set; }
    }

    [System.Xml.Serialization.XmlType(Namespace = "http://cyvano.example/ws/")]
    public partial class AdditionalService
    {
        public string symbol { get; set; }
        public bool bool1 { get; set; }
        public decimal decimal1 { get; set; }
        public bool decimal1Specified { get; set; }
        public string varchar1 { get; set; }
        public string varchar2 { get; set; }
    }

    [System.Xml.Serialization.XmlType(Namespace = "http://cyvano.example/ws/")]
    public partial class Shipment
    {
        public string shipmentNo { get; set; }
    }

    [System.Xml.Serialization.XmlType(Namespace = "http://cyvano.example/ws/")]
    public partial class ShipmentsResult
    {
        public string shipmentNo { get; set; }
        public Event[] events { get; set; }
    }

    [System.Xml.Serialization.XmlType(Namespace = "http://cyvano.example/ws/")]
    public partial class Event
    {
        public string code { get; set; }
        public string description { get; set; }
        public string location { get; set; }
        public System.DateTime date { get; set; }
        public System.DateTime time { get; set; }
    }

    [System.Xml.Serialization.XmlType(Namespace = "http://cyvano.example/ws/")]
    public partial class Colli
    {
        public string colliNo { get; set; }
    }
}
