// Stand-in for the maker's calbetro.WSDL.SandboxDHL / WebDHL clients of the DHL24 WebAPI (generated WCF proxies
// the first commit calls but does not hold): the operations and data that Parcel/Interface/DHL.cs uses, sent as
// SOAP over HTTP to the address of each namespace's appSettings key.

namespace calbetro.WSDL.SandboxDHL
{
    [System.ServiceModel.ServiceContract(Namespace = "https://dhl24.com.pl/webapi2/provider/service.html?ws=1", ConfigurationName = "calbetro.WSDL.SandboxDHL.DHL24WebapiPort")]
    public interface DHL24WebapiPort
    {
        [System.ServiceModel.OperationContract(Action = "https://dhl24.com.pl/webapi2/provider/service.html?ws=1#getVersion", ReplyAction = "*")]
        [System.ServiceModel.XmlSerializerFormat(SupportFaults = true)]
        string getVersion();

        /// <summary>
        /// In this stub PostalCodeServicesResponse declares no members, so the XmlSerializer skips
        /// every element of the reply and callers always get an empty object, unlike the generated
        /// class, whose properties hold the fields the service returns for the postal code.
        /// </summary>
        [System.ServiceModel.OperationContract(Action = "https://dhl24.com.pl/webapi2/provider/service.html?ws=1#getPostalCodeServices", ReplyAction = "*")]
        [System.ServiceModel.XmlSerializerFormat(SupportFaults = true)]
        PostalCodeServicesResponse getPostalCodeServices(AuthData authData, string postCode, string pickupDate, string city, string street, string houseNumber, string apartmentNumber);

        [System.ServiceModel.OperationContract(Action = "https://dhl24.com.pl/webapi2/provider/service.html?ws=1#getTrackAndTraceInfo", ReplyAction = "*")]
        [System.ServiceModel.XmlSerializerFormat(SupportFaults = true)]
        TrackAndTraceResponse getTrackAndTraceInfo(AuthData authData, string shipmentId);

        [System.ServiceModel.OperationContract(Action = "https://dhl24.com.pl/webapi2/provider/service.html?ws=1#deleteShipment", ReplyAction = "*")]
        [System.ServiceModel.XmlSerializerFormat(SupportFaults = true)]
        DeleteShipmentResponse deleteShipment(AuthData authData, DeleteShipmentRequest shipment);

        [System.ServiceModel.OperationContract(Action = "https://dhl24.com.pl/webapi2/provider/service.html?ws=1#getLabels", ReplyAction = "*")]
        [System.ServiceModel.XmlSerializerFormat(SupportFaults = true)]
        ItemToPrintResponse[] getLabels(AuthData authData, ItemToPrint[] itemsToPrint);

        [System.ServiceModel.OperationContract(Action = "https://dhl24.com.pl/webapi2/provider/service.html?ws=1#createShipments", ReplyAction = "*")]
        [System.ServiceModel.XmlSerializerFormat(SupportFaults = true)]
        CreateShipmentResponse[] createShipments(AuthData authData, ShipmentFullData[] shipments);

    }

    public partial class DHL24WebapiPortClient : System.ServiceModel.ClientBase<DHL24WebapiPort>, DHL24WebapiPort
    {
        /// <summary>
        /// The address comes from the appSettings key "calbetro.WSDL.SandboxDHL", else it is this machine.
        /// </summary>
        public DHL24WebapiPortClient() : base(global::calbetro.WSDL.Endpoints.Binding("calbetro.WSDL.SandboxDHL", "http://127.0.0.1:47931/dhl24/sandbox"), global::calbetro.WSDL.Endpoints.Address("calbetro.WSDL.SandboxDHL", "http://127.0.0.1:47931/dhl24/sandbox"))
        {
        }

        /// <summary>
        /// Only the parameterless constructor exists in this stub, so callers cannot pass an
        /// endpoint configuration name or their own binding and address, as the constructors of a
        /// generated WCF client class allow.
        /// </summary>
        public string getVersion() => Channel.getVersion();

