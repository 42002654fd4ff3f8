/*
 * Describes the nested shape of an order search result as plain property classes with no
 * behaviour. SearchOrder holds paging counters, a Result array and a top-level errors value. Each
 * Result carries identifiers, its own errors array, a Clientresult and an Orderdetails.
 * Clientresult groups the billing, delivery, pickup-point and payer addresses with two account
 * records. Orderdetails groups payments, currencies, order sources, auction data, dispatch,
 * discounts and product lines. Nothing here validates or fills values, so every reference may be
 * null and every non-nullable number reads as 0 until something assigns it.
 */
namespace ixraLio.Eksport.Interface.Zamowienia.Response.IdoSell
{
    /// <summary>
    /// Root of the response: callers read Results for data and check errors, which is a single
    /// value here while each Result carries an array.
    /// </summary>
    public class SearchOrder
    {

        public Result[] Results { get; set; }

        /// <summary>
        /// resultsNumberAll, resultsNumberPage, resultsPage and resultsLimit are plain ints, so
        /// when they are absent they read 0, which looks the same as a real zero.
        /// </summary>
        public int resultsNumberAll { get; set; }

        public int resultsNumberPage { get; set; }

        public int resultsPage { get; set; }

        public int resultsLimit { get; set; }

        public Error errors { get; set; }
    }

    /// <summary>
    /// One order entry. orderId is a string while orderSerialNumber is a non-nullable int that
    /// reads 0 when unset, and errors holds this order's own error array.
    /// </summary>
    public class Result
    {

        public string orderId { get; set; }

        public string orderBridgeNote { get; set; }

        public int orderSerialNumber { get; set; }

        public string orderType { get; set; }

        public Clientresult clientResult { get; set; }

        public Orderdetails orderDetails { get; set; }

        public Error[] errors { get; set; }
    }

    /// <summary>
    /// Each member may be null independently of the others, so each needs its own null check before
    /// its fields are read.
    /// </summary>
    public class Clientresult
    {

        public Clientbillingaddress clientBillingAddress { get; set; }

        public Clientdeliveryaddress clientDeliveryAddress { get; set; }

        public Clientpickuppointaddress clientPickupPointAddress { get; set; }

        public Payeraddress payerAddress { get; set; }

        public Clientaccount clientAccount { get; set; }

        /// <summary>
        /// Endclientaccount has the same members as Clientaccount but is a distinct type, so one
        /// cannot be assigned to the other without copying fields.
        /// </summary>
        public Endclientaccount endClientAccount { get; set; }
    }

    /// <summary>
    /// Every member, including the tax number, zip code and province id, is a string, so
    /// numeric-looking values are never altered by number conversion.
    /// </summary>
    public class Clientbillingaddress
    {

        public string clientFirstName { get; set; }

        public string clientLastName { get; set; }

        public string clientNip { get; set; }

        public string clientFirm { get; set; }

        public string clientAdditional { get; set; }

        public string clientStreet { get; set; }

        public string clientZipCode { get; set; }

        public string clientCity { get; set; }

        public string clientCountryName { get; set; }

        public string clientCountryId { get; set; }

        public string clientPhone1 { get; set; }

        public string clientPhone2 { get; set; }

        public string clientProvinceId { get; set; }

        public string clientProvince { get; set; }
    }

    public class Clientdeliveryaddress
    {

        public string clientDeliveryAddressId { get; set; }

        public string clientDeliveryAddressFirstName { get; set; }

        public string clientDeliveryAddressLastName { get; set; }

        public string clientDeliveryAddressFirm { get; set; }

        public string clientDeliveryAddressStreet { get; set; }

        public string clientDeliveryAddressZipCode { get; set; }

        public string clientDeliveryAddressCity { get; set; }

        public string clientDeliveryAddressCountry { get; set; }

        public string clientDeliveryAddressCountryId { get; set; }

        public string clientDeliveryAddressPhone1 { get; set; }

        public string clientDeliveryAddressPhone2 { get; set; }

        public string clientDeliveryAddressProvinceId { get; set; }

