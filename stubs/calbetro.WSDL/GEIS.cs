// Stand-in for the maker's calbetro.WSDL.SandboxGEIS / WebGEIS clients of the GEIS GService (generated WCF
// proxies the first commit calls but does not hold): the operations and data that Parcel/Interface/GEIS.cs uses,
// sent as SOAP over HTTP to the address of each namespace's appSettings key.

namespace calbetro.WSDL.SandboxGEIS
{
    /// <summary>
    /// The real generated proxy's parameterless constructor takes its endpoint from the
    /// system.serviceModel client entry whose contract matches this ConfigurationName. This stub's
    /// constructor instead gives ClientBase a binding and address built in code from appSettings,
    /// so that client entry is not read.
    /// </summary>
    [System.ServiceModel.ServiceContract(Namespace = "http://GService.geis.cz/", ConfigurationName = "calbetro.WSDL.SandboxGEIS.IGService")]
    public interface IGService
    {
        [System.ServiceModel.OperationContract(Action = "http://GService.geis.cz/#IsHealthy", ReplyAction = "*")]
        [System.ServiceModel.XmlSerializerFormat(SupportFaults = true)]
        HealhtyResponse IsHealthy(string apiKey);

        [System.ServiceModel.OperationContract(Action = "http://GService.geis.cz/#WrapList", ReplyAction = "*")]
        [System.ServiceModel.XmlSerializerFormat(SupportFaults = true)]
        WrapListResponse WrapList(RequestOfWrapRequestHUsxwOXq request);

        [System.ServiceModel.OperationContract(Action = "http://GService.geis.cz/#ShipmentStatus", ReplyAction = "*")]
        [System.ServiceModel.XmlSerializerFormat(SupportFaults = true)]
        ShipmentStatusListResponse ShipmentStatus(RequestOfShipmentStatusRequestHUsxwOXq request);

        [System.ServiceModel.OperationContract(Action = "http://GService.geis.cz/#DeleteShipment", ReplyAction = "*")]
        [System.ServiceModel.XmlSerializerFormat(SupportFaults = true)]
        DeleteShipmentResponse DeleteShipment(RequestOfDeleteShipmentRequestHUsxwOXq request);

        [System.ServiceModel.OperationContract(Action = "http://GService.geis.cz/#GetLabel", ReplyAction = "*")]
        [System.ServiceModel.XmlSerializerFormat(SupportFaults = true)]
        LabelListResponse GetLabel(RequestOfLabelRequestHUsxwOXq request);

        [System.ServiceModel.OperationContract(Action = "http://GService.geis.cz/#GetPickupList", ReplyAction = "*")]
        [System.ServiceModel.XmlSerializerFormat(SupportFaults = true)]
        PickupListResponse GetPickupList(RequestOfPickupListRequestHUsxwOXq request);

        [System.ServiceModel.OperationContract(Action = "http://GService.geis.cz/#InsertExport", ReplyAction = "*")]
        [System.ServiceModel.XmlSerializerFormat(SupportFaults = true)]
        ExportListResponse InsertExport(RequestOfExportRequestHUsxwOXq request);

    }

    public partial class GServiceClient : System.ServiceModel.ClientBase<IGService>, IGService
    {
        /// <summary>
        /// The address comes from the appSettings key "calbetro.WSDL.SandboxGEIS", else it is this machine.
        /// </summary>
        public GServiceClient() : base(global::calbetro.WSDL.Endpoints.Binding("calbetro.WSDL.SandboxGEIS", "http://127.0.0.1:47932/geis/sandbox"), global::calbetro.WSDL.Endpoints.Address("calbetro.WSDL.SandboxGEIS", "http://127.0.0.1:47932/geis/sandbox"))
        {
        }

        public HealhtyResponse IsHealthy(string apiKey) => Channel.IsHealthy(apiKey);

        public WrapListResponse WrapList(RequestOfWrapRequestHUsxwOXq request) => Channel.WrapList(request);