        public PostalCodeServicesResponse getPostalCodeServices(AuthData authData, string postCode, string pickupDate, string city, string street, string houseNumber, string apartmentNumber) => Channel.getPostalCodeServices(authData, postCode, pickupDate, city, street, houseNumber, apartmentNumber);

        public TrackAndTraceResponse getTrackAndTraceInfo(AuthData authData, string shipmentId) => Channel.getTrackAndTraceInfo(authData, shipmentId);

        public DeleteShipmentResponse deleteShipment(AuthData authData, DeleteShipmentRequest shipment) => Channel.deleteShipment(authData, shipment);

        public ItemToPrintResponse[] getLabels(AuthData authData, ItemToPrint[] itemsToPrint) => Channel.getLabels(authData, itemsToPrint);

        public CreateShipmentResponse[] createShipments(AuthData authData, ShipmentFullData[] shipments) => Channel.createShipments(authData, shipments);
    }

    [System.Xml.Serialization.XmlType(Namespace = "https://dhl24.com.pl/webapi2/provider/service.html?ws=1")]
    public partial class AuthData
    {
        public string username { get; set; }
        public string password { get; set; }
    }

    [System.Xml.Serialization.XmlType(Namespace = "https://dhl24.com.pl/webapi2/provider/service.html?ws=1")]
    public partial class PostalCodeServicesResponse
    {
    }

    [System.Xml.Serialization.XmlType(Namespace = "https://dhl24.com.pl/webapi2/provider/service.html?ws=1")]
    public partial class TrackAndTraceResponse
    {
        public string shipmentId { get; set; }
        public TrackAndTraceEvent[] events { get; set; }
    }

    [System.Xml.Serialization.XmlType(Namespace = "https://dhl24.com.pl/webapi2/provider/service.html?ws=1")]
    public partial class TrackAndTraceEvent
    {
        public string status { get; set; }
        public string description { get; set; }
        public string terminal { get; set; }
        public string timestamp { get; set; }
    }

    [System.Xml.Serialization.XmlType(Namespace = "https://dhl24.com.pl/webapi2/provider/service.html?ws=1")]
    public partial class DeleteShipmentRequest
    {
        public string shipmentIdentificationNumber { get; set; }
        public string dispatchIdentificationNumber { get; set; }
    }

    [System.Xml.Serialization.XmlType(Namespace = "https://dhl24.com.pl/webapi2/provider/service.html?ws=1")]
    public partial class DeleteShipmentResponse
    {
        public string id { get; set; }
        public bool? result { get; set; }
        public string error { get; set; }
    }

    [System.Xml.Serialization.XmlType(Namespace = "https://dhl24.com.pl/webapi2/provider/service.html?ws=1")]
    public partial class ItemToPrint
    {
        public string labelType { get; set; }
        public string shipmentId { get; set; }
    }

    [System.Xml.Serialization.XmlType(Namespace = "https://dhl24.com.pl/webapi2/provider/service.html?ws=1")]
    public partial class ItemToPrintResponse
    {
        public string labelType { get; set; }
        public string labelFormat { get; set; }
        public string labelData { get; set; }
        public string shipmentId { get; set; }
    }

    [System.Xml.Serialization.XmlType(Namespace = "https://dhl24.com.pl/webapi2/provider/service.html?ws=1")]
    public partial class CreateShipmentResponse
    {
        public string shipmentId { get; set; }
        public string orderStatus { get; set; }
    }

    [System.Xml.Serialization.XmlType(Namespace = "https://dhl24.com.pl/webapi2/provider/service.html?ws=1")]
    public partial class ShipmentFullData
    {
        public AddressData shipper { get; set; }
        public ReceiverAddressData receiver { get; set; }
        public PieceDefinition[] pieceList { get; set; }
        public PaymentData payment { get; set; }
        public ServiceDefinition service { get; set; }
        public string shipmentDate { get; set; }
        public bool skipRestrictionCheck { get; set; }
        public string comment { get; set; }
        public string content { get; set; }
        public string reference { get; set; }
    }

