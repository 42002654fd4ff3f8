/*
 * Json.NET carries a parcel for an order, with shipping, cost and flag fields, plus the order
 * lines it contains as a Product array. Null members are skipped, so a partially filled parcel
 * writes only its set fields. The using directives sit inside the namespace, so they apply only
 * within it.
 */
namespace ixraLio.Eksport.Shops.Definitions.ShoperRest.Manage.OrderParcel
{
    using Newtonsoft.Json;
    using System;

    public class OrderParcel
    {
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public Nullable<int> order_id { get; set; }

        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public Nullable<int> shipping_id { get; set; }

        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public string shipping_code { get; set; }

        /// <summary>
        /// weight, insurance_cost and cod_cost use float. Float is binary floating point, so a
        /// value such as 0.1 is held approximately and may print with extra digits.
        /// </summary>
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public Nullable<float> weight { get; set; }

        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public string order_date { get; set; }

        /// <summary>
        /// insurance, cod, sent and online are int? flags. They serialize as numbers, not booleans.
        /// </summary>
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public Nullable<int> insurance { get; set; }

        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public Nullable<float> insurance_cost { get; set; }

        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public Nullable<int> cod { get; set; }

        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public Nullable<float> cod_cost { get; set; }

        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public string notes { get; set; }

        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public Nullable<int> sent { get; set; }

        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public Nullable<int> warehouse_id { get; set; }

        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public Nullable<int> online { get; set; }

        /// <summary>
        /// A null products array is left out of the JSON entirely. An empty array is written as [].
        /// </summary>
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public Product[] products { get; set; }
    }

    /// <summary>
    /// Product names one order line by order_product_id and how much of it goes in the parcel.
    /// quantity is float, so it can be fractional.
    /// </summary>
    public class Product
    {
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public Nullable<int> order_product_id { get; set; }

        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public Nullable<float> quantity { get; set; }
    }
}
