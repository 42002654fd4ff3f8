/*
 * Newtonsoft.Json model of the body of a FedEx Ship API request. FedExShipRequest is the root: it
 * holds the account, action, label and processing options, plus a RequestedShipment that carries
 * parties, service, packaging, packages, customs and document settings. JsonProperty attributes
 * fix the camelCase wire names independently of the C# names, and StringEnumConverter makes enums
 * travel as their member names rather than numbers. Value-type members are nullable, so an unset
 * option stays null instead of falling back to the enum's first member, false or 0.
 */
namespace FedEx.ShipApi.Models
{
    using Newtonsoft.Json;
    using Newtonsoft.Json.Converters;
    using System.Collections.Generic;


    // Model główny żądania FedEx Ship API
    public class FedExShipRequest
    {
        /// <summary>
        /// With StringEnumConverter, a set value is written as its member name instead of its
        /// underlying integer.
        /// </summary>
        [JsonProperty("mergeLabelDocOption")]
        [JsonConverter(typeof(StringEnumConverter))]
        public MergeLabelDocOption? MergeLabelDocOption { get; set; }

        /// <summary>
        /// Nested object holding the shipment content itself: parties, service, packaging, packages
        /// and document settings.
        /// </summary>
        [JsonProperty("requestedShipment")]
        public RequestedShipment RequestedShipment { get; set; }

        [JsonProperty("labelResponseOptions")]
        [JsonConverter(typeof(StringEnumConverter))]
        public LabelResponseOptions? LabelResponseOptions { get; set; }

        /// <summary>
        /// AccountNumber is its own class because the JSON expects an object of the form {"value":
        /// ...}, not a bare string.
        /// </summary>
        [JsonProperty("accountNumber")]
        public AccountNumber AccountNumber { get; set; }

        [JsonProperty("shipAction")]
        [JsonConverter(typeof(StringEnumConverter))]
        public ShipAction? ShipAction { get; set; }

        [JsonProperty("processingOptionType")]
        [JsonConverter(typeof(StringEnumConverter))]
        public ProcessingOptionType? ProcessingOptionType { get; set; }

        /// <summary>
        /// bool? keeps three states: true, false, or null when the option is left unset.
        /// </summary>
        [JsonProperty("oneLabelAtATime")]
        public bool? OneLabelAtATime { get; set; }

        [JsonProperty("version")]
        public VersionInfo Version { get; set; }

        /// <summary>
        /// This converter is applied to each List item, so Newtonsoft writes each enum element as its name.
        /// </summary>
        [JsonProperty("processingOptions", ItemConverterType = typeof(StringEnumConverter))]
        public List<ProcessingOption> ProcessingOptions { get; set; }
    }

    // Informacje o wersji modelu FedEx Ship API
    public class VersionInfo
    {
        /// <summary>
        /// Version parts are strings, so they are written as JSON strings, e.g. "1" rather than 1.
        /// </summary>
        [JsonProperty("major")]
        public string Major { get; set; }

        [JsonProperty("minor")]
        public string Minor { get; set; }

        [JsonProperty("patch")]
        public string Patch { get; set; }
    }

    public class AccountNumber
    {
        [JsonProperty("value")]
        public string Value { get; set; }
    }

    public class RequestedShipment
    {
        /// <summary>
        /// The date is passed as text the caller has already formatted; nothing here formats or
        /// checks it.
        /// </summary>
        [JsonProperty("shipDatestamp")]
        public string ShipDatestamp { get; set; }

        [JsonProperty("totalDeclaredValue")]
        public Money TotalDeclaredValue { get; set; }
        /// <summary>
        /// Shipper, each recipient, SoldTo and Origin all use the same Party shape.
        /// </summary>
        [JsonProperty("shipper")]
        public Party Shipper { get; set; }

        /// <summary>
        /// A list, so one request can name several recipients.
        /// </summary>
        [JsonProperty("recipients")]
        public List<Party> Recipients { get; set; }

        [JsonProperty("pickupDetail")]
        public PickupDetail PickupDetail { get; set; }

        [JsonProperty("soldTo")]
        public Party SoldTo { get; set; }