    [System.Xml.Serialization.XmlType(Namespace = "https://dhl24.com.pl/webapi2/provider/service.html?ws=1")]
    public partial class AddressData
    {
        /// <summary>
        /// This stub's AddressData holds only name and address fields, so contact person, phone and
        /// e-mail cannot be sent with the shipper, unlike the DHL24 class, which carries them.
        /// </summary>
        public string name { get; set; }
        public string postalCode { get; set; }
        public string city { get; set; }
        public string street { get; set; }
        public string houseNumber { get; set; }
        public string apartmentNumber { get; set; }
    }

    [System.Xml.Serialization.XmlType(Namespace = "https://dhl24.com.pl/webapi2/provider/service.html?ws=1")]
    public partial class ReceiverAddressData
    {
        public string addressType { get; set; }
        public string country { get; set; }
        public bool? isPackstation { get; set; }
        public bool? isPostfiliale { get; set; }
        public string postnummer { get; set; }
        public string name { get; set; }
        public string postalCode { get; set; }
        public string city { get; set; }
        public string street { get; set; }
        public string houseNumber { get; set; }
        public string apartmentNumber { get; set; }
    }

    [System.Xml.Serialization.XmlType(Namespace = "https://dhl24.com.pl/webapi2/provider/service.html?ws=1")]
    public partial class PieceDefinition
    {
        public string type { get; set; }
        public int? width { get; set; }
        public int? height { get; set; }
        public int? length { get; set; }
        public float? weight { get; set; }
        public int quantity { get; set; }
        public bool nonStandard { get; set; }
    }

    [System.Xml.Serialization.XmlType(Namespace = "https://dhl24.com.pl/webapi2/provider/service.html?ws=1")]
    public partial class PaymentData
    {
        public string paymentMethod { get; set; }
        public string payerType { get; set; }
        public string accountNumber { get; set; }
        public string costsCenter { get; set; }
    }

    [System.Xml.Serialization.XmlType(Namespace = "https://dhl24.com.pl/webapi2/provider/service.html?ws=1")]
    public partial class ServiceDefinition
    {
        public string product { get; set; }
        public bool collectOnDelivery { get; set; }
        public float collectOnDeliveryValue { get; set; }
        public string collectOnDeliveryForm { get; set; }
        public string collectOnDeliveryReference { get; set; }
        public bool insurance { get; set; }
        public float insuranceValue { get; set; }
    }
}

namespace calbetro.WSDL.WebDHL
{
    [System.ServiceModel.ServiceContract(Namespace = "https://dhl24.com.pl/webapi2/provider/service.html?ws=1", ConfigurationName = "calbetro.WSDL.WebDHL.DHL24WebapiPort")]
    public interface DHL24WebapiPort
    {
        [System.ServiceModel.OperationContract(Action = "https://dhl24.com.pl/webapi2/provider/service.html?ws=1#getVersion", ReplyAction = "*")]
        [System.ServiceModel.XmlSerializerFormat(SupportFaults = true)]
        string getVersion();

        [System.ServiceModel.OperationContract(Action = "https://dhl24.com.pl/webapi2/provider/service.html?ws=1#getPostalCodeServices", ReplyAction = "*")]
        [System.ServiceModel.XmlSerializerFormat(SupportFaults = true)]
        PostalCodeServicesResponse getPostalCodeServices(AuthData authData, string postCode, string pickupDate, string city, string street, string houseNumber, string apartmentNumber);

        [System.ServiceModel.OperationContract(Action = "https://dhl24.com.pl/webapi2/provider/service.html?ws=1#getTrackAndTraceInfo", ReplyAction = "*")]
        [System.ServiceModel.XmlSerializerFormat(SupportFaults = true)]
        TrackAndTraceResponse getTrackAndTraceInfo(AuthData authData, string shipmentId);