        public ShipmentStatusListResponse ShipmentStatus(RequestOfShipmentStatusRequestHUsxwOXq request) => Channel.ShipmentStatus(request);

        public DeleteShipmentResponse DeleteShipment(RequestOfDeleteShipmentRequestHUsxwOXq request) => Channel.DeleteShipment(request);

        public LabelListResponse GetLabel(RequestOfLabelRequestHUsxwOXq request) => Channel.GetLabel(request);

        public PickupListResponse GetPickupList(RequestOfPickupListRequestHUsxwOXq request) => Channel.GetPickupList(request);

        public ExportListResponse InsertExport(RequestOfExportRequestHUsxwOXq request) => Channel.InsertExport(request);
    }

    [System.Xml.Serialization.XmlType(Namespace = "http://GService.geis.cz/")]
    public enum Language
    {
        pl,
    }

    [System.Xml.Serialization.XmlType(Namespace = "http://GService.geis.cz/")]
    public enum ResponseStatus
    {
        OK,
        NO_CONTENT,
        ERROR,
        INVALID_REQUEST,
    }

    [System.Xml.Serialization.XmlType(Namespace = "http://GService.geis.cz/")]
    public enum DistributionChannel
    {
        API_WEB,
    }

    [System.Xml.Serialization.XmlType(Namespace = "http://GService.geis.cz/")]
    public enum DS_Usgudhuhi
    {
        COD,
        POJ,
    }

    [System.Xml.Serialization.XmlType(Namespace = "http://GService.geis.cz/")]
    public enum LabelType
    {
        pdfplain,
        zpl,
    }

    [System.Xml.Serialization.XmlType(Namespace = "http://GService.geis.cz/")]
    public partial class HealhtyResponse
    {
        public string Status { get; set; }
    }

    [System.Xml.Serialization.XmlType(Namespace = "http://GService.geis.cz/")]
    public partial class RequestHeader
    {
        public string CustomerCode { get; set; }
        public string Password { get; set; }
        public Language Language { get; set; }
    }

    [System.Xml.Serialization.XmlType(Namespace = "http://GService.geis.cz/")]
    public partial class RequestOfWrapRequestHUsxwOXq
    {
        public RequestHeader Header { get; set; }
    }

    [System.Xml.Serialization.XmlType(Namespace = "http://GService.geis.cz/")]
    public partial class RequestOfShipmentStatusRequestHUsxwOXq
    {
        public RequestHeader Header { get; set; }
        public ShipmentStatusRequest RequestObject { get; set; }
    }

    [System.Xml.Serialization.XmlType(Namespace = "http://GService.geis.cz/")]
    public partial class RequestOfDeleteShipmentRequestHUsxwOXq
    {
        public RequestHeader Header { get; set; }
        public DeleteShipmentRequest RequestObject { get; set; }
    }

    [System.Xml.Serialization.XmlType(Namespace = "http://GService.geis.cz/")]
    public partial class RequestOfLabelRequestHUsxwOXq
    {
        public RequestHeader Header { get; set; }
        public LabelRequest RequestObject { get; set; }
    }

    [System.Xml.Serialization.XmlType(Namespace = "http://GService.geis.cz/")]
    public partial class RequestOfPickupListRequestHUsxwOXq
    {
        public RequestHeader Header { get; set; }
        public PickupListRequest RequestObject { get; set; }
    }

    [System.Xml.Serialization.XmlType(Namespace = "http://GService.geis.cz/")]
    public partial class RequestOfExportRequestHUsxwOXq
    {
        public RequestHeader Header { get; set; }
        public ExportRequest RequestObject { get; set; }
    }

    [System.Xml.Serialization.XmlType(Namespace = "http://GService.geis.cz/")]
    public partial class ShipmentStatusRequest
    {
        public ShipmentStatusItem[] ShipmentsNumbers { get; set; }
    }

    [System.Xml.Serialization.XmlType(Namespace = "http://GService.geis.cz/")]
    public partial class ShipmentStatusItem
    {
        public string ShipmentNumber { get; set; }
    }

