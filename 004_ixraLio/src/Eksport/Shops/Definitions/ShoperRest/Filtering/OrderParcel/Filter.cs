/*
 * Models a parcel list reply and the parcel records inside it. OrderParcel carries count, pages
 * and page alongside a list of Parcel. Each Parcel holds shipping fields and an array of Product
 * entries, and each entry pairs an order_product_id with a quantity. Nullable fields marked Ignore
 * are dropped from Newtonsoft.Json output while null, so a Parcel built for sending writes only
 * what was set.
 */
using Newtonsoft.Json;
using System.Collections.Generic;

namespace ixraLio.Eksport.Shops.Definitions.ShoperRest.Filtering.OrderParcel {
    /// <summary>
    /// These fields are non-nullable ints, so a reply that omits them leaves 0.
    /// </summary>
    public class OrderParcel {
        public int count { set; get; }
        public int pages { set; get; }
        public int page { set; get; }
        public List<Parcel> list { set; get; }
    }

    public class Parcel {
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public int? order_id { get; set; }

        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public int? shipping_id { get; set; }

        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public string shipping_code { get; set; }

        /// <summary>
        /// weight and the cost fields are float?, so a value such as 0.1 is stored approximately,
        /// not exactly as a decimal would store it.
        /// </summary>
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public float? weight { get; set; }

        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public string order_date { get; set; }

        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public int? insurance { get; set; }

        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public float? insurance_cost { get; set; }

        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public int? cod { get; set; }

        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public float? cod_cost { get; set; }

        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public string notes { get; set; }

        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public int? sent { get; set; }

        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public int? warehouse_id { get; set; }

        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public int? online { get; set; }

        /// <summary>
        /// This is an array rather than a List. When it is null the key is omitted; when it is set,
        /// each Product writes only its non-null fields.
        /// </summary>
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public Product[] products { get; set; }
    }

    public class Product {

        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public int? order_product_id { get; set; }

        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public float? quantity { get; set; }
    }
}