        [System.ServiceModel.OperationContract(Action = "https://dhl24.com.pl/webapi2/provider/service.html?ws=1#deleteShipment", ReplyAction = "*")]
        [System.ServiceModel.XmlSerializerFormat(SupportFaults = true)]
        DeleteShipmentResponse deleteShipment(AuthData authData, DeleteShipmentRequest shipment);

        [System.ServiceModel.OperationContract(Action = "https://dhl24.com.pl/webapi2/provider/service.html?ws=1#getLabels", ReplyAction = "*")]
        [System.ServiceModel.XmlSerializerFormat(SupportFaults = true)]
        ItemToPrintResponse[] getLabels(AuthData authData, ItemToPrint[] itemsToPrint);

        [System.ServiceModel.OperationContract(Action = "https://dhl24.com.pl/webapi2/provider/service.html?ws=1#createShipments", ReplyAction = "*")]
        [System.ServiceModel.XmlSerializerFormat(SupportFaults = true)]
        CreateShipmentResponse[] createShipments(AuthData authData, ShipmentFullData[] shipments);

    }

    public partial class DHL24WebapiPortClient : System.ServiceModel.ClientBase<DHL24WebapiPort>, DHL24WebapiPort
    {
        /// <summary>
        /// The address comes from the appSettings key "calbetro.WSDL.WebDHL", else it is this machine.
        /// </summary>
        public DHL24WebapiPortClient() : base(global::calbetro.WSDL.Endpoints.Binding("calbetro.WSDL.WebDHL", "http://127.0.0.1:47931/dhl24"), global::calbetro.WSDL.Endpoints.Address("calbetro.WSDL.WebDHL", "http://127.0.0.1:47931/dhl24"))
        {
        }

        public string getVersion() => Channel.getVersion();

        public PostalCodeServicesResponse getPostalCodeServices(AuthData authData, string postCode, string pickupDate, string city, string street, string houseNumber, string apartmentNumber) => Channel.getPostalCodeServices(authData, postCode, pickupDate, city, street, houseNumber, apartmentNumber);

        public TrackAndTraceResponse getTrackAndTraceInfo(AuthData authData, string shipmentId) => Channel.getTrackAndTraceInfo(authData, shipmentId);

        public DeleteShipmentResponse deleteShipment(AuthData authData, DeleteShipmentRequest shipment) => Channel.deleteShipment(authData, shipment);

        public ItemToPrintResponse[] getLabels(AuthData authData, ItemToPrint[] itemsToPrint) => Channel.getLabels(authData, itemsToPrint);

        public CreateShipmentResponse[] createShipments(AuthData authData, ShipmentFullData[] shipments) => Channel.createShipments(authData, shipments);
    }

    [System.Xml.Serialization.XmlType(Namespace = "https://dhl24.com.pl/webapi2/provider/service.html?ws=1")]
    public partial class AuthData
    {
        public string username { get; set; }
        public string password { get; set; }
    }

    [System.Xml.Serialization.XmlType(Namespace = "https://dhl24.com.pl/webapi2/provider/service.html?ws=1")]
    public partial class PostalCodeServicesResponse
    {
    }

    [System.Xml.Serialization.XmlType(Namespace = "https://dhl24.com.pl/webapi2/provider/service.html?ws=1")]
    public partial class TrackAndTraceResponse
    {
        public string shipmentId { get; set; }
        public TrackAndTraceEvent[] events { get; set; }
    }

    [System.Xml.Serialization.XmlType(Namespace = "https://dhl24.com.pl/webapi2/provider/service.html?ws=1")]
    public partial class TrackAndTraceEvent
    {
        public string status { get; set; }
        public string description { get; set; }
        public string terminal { get; set; }
        public string timestamp { get; set; }
    }

    [System.Xml.Serialization.XmlType(Namespace = "https://dhl24.com.pl/webapi2/provider/service.html?ws=1")]
    public partial class DeleteShipmentRequest
    {
        public string shipmentIdentificationNumber { get; set; }
        public string dispatchIdentificationNumber { get; set; }
    }