    [System.Xml.Serialization.XmlType(Namespace = "http://GService.geis.cz/")]
    public partial class DeleteShipmentRequest
    {
        public DeleteShipmentItem[] ShipmentsNumbers { get; set; }
    }

    [System.Xml.Serialization.XmlType(Namespace = "http://GService.geis.cz/")]
    public partial class DeleteShipmentItem
    {
        public int DistributionChannel { get; set; }
        public string ShipmentNumber { get; set; }
    }

    [System.Xml.Serialization.XmlType(Namespace = "http://GService.geis.cz/")]
    public partial class LabelRequest
    {
        public int DistributionChannel { get; set; }
        public int Format { get; set; }
        public int Position { get; set; }
        public int Resolution { get; set; }
        public LabelItem[] ShipmentNumbers { get; set; }
    }

    [System.Xml.Serialization.XmlType(Namespace = "http://GService.geis.cz/")]
    public partial class LabelItem
    {
        public string ShipmentNumber { get; set; }
    }

    [System.Xml.Serialization.XmlType(Namespace = "http://GService.geis.cz/")]
    public partial class PickupListRequest
    {
        public System.DateTime ExpeditionCreateDate { get; set; }
        public int DistributionChannel { get; set; }
    }

    [System.Xml.Serialization.XmlType(Namespace = "http://GService.geis.cz/")]
    public partial class ExportRequest
    {
        public Address CoverAddress { get; set; }
        public Address DeliveryAddress { get; set; }
        public Contact SenderContact { get; set; }
        public Contact DeliveryContact { get; set; }
        public int DistributionChannel { get; set; }
        public bool ExWorks { get; set; }
        public bool MergedShipment { get; set; }
        public bool PersonalPickUp { get; set; }
        public System.DateTime PickUpDate { get; set; }
        public string Note { get; set; }
        public string NoteDriver { get; set; }
        public string PartnerNumber { get; set; }
        public string Reference { get; set; }
        public decimal Weight { get; set; }
        public ExportItem[] ExportItems { get; set; }
        public ExportService[] ExportServices { get; set; }
    }

    [System.Xml.Serialization.XmlType(Namespace = "http://GService.geis.cz/")]
    public partial class Address
    {
        public string Name { get; set; }
        public string Name2 { get; set; }
        public string Street { get; set; }
        public string City { get; set; }
        public string ZipCode { get; set; }
        public string Country { get; set; }
    }

    [System.Xml.Serialization.XmlType(Namespace = "http://GService.geis.cz/")]
    public partial class Contact
    {
        public string FullName { get; set; }
        public string Email { get; set; }
        public string Phone { get; set; }
    }

    [System.Xml.Serialization.XmlType(Namespace = "http://GService.geis.cz/")]
    public partial class ExportItem
    {
        public int CountItems { get; set; }
        public string Description { get; set; }
        public double Height { get; set; }
        public double Length { get; set; }
        public double Width { get; set; }
        public decimal Weight { get; set; }
        public string Type { get; set; }
    }

    [System.Xml.Serialization.XmlType(Namespace = "http://GService.geis.cz/")]
    public partial class ExportService
    {
        public string Code { get; set; }
        public string Parameter_1 { get; set; }
        public string Parameter_2 { get; set; }
    }

    [System.Xml.Serialization.XmlType(Namespace = "http://GService.geis.cz/")]
    public partial class WrapListResponse
    {
        public ResponseStatus Status { get; set; }
        public string ErrorCode { get; set; }
        public string ErrorMessage { get; set; }
        public WrapResponse[] ResponseObject { get; set; }
    }

    [System.Xml.Serialization.XmlType(Namespace = "http://GService.geis.cz/")]
    public partial class WrapResponse
    {
        public int Code { get; set; }
        public string Description { get; set; }
    }

    [System.Xml.Serialization.XmlType(Namespace = "http://GService.geis.cz/")]
    public partial class ShipmentStatusListResponse
    {
        public ResponseStatus Status { get; set; }
        public string ErrorCode { get; set; }
        public string ErrorMessage { get; set; }
        public ShipmentStatusResponse[] ResponseObject { get; set; }
    }