        public string clientDeliveryAddressProvince { get; set; }

        public string clientDeliveryAddressType { get; set; }

        /// <summary>
        /// The only numeric member here; it is int?, so a missing value stays null instead of
        /// becoming 0.
        /// </summary>
        public int? clientDeliveryAddressPickupPointInternalId { get; set; }
    }

    public class Clientpickuppointaddress
    {

        public string pickupPointId { get; set; }

        public string city { get; set; }

        public string street { get; set; }

        public string zipCode { get; set; }

        public string description { get; set; }

        /// <summary>
        /// latitude and longitude are float?, giving null when absent and about seven significant
        /// digits when present.
        /// </summary>
        public float? latitude { get; set; }

        public float? longitude { get; set; }

        public string name { get; set; }
    }

    public class Payeraddress
    {

        public string payerAddressId { get; set; }

        public string payerAddressFirstName { get; set; }

        public string payerAddressLastName { get; set; }

        public string payerAddressFirm { get; set; }

        public string payerAddressNip { get; set; }

        public string payerAddressStreet { get; set; }

        public string payerAddressZipCode { get; set; }

        public string payerAddressCity { get; set; }

        public string payerAddressCountry { get; set; }

        public string payerAddressCountryId { get; set; }

        public string payerAddressPhone { get; set; }
    }

    public class Clientaccount
    {

        public int? clientId { get; set; }

        public string clientLogin { get; set; }

        public string clientEmail { get; set; }

        public string clientPhone1 { get; set; }

        public string clientPhone2 { get; set; }

        public string clientCodeExternal { get; set; }
    }

    public class Endclientaccount
    {

        public int? clientId { get; set; }

        public string clientLogin { get; set; }

        public string clientEmail { get; set; }

        public string clientPhone1 { get; set; }

        public string clientPhone2 { get; set; }

        public string clientCodeExternal { get; set; }
    }

    /// <summary>
    /// Dates are mixed: orderAddDate and orderChangeDate are DateTime, while the other dates and
    /// times are strings that callers must parse themselves.
    /// </summary>
    public class Orderdetails
    {

        public string apiFlag { get; set; }

        public string orderStatus { get; set; }

        public string dropshippingOrderStatus { get; set; }

        public string orderConfirmation { get; set; }

        /// <summary>
        /// This is a non-nullable DateTime, so when unset it is DateTime.MinValue rather than null,
        /// and that must be checked before comparing dates.
        /// </summary>
        public System.DateTime orderAddDate { get; set; }

        public string orderDispatchDate { get; set; }

        public string receivedDate { get; set; }

        public string orderPrepareTime { get; set; }

        public string clientNoteToOrder { get; set; }

        public string clientNoteToCourier { get; set; }

        public Payments payments { get; set; }

        public Prepaid[] prepaids { get; set; }

        public Ordersourceresults orderSourceResults { get; set; }

        public Auctioninfo auctionInfo { get; set; }

        public Dispatch dispatch { get; set; }

        public Productsresult[] productsResults { get; set; }

        public string productRemovedInStock { get; set; }

        public int? stockId { get; set; }

        public string clientRequestInvoice { get; set; }

        /// <summary>
        /// This is a non-nullable int here, while Clientdeliveryaddress.clientDeliveryAddressId is
        /// a string, so matching the two needs a conversion, and an unset value reads as 0.
        /// </summary>
        public int clientDeliveryAddressId { get; set; }

        public string orderNote { get; set; }

        public Discountcode discountCode { get; set; }

        public Discountcard discountCard { get; set; }

        public string orderOperatorLogin { get; set; }

        public string orderPackingPersonLogin { get; set; }

        public string purchaseDate { get; set; }

        public System.DateTime orderChangeDate { get; set; }
    }

    /// <summary>
    /// orderPaymentDays and orderRebatePercent are nullable, so null marks a missing value instead
    /// of 0.
    /// </summary>
    public class Payments
    {

        public string orderPaymentType { get; set; }

        public int? orderPaymentDays { get; set; }

        public float? orderRebatePercent { get; set; }