    [System.Xml.Serialization.XmlType(Namespace = "https://dhl24.com.pl/webapi2/provider/service.html?ws=1")]
    public partial class DeleteShipmentResponse
    {
        public string id { get; set; }
        public bool? result { get; set; }
        public string error { get; set; }
    }

    [System.Xml.Serialization.XmlType(Namespace = "https://dhl24.com.pl/webapi2/provider/service.html?ws=1")]
    public partial class ItemToPrint
    {
        public string labelType { get; set; }
        public string shipmentId { get; set; }
    }

    [System.Xml.Serialization.XmlType(Namespace = "https://dhl24.com.pl/webapi2/provider/service.html?ws=1")]
    public partial class ItemToPrintResponse
    {
        public string labelType { get; set; }
        public string labelFormat { get; set; }
        public string labelData { get; set; }
        public string shipmentId { get; set; }
    }

    [System.Xml.Serialization.XmlType(Namespace = "https://dhl24.com.pl/webapi2/provider/service.html?ws=1")]
    public partial class CreateShipmentResponse
    {
        public string shipmentId { get; set; }
        public string orderStatus { get; set; }
    }

    [System.Xml.Serialization.XmlType(Namespace = "https://dhl24.com.pl/webapi2/provider/service.html?ws=1")]
    public partial class ShipmentFullData
    {
        public AddressData shipper { get; set; }
        public ReceiverAddressData receiver { get; set; }
        public PieceDefinition[] pieceList { get; set; }
        public PaymentData payment { get; set; }
        public ServiceDefinition service { get; set; }
        public string shipmentDate { get; set; }
        public bool skipRestrictionCheck { get; set; }
        public string comment { get; set; }
        public string content { get; set; }
        public string reference { get; set; }
    }

    [System.Xml.Serialization.XmlType(Namespace = "https://dhl24.com.pl/webapi2/provider/service.html?ws=1")]
    public partial class AddressData
    {
        public string name { get; set; }
        public string postalCode { get; set; }
        public string city { get; set; }
        public string street { get; set; }
        public string houseNumber { get; set; }
        public string apartmentNumber { get; set; }
    }

    [System.Xml.Serialization.XmlType(Namespace = "https://dhl24.com.pl/webapi2/provider/service.html?ws=1")]
    public partial class ReceiverAddressData
    {
        public string addressType { get; set; }
        public string country { get; set; }
        public bool? isPackstation { get; set; }
        public bool? isPostfiliale { get; set; }
        public string postnummer { get; set; }
        public string name { get; set; }
        public string postalCode { get; set; }
        public string city { get; set; }
        public string street { get; set; }
        public string houseNumber { get; set; }
        public string apartmentNumber { get; set; }
    }

    [System.Xml.Serialization.XmlType(Namespace = "https://dhl24.com.pl/webapi2/provider/service.html?ws=1")]
    public partial class PieceDefinition
    {
        public string type { get; set; }
        public int? width { get; set; }
        public int? height { get; set; }
        public int? length { get; set; }
        public float? weight { get; set; }
        public int quantity { get; set; }
        public bool nonStandard { get; set; }
    }

    [System.Xml.Serialization.XmlType(Namespace = "https://dhl24.com.pl/webapi2/provider/service.html?ws=1")]
    public partial class PaymentData
    {
        public string paymentMethod { get; set; }
        public string payerType { get; set; }
        public string accountNumber { get; set; }
        public string costsCenter { get; set; }
    }

    [System.Xml.Serialization.XmlType(Namespace = "https://dhl24.com.pl/webapi2/provider/service.html?ws=1")]
    public partial class ServiceDefinition
    {
        public string product { get; set; }
        public bool collectOnDelivery { get; set; }
        public float collectOnDeliveryValue { get; set; }
        public string collectOnDeliveryForm { get; set; }
        public string collectOnDeliveryReference { get; set; }
        public bool insurance { get; set; }
        public float insuranceValue { get; set; }
    }
}