    [System.Xml.Serialization.XmlType(Namespace = "http://GService.geis.cz/")]
    public partial class ShipmentStatusResponse
    {
        public string ShipmentNumber { get; set; }
        public string StatusCode { get; set; }
        public string StatusName { get; set; }
    }

    [System.Xml.Serialization.XmlType(Namespace = "http://GService.geis.cz/")]
    public partial class DeleteShipmentResponse
    {
        public ResponseStatus Status { get; set; }
        public string ErrorCode { get; set; }
        public string ErrorMessage { get; set; }
    }

    [System.Xml.Serialization.XmlType(Namespace = "http://GService.geis.cz/")]
    public partial class LabelListResponse
    {
        public ResponseStatus Status { get; set; }
        public string ErrorCode { get; set; }
        public string ErrorMessage { get; set; }
        public LabelResponse ResponseObject { get; set; }
    }

    [System.Xml.Serialization.XmlType(Namespace = "http://GService.geis.cz/")]
    public partial class LabelResponse
    {
        public LabelData[] LabelData { get; set; }
    }

    [System.Xml.Serialization.XmlType(Namespace = "http://GService.geis.cz/")]
    public partial class LabelData
    {
        public string ShipmentNumber { get; set; }
        public byte[] Data { get; set; }
    }

    [System.Xml.Serialization.XmlType(Namespace = "http://GService.geis.cz/")]
    public partial class PickupListResponse
    {
        public ResponseStatus Status { get; set; }
        public string ErrorCode { get; set; }
        public string ErrorMessage { get; set; }
    }

    [System.Xml.Serialization.XmlType(Namespace = "http://GService.geis.cz/")]
    public partial class ExportListResponse
    {
        public ResponseStatus Status { get; set; }
        public string ErrorCode { get; set; }
        public string ErrorMessage { get; set; }
        public ExportResponse ResponseObject { get; set; }
    }

    [System.Xml.Serialization.XmlType(Namespace = "http://GService.geis.cz/")]
    public partial class ExportResponse
    {
        public string PackNumber { get; set; }
    }
}

namespace calbetro.WSDL.WebGEIS
{
    /// <summary>
    /// As with the SandboxGEIS stub, this ConfigurationName does not pick the endpoint here. The
    /// constructor hands ClientBase a binding and address built in code, whereas a generated
    /// proxy's parameterless constructor reads the matching system.serviceModel client entry.
    /// </summary>
    [System.ServiceModel.ServiceContract(Namespace = "http://GService.geis.cz/", ConfigurationName = "calbetro.WSDL.WebGEIS.IGService")]
    public interface IGService
    {
        [System.ServiceModel.OperationContract(Action = "http://GService.geis.cz/#IsHealthy", ReplyAction = "*")]
        [System.ServiceModel.XmlSerializerFormat(SupportFaults = true)]
        HealhtyResponse IsHealthy(string apiKey);

        [System.ServiceModel.OperationContract(Action = "http://GService.geis.cz/#WrapList", ReplyAction = "*")]
        [System.ServiceModel.XmlSerializerFormat(SupportFaults = true)]
        WrapListResponse WrapList(RequestOfWrapRequestHUsxwOXq request);

        [System.ServiceModel.OperationContract(Action = "http://GService.geis.cz/#ShipmentStatus", ReplyAction = "*")]
        [System.ServiceModel.XmlSerializerFormat(SupportFaults = true)]
        ShipmentStatusListResponse ShipmentStatus(RequestOfShipmentStatusRequestHUsxwOXq request);

        [System.ServiceModel.OperationContract(Action = "http://GService.geis.cz/#DeleteShipment", ReplyAction = "*")]
        [System.ServiceModel.XmlSerializerFormat(SupportFaults = true)]
        DeleteShipmentResponse DeleteShipment(RequestOfDeleteShipmentRequestHUsxwOXq request);

