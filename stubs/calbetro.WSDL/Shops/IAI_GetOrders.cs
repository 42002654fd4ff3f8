// Stand-in for the maker's calbetro.WSDL.IAI_GetOrders client (a generated WCF proxy of the shop's SOAP
// service that the first commit calls but does not hold): the types and operations the Eksport
// connectors use, sent as SOAP over HTTP. The address comes from the appSettings key "calbetro.WSDL.IAI_GetOrders",
// else this machine; callers set Endpoint.Address from the shop's URL.

using System.Collections.Generic;

namespace calbetro.WSDL.IAI_GetOrders
{
    [System.ServiceModel.ServiceContract(Namespace = "urn:IAI_GetOrders", ConfigurationName = "calbetro.WSDL.IAI_GetOrders.ApiOrdersPortType")]
    public interface ApiOrdersPortType
    {
        [System.ServiceModel.OperationContract(Action = "urn:IAI_GetOrders#get", ReplyAction = "*")]
        [System.ServiceModel.XmlSerializerFormat(SupportFaults = true)]
        responseType get(requestType requestType);

    }

    public partial class ApiOrdersPortTypeClient : System.ServiceModel.ClientBase<ApiOrdersPortType>, ApiOrdersPortType
    {
        public responseType get(requestType requestType) => Channel.get(requestType);

        public ApiOrdersPortTypeClient() : base(global::calbetro.WSDL.Endpoints.Binding("calbetro.WSDL.IAI_GetOrders", "http://127.0.0.1/IAI_GetOrders"), global::calbetro.WSDL.Endpoints.Address("calbetro.WSDL.IAI_GetOrders", "http://127.0.0.1/IAI_GetOrders"))
        {
        }
    }

    public partial class ResultType
    {
        public string orderId { get; set; }
        public int orderSerialNumber { get; set; }
        public ClientResult clientResult { get; set; }
        public OrderDetails orderDetails { get; set; }
    }

    public partial class authenticateType
    {
        public string authenticateKey { get; set; }
        public string userLogin { get; set; }
    }

    public partial class orderSourceType
    {
        public int[] shopsIds { get; set; }
    }

    public partial class ordersDateRangeType
    {
        public bool ordersDateTypeSpecified { get; set; }
        public ordersDateTypeType ordersDateType { get; set; }
        public calbetro.WSDL.IAI_GetOrders.ordersDatesTypeType[] ordersDatesTypes { get; set; }
        public string ordersDateEnd { get; set; }
        public string ordersDateBegin { get; set; }
    }

    public enum ordersDateTypeType
    {
        add
    }

    public partial class ordersDatesTypeType
    {
    }

    public partial class ordersRangeType
    {
        public calbetro.WSDL.IAI_GetOrders.ordersDateRangeType ordersDateRange { get; set; }
    }

    public partial class paramsType
    {
        public string clientRequestInvoice { get; set; }
        public calbetro.WSDL.IAI_GetOrders.stockType[] stocks { get; set; }
        public calbetro.WSDL.IAI_GetOrders.orderSourceType orderSource { get; set; }
        public calbetro.WSDL.IAI_GetOrders.ordersRangeType ordersRange { get; set; }
        public string[] ordersStatuses { get; set; }
        public int[] ordersSerialNumbers { get; set; }
        public bool resultsPageSpecified { get; set; }
        public int resultsPage { get; set; }
    }

    public partial class requestType
    {
        public calbetro.WSDL.IAI_GetOrders.paramsType @params { get; set; }
        public calbetro.WSDL.IAI_GetOrders.authenticateType authenticate { get; set; }
    }

    public partial class stockType
    {
        public bool stockIdSpecified { get; set; }
        public int stockId { get; set; }
    }

    public partial class OrderDetails
    {
        public List<ProductsResults> productsResults { get; set; }
        public Prepaids[] prepaids { get; set; }
        public Dispatch dispatch { get; set; }
        public OrderSourceResults orderSourceResults { get; set; }
        public string orderNote { get; set; }
        public string clientNoteToCourier { get; set; }
        public string clientNoteToOrder { get; set; }
        public string clientRequestInvoice { get; set; }
        public AuctionInfo auctionInfo { get; set; }
        public string orderStatus { get; set; }
        public Payments payments { get; set; }
        public string orderAddDate { get; set; }
    }

    public partial class ClientResult
    {
        public ClientPickupPointAddress clientPickupPointAddress { get; set; }
        public ClientDeliveryAddress clientDeliveryAddress { get; set; }
        public ClientAccount clientAccount { get; set; }
        public ClientBillingAddress clientBillingAddress { get; set; }
    }

    public partial class ClientBillingAddress
    {
        public string clientPhone1 { get; set; }
        public string clientZipCode { get; set; }
        public string clientNip { get; set; }
        public string? clientLastName { get; set; }
        public string? clientFirstName { get; set; }
        public string clientCountryId { get; set; }
        public string clientCountryName { get; set; }
        public string clientFirm { get; set; }
        public string clientCity { get; set; }
        public string clientStreet { get; set; }
    }

    public partial class ClientAccount
    {
        public int clientId { get; set; }
        public string clientEmail { get; set; }
    }

    public partial class ClientPickupPointAddress
    {
        public string name { get; set; }
        public string pickupPointId { get; set; }
    }

    public partial class ClientDeliveryAddress
    {
        public string clientDeliveryAddressFirm { get; set; }
        public string? clientDeliveryAddressCity { get; set; }
        public string clientDeliveryAddressCountryId { get; set; }
        public string clientDeliveryAddressPhone1 { get; set; }
        public string clientDeliveryAddressStreet { get; set; }
        public string clientDeliveryAddressZipCode { get; set; }
        public string clientDeliveryAddressLastName { get; set; }
        public string clientDeliveryAddressFirstName { get; set; }
    }

    public partial class OrderSourceResults
    {
        public OrderSourceDetails orderSourceDetails { get; set; }
    }

    public partial class AuctionInfo
    {
        public string auctionClientLogin { get; set; }
    }

    public partial class Payments
    {
        public OrderBaseCurrency orderBaseCurrency { get; set; }
        public OrderCurrency orderCurrency { get; set; }
        public string orderPaymentType { get; set; }
    }

    public partial class Prepaids
    {
        public string payformName { get; set; }
    }

    public partial class Dispatch
    {
        public string courierName { get; set; }
    }

    public partial class ProductsResults
    {
        public string remarksToProduct { get; set; }
        public float productOrderPrice { get; set; }
        public float productOrderPriceNet { get; set; }
        public float productWeight { get; set; }
        public string productSizeCodeExternal { get; set; }
        public string productName { get; set; }
        public float productQuantity { get; set; }
        public long productId { get; set; }
        public float productVat { get; set; }
    }

    public partial class OrderCurrency
    {
        public float orderDeliveryCost { get; set; }
        public float orderCurrencyValue { get; set; }
        public string currencyId { get; set; }
    }

    public partial class OrderBaseCurrency
    {
        public float orderDeliveryVat { get; set; }
    }

    public partial class OrderSourceDetails
    {
        public string orderSourceId { get; set; }
        public string orderSourceName { get; set; }
        public string orderExternalId { get; set; }
    }

    public partial class responseType
    {
        public ResultType[] Results { get; set; }
        public Errors errors { get; set; }
    }

    public partial class Errors
    {
        public string faultString { get; set; }
    }
}
