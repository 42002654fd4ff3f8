/*
 * Request shapes written out with Json.NET as bodies for creating a variant group, a variant, a
 * variant value, a variant product and a manufacturer. Every property carries
 * NullValueHandling.Ignore, so null strings, arrays and nullable numbers are left out of the JSON.
 * The plain int fields can never be null, so they are always written.
 */
using Newtonsoft.Json;

namespace ixraLio.Eksport.Interface.Produkt.Request.Sellasist
{
    public class NewVariants
    {
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public string name { get; set; }

        /// <summary>
        /// group_id is a plain int, so Ignore never drops it. A variant built without a group id
        /// goes out with group_id 0.
        /// </summary>
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public int group_id { get; set; }
    }

    public class NewGroup
    {
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public string name { get; set; }
    }

    public class NewValueId
    {
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public string name { get; set; }

        /// <summary>
        /// variant_id works the same way as group_id and is sent as 0 when unset.
        /// </summary>
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public int variant_id { get; set; }
    }

    public class NewVariantId
    {
        /// <summary>
        /// product_id is the only non-nullable field in this class, so it is always sent, even as
        /// 0. Every other field is omitted when null.
        /// </summary>
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public int product_id { get; set; }

        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public string catalog { get; set; }

        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public string symbol { get; set; }

        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public string ean { get; set; }

        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public decimal? quantity { get; set; }

        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public decimal? price { get; set; }

        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public decimal? weight { get; set; }

        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public decimal? price_promo { get; set; }

        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public int? promotion { get; set; }

        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public decimal? status { get; set; }

        /// <summary>
        /// This array reuses the Variants_Properties type from the Response.Sellasist namespace. A
        /// change to that response shape also changes what this request sends.
        /// </summary>
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public Response.Sellasist.Variants_Properties[] variants_properties { get; set; }

        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public Pricesfieldsvalue[] pricesfieldsvalues { get; set; }
    }

    public class Manufacturer
    {
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public string title { get; set; }

        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public string name { get; set; }

        /// <summary>
        /// languages lists per-language titles. A null array is left out rather than sent as null.
        /// </summary>
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public Language[] languages { get; set; }
    }

    public class Language
    {
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public int? language_id { get; set; }

        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public string title { get; set; }
    }
}