        [System.ServiceModel.OperationContract(Action = "http://GService.geis.cz/#GetLabel", ReplyAction = "*")]
        [System.ServiceModel.XmlSerializerFormat(SupportFaults = true)]
        LabelListResponse GetLabel(RequestOfLabelRequestHUsxwOXq request);

        [System.ServiceModel.OperationContract(Action = "http://GService.geis.cz/#GetPickupList", ReplyAction = "*")]
        [System.ServiceModel.XmlSerializerFormat(SupportFaults = true)]
        PickupListResponse GetPickupList(RequestOfPickupListRequestHUsxwOXq request);

        [System.ServiceModel.OperationContract(Action = "http://GService.geis.cz/#InsertExport", ReplyAction = "*")]
        [System.ServiceModel.XmlSerializerFormat(SupportFaults = true)]
        ExportListResponse InsertExport(RequestOfExportRequestHUsxwOXq request);

    }

    public partial class GServiceClient : System.ServiceModel.ClientBase<IGService>, IGService
    {
        /// <summary>
        /// The address comes from the appSettings key "calbetro.WSDL.WebGEIS", else it is this machine.
        /// </summary>
        public GServiceClient() : base(global::calbetro.WSDL.Endpoints.Binding("calbetro.WSDL.WebGEIS", "http://127.0.0.1:47932/geis"), global::calbetro.WSDL.Endpoints.Address("calbetro.WSDL.WebGEIS", "http://127.0.0.1:47932/geis"))
        {
        }

        public HealhtyResponse IsHealthy(string apiKey) => Channel.IsHealthy(apiKey);

        public WrapListResponse WrapList(RequestOfWrapRequestHUsxwOXq request) => Channel.WrapList(request);

        public ShipmentStatusListResponse ShipmentStatus(RequestOfShipmentStatusRequestHUsxwOXq request) => Channel.ShipmentStatus(request);

        public DeleteShipmentResponse DeleteShipment(RequestOfDeleteShipmentRequestHUsxwOXq request) => Channel.DeleteShipment(request);

        public LabelListResponse GetLabel(RequestOfLabelRequestHUsxwOXq request) => Channel.GetLabel(request);

        public PickupListResponse GetPickupList(RequestOfPickupListRequestHUsxwOXq request) => Channel.GetPickupList(request);

        public ExportListResponse InsertExport(RequestOfExportRequestHUsxwOXq request) => Channel.InsertExport(request);
    }

    [System.Xml.Serialization.XmlType(Namespace = "http://GService.geis.cz/")]
    public enum Language
    {
        pl,
    }

    [System.Xml.Serialization.XmlType(Namespace = "http://GService.geis.cz/")]
    public enum ResponseStatus
    {
        OK,
        NO_CONTENT,
        ERROR,
        INVALID_REQUEST,
    }

    [System.Xml.Serialization.XmlType(Namespace = "http://GService.geis.cz/")]
    public enum DistributionChannel
    {
        API_WEB,
    }

    [System.Xml.Serialization.XmlType(Namespace = "http://GService.geis.cz/")]
    public enum DS_Usgudhuhi
    {
        COD,
        POJ,
    }

    [System.Xml.Serialization.XmlType(Namespace = "http://GService.geis.cz/")]
    public enum LabelType
    {
        pdfplain,
        zpl,
    }

    [System.Xml.Serialization.XmlType(Namespace = "http://GService.geis.cz/")]
    public partial class HealhtyResponse
    {
        public string Status { get; set; }
    }

    [System.Xml.Serialization.XmlType(Namespace = "http://GService.geis.cz/")]
    public partial class RequestHeader
    {
        public string CustomerCode { get; set; }
        public string Password { get; set; }
        public Language Language { get; set; }
    }

    [System.Xml.Serialization.XmlType(Namespace = "http://GService.geis.cz/")]
    public partial class RequestOfWrapRequestHUsxwOXq
    {
        public RequestHeader Header { get; set; }
    }