        public Ordercurrency orderCurrency { get; set; }

        public Orderbasecurrency orderBaseCurrency { get; set; }

        public string orderWorthCalculateType { get; set; }

        public string orderVatExists { get; set; }
    }

    /// <summary>
    /// Amounts are float?, except billingCurrencyRate, which is a plain float that reads 0 when
    /// unset, so any amount multiplied by it then yields 0.
    /// </summary>
    public class Ordercurrency
    {

        public string currencyId { get; set; }

        public float? orderCurrencyValue { get; set; }

        public int? orderCurrencyScale { get; set; }

        public float billingCurrencyRate { get; set; }

        public float? orderProductsCost { get; set; }

        public float? orderDeliveryCost { get; set; }

        public float? orderPayformCost { get; set; }

        public float? orderInsuranceCost { get; set; }
    }

    /// <summary>
    /// Unlike Ordercurrency, most amounts here are strings and only orderDeliveryVat is a float, so
    /// adding them up means parsing each string with a chosen culture first.
    /// </summary>
    public class Orderbasecurrency
    {

        public string billingCurrency { get; set; }

        public string orderProductsCost { get; set; }

        public string orderDeliveryCost { get; set; }

        public float orderDeliveryVat { get; set; }

        public string orderPayformCost { get; set; }

        public string orderPayformVat { get; set; }

        public string orderInsuranceCost { get; set; }

        public string orderInsuranceVat { get; set; }
    }

    /// <summary>
    /// orderSourceType also appears in Ordersourcedetails and Preordersourcesdetail; each copy is
    /// stored separately and nothing here keeps them equal.
    /// </summary>
    public class Ordersourceresults
    {

        public string orderSourceType { get; set; }

        public int? shopId { get; set; }

        public string auctionsServiceName { get; set; }

        public Ordersourcedetails orderSourceDetails { get; set; }

        /// <summary>
        /// An array of entries, each with its own entryDate string; the array itself may be null or
        /// empty.
        /// </summary>
        public Preordersourcesdetail[] preorderSourcesDetails { get; set; }
    }

    public class Ordersourcedetails
    {

        public string orderSourceType { get; set; }

        public string orderSourceName { get; set; }

        public int? orderSourceTypeId { get; set; }

        public int? orderSourceId { get; set; }

        public int? entryProductIdBeforeOrder { get; set; }

        public string sourcePageUrl { get; set; }

        public string orderExternalId { get; set; }

        public string fresh { get; set; }

        public string fulfillment { get; set; }
    }

    public class Preordersourcesdetail
    {

        public string orderSourceType { get; set; }

        public string orderSourceName { get; set; }

        public int? orderSourceTypeId { get; set; }

        public int? orderSourceId { get; set; }

        public string entryDate { get; set; }
    }

    public class Auctioninfo
    {

        public string auctionClientId { get; set; }

        public string auctionClientLogin { get; set; }

        /// <summary>
        /// Typed object, so nothing in its type says it holds Auctionitemsid values, and reading
        /// item ids needs a type check or conversion.
        /// </summary>
        public object auctionItemsIds { get; set; }

        public string auctionClientEmail { get; set; }
    }

    public class Auctionitemsid
    {

        public string auctionItemId { get; set; }
    }

    public class Dispatch
    {

        public int? courierId { get; set; }

        public string courierName { get; set; }

        /// <summary>
        /// A plain bool, so an absent value reads as false.
        /// </summary>
        public bool courierWebserviceOnly { get; set; }

        public string deliveryPackageId { get; set; }

        public string deliveryDate { get; set; }

        public string deliveryDateAdditional { get; set; }

        public string estimatedDeliveryDate { get; set; }

        /// <summary>
        /// Typed int?, so fractional weights cannot be stored, and null means no value.
        /// </summary>
        public int? deliveryWeight { get; set; }
    }

    public class Discountcode
    {

        public string campaignId { get; set; }

        public string discountCodeName { get; set; }

        public string discountCodeValue { get; set; }
    }

    public class Discountcard
    {

        public string discountCardName { get; set; }
    }
}