        [JsonProperty("recipientLocationNumber")]
        public string RecipientLocationNumber { get; set; }

        [JsonProperty("pickupType")]
        [JsonConverter(typeof(StringEnumConverter))]
        public PickupType? PickupType { get; set; }

        [JsonProperty("serviceType")]
        [JsonConverter(typeof(StringEnumConverter))]
        public ServiceType? ServiceType { get; set; }

        [JsonProperty("packagingType")]
        [JsonConverter(typeof(StringEnumConverter))]
        public PackagingType? PackagingType { get; set; }
        /// <summary>
        /// Total weight is also text, so its numeric formatting, including the decimal separator,
        /// is up to whoever fills it in.
        /// </summary>
        [JsonProperty("totalWeight")]
        public string TotalWeight { get; set; }

        [JsonProperty("origin")]
        public Party Origin { get; set; }

        [JsonProperty("shippingChargesPayment")]
        public ShippingChargesPayment ShippingChargesPayment { get; set; }

        [JsonProperty("shipmentSpecialServices")]
        public ShipmentSpecialServicesDetail ShipmentSpecialServices { get; set; }

        [JsonProperty("emailNotificationDetail")]
        public ShipmentEmailNotificationDetail EmailNotificationDetail { get; set; }

        [JsonProperty("expressFreightDetail")]
        public ExpressFreightDetail ExpressFreightDetail { get; set; }

        [JsonProperty("variableHandlingChargeDetail")]
        public VariableHandlingChargeDetail VariableHandlingChargeDetail { get; set; }

        [JsonProperty("customsClearanceDetail")]
        public CustomsClearanceDetail CustomsClearanceDetail { get; set; }

        [JsonProperty("smartPostInfoDetail")]
        public SmartPostInfoDetail SmartPostInfoDetail { get; set; }

        [JsonProperty("blockInsightVisibility")]
        public bool? BlockInsightVisibility { get; set; }

        [JsonProperty("labelSpecification")]
        public LabelSpecification LabelSpecification { get; set; }

        [JsonProperty("shippingDocumentSpecification")]
        public ShippingDocumentSpecification ShippingDocumentSpecification { get; set; }

        /// <summary>
        /// ItemConverterType applies StringEnumConverter to each element, so the list is written as
        /// an array of member names.
        /// </summary>
        [JsonProperty("rateRequestType", ItemConverterType = typeof(StringEnumConverter))]
        public List<RateRequestType> RateRequestType { get; set; }

        [JsonProperty("preferredCurrency")]
        public string PreferredCurrency { get; set; }
        /// <summary>
        /// int? lets the count stay null instead of being sent as 0.
        /// </summary>
        [JsonProperty("totalPackageCount")]
        public int? TotalPackageCount { get; set; }

        [JsonProperty("masterTrackingId")]
        public MasterTrackingId MasterTrackingId { get; set; }

        /// <summary>
        /// One entry per package. Nothing in this model keeps the number of entries in step with
        /// TotalPackageCount.
        /// </summary>
        [JsonProperty("requestedPackageLineItems")]
        public List<RequestedPackageLineItem> RequestedPackageLineItems { get; set; }
    }

    // Szczegóły pickupu
    public class PickupDetail
    {
        // Data i czas gotowości do odbioru (ISO 8601)
        [JsonProperty("readyDateTime")]
        public string ReadyDateTime { get; set; }

        // Opcjonalna data i czas najpóźniejszego odbioru
        [JsonProperty("latestPickupDateTime")]
        public string LatestPickupDateTime { get; set; }

        // Instrukcje dla kuriera (opcjonalne)
        [JsonProperty("courierInstructions")]
        public string CourierInstructions { get; set; }

        // Typ prośby pickupu
        [JsonProperty("requestType")]
        [JsonConverter(typeof(StringEnumConverter))]
        public PickupRequestType? RequestType { get; set; }

        // Źródło prośby o pickup
        [JsonProperty("requestSource")]
        [JsonConverter(typeof(StringEnumConverter))]
        public PickupRequestSource? RequestSource { get; set; }
    }

}