    [System.Xml.Serialization.XmlType(Namespace = "http://GService.geis.cz/")]
    public partial class RequestOfShipmentStatusRequestHUsxwOXq
    {
        public RequestHeader Header { get; set; }
        public ShipmentStatusRequest RequestObject { get; set; }
    }

    [System.Xml.Serialization.XmlType(Namespace = "http://GService.geis.cz/")]
    public partial class RequestOfDeleteShipmentRequestHUsxwOXq
    {
        public RequestHeader Header { get; set; }
        public DeleteShipmentRequest RequestObject { get; set; }
    }

    [System.Xml.Serialization.XmlType(Namespace = "http://GService.geis.cz/")]
    public partial class RequestOfLabelRequestHUsxwOXq
    {
        public RequestHeader Header { get; set; }
        public LabelRequest RequestObject { get; set; }
    }

    [System.Xml.Serialization.XmlType(Namespace = "http://GService.geis.cz/")]
    public partial class RequestOfPickupListRequestHUsxwOXq
    {
        public RequestHeader Header { get; set; }
        public PickupListRequest RequestObject { get; set; }
    }

    [System.Xml.Serialization.XmlType(Namespace = "http://GService.geis.cz/")]
    public partial class RequestOfExportRequestHUsxwOXq
    {
        public RequestHeader Header { get; set; }
        public ExportRequest RequestObject { get; set; }
    }

    [System.Xml.Serialization.XmlType(Namespace = "http://GService.geis.cz/")]
    public partial class ShipmentStatusRequest
    {
        public ShipmentStatusItem[] ShipmentsNumbers { get; set; }
    }

    [System.Xml.Serialization.XmlType(Namespace = "http://GService.geis.cz/")]
    public partial class ShipmentStatusItem
    {
        public string ShipmentNumber { get; set; }
    }

    [System.Xml.Serialization.XmlType(Namespace = "http://GService.geis.cz/")]
    public partial class DeleteShipmentRequest
    {
        public DeleteShipmentItem[] ShipmentsNumbers { get; set; }
    }

    [System.Xml.Serialization.XmlType(Namespace = "http://GService.geis.cz/")]
    public partial class DeleteShipmentItem
    {
        public int DistributionChannel { get; set; }
        public string ShipmentNumber { get; set; }
    }

    [System.Xml.Serialization.XmlType(Namespace = "http://GService.geis.cz/")]
    public partial class LabelRequest
    {
        public int DistributionChannel { get; set; }
        public int Format { get; set; }
        public int Position { get; set; }
        public int Resolution { get; set; }
        public LabelItem[] ShipmentNumbers { get; set; }
    }

    [System.Xml.Serialization.XmlType(Namespace = "http://GService.geis.cz/")]
    public partial class LabelItem
    {
        public string ShipmentNumber { get; set; }
    }

    [System.Xml.Serialization.XmlType(Namespace = "http://GService.geis.cz/")]
    public partial class PickupListRequest
    {
        public System.DateTime ExpeditionCreateDate { get; set; }
        public int DistributionChannel { get; set; }
    }

    [System.Xml.Serialization.XmlType(Namespace = "http://GService.geis.cz/")]
    public partial class ExportRequest
    {
        public Address CoverAddress { get; set; }
        public Address DeliveryAddress { get; set; }
        public Contact SenderContact { get; set; }
        public Contact DeliveryContact { get; set; }
        public int DistributionChannel { get; set; }
        public bool ExWorks { get; set; }
        public bool MergedShipment { get; set; }
        public bool PersonalPickUp { get; set; }
        public System.DateTime PickUpDate { get; set; }
        public string Note { get; set; }
        public string NoteDriver { get; set; }
        public string PartnerNumber { get; set; }
        public string Reference { get; set; }
        public decimal Weight { get; set; }
        public ExportItem[] ExportItems { get; set; }
        public ExportService[] ExportServices { get; set; }
    }

