/*
 * Shapes order fields as JSON: payment and order status ids, tracking code, comment, transaction
 * id, cleared date and a nested attribute object. Every property is nullable with
 * NullValueHandling.Ignore, so only the fields that are set appear in the written JSON.
 */
using Newtonsoft.Json;
using System;

namespace ixraLio.Eksport.Shops.Definitions.ShopWareREST.Manage.Order
{
    [System.Reflection.Obfuscation]
    public class Order
    {

        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public int? paymentStatusId { get; set; }
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public int? orderStatusId { get; set; }
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public string trackingCode { get; set; }
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public string comment { get; set; }
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public string transactionId { get; set; }
        /// <summary>
        /// When set, Json.NET writes this in its default ISO 8601 date format.
        /// </summary>
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public DateTime? clearedDate { get; set; }
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public bool? useNumberAsId { get; set; }
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public AttributeStatus attribute { get; set; }
    }
    [System.Reflection.Obfuscation]
    public class AttributeStatus
    {
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public string subiektOrderNumber { get; set; }
    }
}
