/*
 * Models for a single deal read as JSON, plus a small update request that is sent back. Order
 * wraps Result, the deal fields, together with a Time block. Date fields pass through
 * EmptyStringToNullableDateTimeConverter from the Order.List namespace. The custom lines field
 * passes through LinesListConverter into a list of OrderItem, and HasValidLines combines that list
 * with OrderItem.IsValid. Properties without a JsonProperty attribute bind by their own names, so
 * renaming one of them changes which JSON key it reads.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace ixraLio.Eksport.Shops.Response.Bitrix.OrderId
{
    /// <summary>
    /// This BitrixTime differs from the others of the same name: start and finish are doubles, and
    /// it adds operating. Three types share the name in separate namespaces, so the using
    /// directives decide which one a file gets.
    /// </summary>
    public class BitrixTime
    {
        [JsonProperty("start")]
        public double Start { get; set; }

        [JsonProperty("finish")]
        public double Finish { get; set; }

        [JsonProperty("duration")]
        public double Duration { get; set; }

        [JsonProperty("processing")]
        public double Processing { get; set; }

        [JsonProperty("date_start")]
        public string DateStart { get; set; }

        [JsonProperty("date_finish")]
        public string DateFinish { get; set; }

        [JsonProperty("operating")]
        public int Operating { get; set; }
    }

    /// <summary>
    /// Serializes as {"id": ..., "fields": {...}}; the fields object carries only the single custom
    /// key below.
    /// </summary>
    public class DealUpdateRequest
    {
        [JsonProperty("id")]
        public string Id { get; set; }

        [JsonProperty("fields")]
        public DealUpdateFields Fields { get; set; }
    }

    public class DealUpdateFields
    {
        /// <summary>
        /// With default settings a null CustomField is still written, as an explicit null, under
        /// this key.
        /// </summary>
        [JsonProperty("UF_CRM_1753685888063")]
        public string CustomField { get; set; }
    }

    /// <summary>
    /// The top-level result and time keys bind to these properties by name.
    /// </summary>
    public class Order
    {
        public Result result { get; set; }
        public Time time { get; set; }
    }

    public class Result
    {
        public string ID { get; set; }
        public string TITLE { get; set; }
        public string TYPE_ID { get; set; }
        public string STAGE_ID { get; set; }
        /// <summary>
        /// Fields typed object take whatever the JSON holds: a primitive, a JSON token or null.
        /// They need a type check before use.
        /// </summary>
        public object PROBABILITY { get; set; }
        public string CURRENCY_ID { get; set; }
        /// <summary>
        /// Amounts such as OPPORTUNITY and TAX_VALUE stay strings and must be parsed before any
        /// arithmetic.
        /// </summary>
        public string OPPORTUNITY { get; set; }
        public string IS_MANUAL_OPPORTUNITY { get; set; }
        public string TAX_VALUE { get; set; }
        public object LEAD_ID { get; set; }
        public string COMPANY_ID { get; set; }
        public string CONTACT_ID { get; set; }
        public object QUOTE_ID { get; set; }
        /// <summary>
        /// Dates go through the converter into nullable DateTime, so a missing date is null and not
        /// DateTime.MinValue.
        /// </summary>
        [JsonConverter(typeof(Bitrix.Order.List.EmptyStringToNullableDateTimeConverter))]
        public DateTime? BEGINDATE { get; set; }
        [JsonConverter(typeof(Bitrix.Order.List.EmptyStringToNullableDateTimeConverter))]
        public DateTime? CLOSEDATE { get; set; }

        public string ASSIGNED_BY_ID { get; set; }
        public string CREATED_BY_ID { get; set; }
        public string MODIFY_BY_ID { get; set; }
        [JsonConverter(typeof(Bitrix.Order.List.EmptyStringToNullableDateTimeConverter))]
        public DateTime? DATE_CREATE { get; set; }
        [JsonConverter(typeof(Bitrix.Order.List.EmptyStringToNullableDateTimeConverter))]
        public DateTime? DATE_MODIFY { get; set; }
        public string OPENED { get; set; }
        public string CLOSED { get; set; }
        public object COMMENTS { get; set; }
        public object ADDITIONAL_INFO { get; set; }
        public object LOCATION_ID { get; set; }
        public string CATEGORY_ID { get; set; }
        public string STAGE_SEMANTIC_ID { get; set; }
        public string IS_NEW { get; set; }
        public string IS_RECURRING { get; set; }
        public string IS_RETURN_CUSTOMER { get; set; }
        public string IS_REPEATED_APPROACH { get; set; }
        public object SOURCE_ID { get; set; }
        public object SOURCE_DESCRIPTION { get; set; }
        public object ORIGINATOR_ID { get; set; }
        public object ORIGIN_ID { get; set; }
        public string MOVED_BY_ID { get; set; }
        [JsonConverter(typeof(Bitrix.Order.List.EmptyStringToNullableDateTimeConverter))]
        public DateTime? MOVED_TIME { get; set; }
        [JsonConverter(typeof(Bitrix.Order.List.EmptyStringToNullableDateTimeConverter))]
        public DateTime? LAST_ACTIVITY_TIME { get; set; }

        public object LAST_COMMUNICATION_TIME { get; set; }
        public string LAST_ACTIVITY_BY { get; set; }

        /// <summary>
        /// Order lines arrive under a custom key. The converter accepts an array, a single object,
        /// or JSON text inside a string, and returns null for other shapes or unparseable text.
        /// </summary>
        [JsonProperty("UF_CRM_1750252102589")]
        [JsonConverter(typeof(LinesListConverter))]
        public List<OrderItem> Lines { get; set; }

        /// <summary>
        /// The result is false when Lines is null or empty, or when no line passes IsValid. For
        /// example, one line without priceSell plus one complete line gives true, because a single
        /// valid line is enough.
        /// </summary>
        public bool HasValidLines
        {
            get
            {
                var lines = Lines;
                if (lines == null)
                    return false;
                return lines.Any(l => l.IsValid());
            }
        }

        /// <summary>
        /// Numer is kept as the raw string, with no numeric parsing.
        /// </summary>
        [JsonProperty("UF_CRM_1743061997160")]
        public string Numer { get; set; }
        /// <summary>
        /// DataWyslaniaDoErp uses the same date converter, so an unset value reads as null.
        /// </summary>
        [JsonProperty("UF_CRM_1773393803986")]
        [JsonConverter(typeof(Bitrix.Order.List.EmptyStringToNullableDateTimeConverter))]
        public DateTime? DataWyslaniaDoErp { get; set; }

        [JsonProperty("UF_CRM_1739258057351")]
        public string City { get; set; }

        [JsonProperty("UF_CRM_1739258067039")]
        public string Street { get; set; }

        [JsonProperty("UF_CRM_1739258104414")]
        public string PostalCode { get; set; }

        [JsonProperty("UF_CRM_1753082597244")]
        public string TaxID { get; set; }

        [JsonProperty("UF_CRM_1774357122395")]
        public string PrivateFirstName { get; set; }

        [JsonProperty("UF_CRM_1774357140369")]
        public string PrivateLastName { get; set; }

        [JsonProperty("UF_CRM_1739258131247")]
        public string PrivatePhone { get; set; }

        [JsonProperty("UF_CRM_67C7065AE9AEC")]
        public string PrivateEmail { get; set; }

        /// <summary>
        /// IsDownload stays a string, not a bool, so callers compare its text.
        /// </summary>
        [JsonProperty("UF_CRM_1755586766")]
        public string IsDownload { get; set; }

        [JsonProperty("UF_CRM_1738932284")]
        public string FormaPlatnosci { get; set; }

        [JsonProperty("UF_CRM_1738937974")]
        public string FormaDostawy { get; set; }

        [JsonProperty("UF_CRM_1764659286413")]
        public string Zasob { get; set; }

        [JsonProperty("UF_CRM_1764671627414")]
        public string PlatnikNIP { get; set; }

        // Rekwizyty firm
        [JsonProperty("UF_CRM_1781778367")]
        public string OdbiorcaCompanyId { get; set; }

        /// <summary>
        /// The three company ID fields are raw strings and are null when the key is absent.
        /// </summary>
        [JsonProperty("UF_CRM_1774357525")]
        public string NabywcaCompanyId { get; set; }

        [JsonProperty("UF_CRM_1739258475")]
        public string PlatnikCompanyId { get; set; }

        [JsonProperty("UF_CRM_69AED73E38748")]
        public string DeliveryClientName { get; set; }

        [JsonProperty("UF_CRM_1783080066505")]
        public string MagazynNexoId { get; set; }

        [JsonProperty("UF_CRM_1765970425713")]
        public string SalesNote { get; set; }

        /// <summary>
        /// DueDate is a plain string and, unlike the other dates here, does not go through the date
        /// converter.
        /// </summary>
        [JsonProperty("UF_CRM_1739276003702")]
        public string DueDate { get; set; }
    }
}