    [System.Xml.Serialization.XmlType(Namespace = "http://GService.geis.cz/")]
    public partial class Address
    {
        public string Name { get; set; }
        public string Name2 { get; set; }
        public string Street { get; set; }
        public string City { get; set; }
        public string ZipCode { get; set; }
        public string Country { get; set; }
    }

    [System.Xml.Serialization.XmlType(Namespace = "http://GService.geis.cz/")]
    public partial class Contact
    {
        public string FullName { get; set; }
        public string Email { get; set; }
        public string Phone { get; set; }
    }

    [System.Xml.Serialization.XmlType(Namespace = "http://GService.geis.cz/")]
    public partial class ExportItem
    {
        public int CountItems { get; set; }
        public string Description { get; set; }
        public double Height { get; set; }
        public double Length { get; set; }
        public double Width { get; set; }
        public decimal Weight { get; set; }
        public string Type { get; set; }
    }

    [System.Xml.Serialization.XmlType(Namespace = "http://GService.geis.cz/")]
    public partial class ExportService
    {
        public string Code { get; set; }
        public string Parameter_1 { get; set; }
        public string Parameter_2 { get; set; }
    }

    [System.Xml.Serialization.XmlType(Namespace = "http://GService.geis.cz/")]
    public partial class WrapListResponse
    {
        public ResponseStatus Status { get; set; }
        public string ErrorCode { get; set; }
        public string ErrorMessage { get; set; }
        public WrapResponse[] ResponseObject { get; set; }
    }

    [System.Xml.Serialization.XmlType(Namespace = "http://GService.geis.cz/")]
    public partial class WrapResponse
    {
        public int Code { get; set; }
        public string Description { get; set; }
    }

    [System.Xml.Serialization.XmlType(Namespace = "http://GService.geis.cz/")]
    public partial class ShipmentStatusListResponse
    {
        public ResponseStatus Status { get; set; }
        public string ErrorCode { get; set; }
        public string ErrorMessage { get; set; }
        public ShipmentStatusResponse[] ResponseObject { get; set; }
    }

    [System.Xml.Serialization.XmlType(Namespace = "http://GService.geis.cz/")]
    public partial class ShipmentStatusResponse
    {
        public string ShipmentNumber { get; set; }
        public string StatusCode { get; set; }
        public string StatusName { get; set; }
    }

    [System.Xml.Serialization.XmlType(Namespace = "http://GService.geis.cz/")]
    public partial class DeleteShipmentResponse
    {
        public ResponseStatus Status { get; set; }
        public string ErrorCode { get; set; }
        public string ErrorMessage { get; set; }
    }

    [System.Xml.Serialization.XmlType(Namespace = "http://GService.geis.cz/")]
    public partial class LabelListResponse
    {
        public ResponseStatus Status { get; set; }
        public string ErrorCode { get; set; }
        public string ErrorMessage { get; set; }
        public LabelResponse ResponseObject { get; set; }
    }

    [System.Xml.Serialization.XmlType(Namespace = "http://GService.geis.cz/")]
    public partial class LabelResponse
    {
        public LabelData[] LabelData { get; set; }
    }

    [System.Xml.Serialization.XmlType(Namespace = "http://GService.geis.cz/")]
    public partial class LabelData
    {
        public string ShipmentNumber { get; set; }
        public byte[] Data { get; set; }
    }

    [System.Xml.Serialization.XmlType(Namespace = "http://GService.geis.cz/")]
    public partial class PickupListResponse
    {
        public ResponseStatus Status { get; set; }
        public string ErrorCode { get; set; }
        public string ErrorMessage { get; set; }
    }

    [System.Xml.Serialization.XmlType(Namespace = "http://GService.geis.cz/")]
    public partial class ExportListResponse
    {
        public ResponseStatus Status { get; set; }
        public string ErrorCode { get; set; }
        public string ErrorMessage { get; set; }
        public ExportResponse ResponseObject { get; set; }
    }

    [System.Xml.Serialization.XmlType(Namespace = "http://GService.geis.cz/")]
    public partial class ExportResponse
    {
        public string PackNumber { get; set; }
    }
}
