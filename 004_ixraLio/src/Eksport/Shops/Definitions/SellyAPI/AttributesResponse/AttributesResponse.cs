/*
 * Mirrors two JSON shapes: GetAttributeId wraps one variant record with its feature list under
 * data, and AttributesResponse wraps a status code, a list of method names and a single Attribute.
 * Attribute makes every member optional, so an instance built in code writes only the fields set
 * on it.
 */
using System;

namespace ixraLio.Eksport.Shops.Definitions.SellyAPI.AttributesResponse
{
    public class GetAttributeId
    {
        public Data data { get; set; }
    }

    public class Data
    {
        public int variant_id { get; set; }
        public int product_id { get; set; }
        public string photo { get; set; }
        public Feature[] features { get; set; }
        public int position { get; set; }
        public int _default { get; set; }
        /// <summary>
        /// quantity, price and the other price fields are decimal?, so a null or fractional value
        /// reads in without error; the plain int members such as photo_id and vat make
        /// Newtonsoft.Json raise an error on a JSON null.
        /// </summary>
        public decimal? quantity { get; set; }
        public decimal? price { get; set; }
        public decimal? price_discount_group_1 { get; set; }
        public decimal? price_discount_group_2 { get; set; }
        public decimal? price_discount_group_3 { get; set; }
        public int photo_id { get; set; }
        public int vat { get; set; }
        public string code { get; set; }
        public int main_attribute_id { get; set; }
        public string imports_block { get; set; }
        public string delivery_time { get; set; }
        public decimal? price_auciton { get; set; }
        public string ean { get; set; }
        public int is_promotion { get; set; }
        public string warehouse_localisation { get; set; }
    }

    public class Feature
    {
        public int feature_id { get; set; }
        public int group_id { get; set; }
        public string name { get; set; }
        public string value { get; set; }
        /// <summary>
        /// position is an int here, while the Feature classes in ProductVariantResponse and
        /// AddProductVariantResponse hold it as a string.
        /// </summary>
        public int position { get; set; }
    }

    public class AttributesResponse
    {
        public int statuscode { get; set; }
        public __Metadata __metadata { get; set; }
        /// <summary>
        /// One Attribute object, not an array, unlike the data arrays of the list shapes.
        /// </summary>
        public Attribute data { get; set; }
    }

    public class __Metadata
    {
        public string[] methods { get; set; }
    }

    public class Attribute
    {
        [Newtonsoft.Json.JsonProperty(NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public int? attribute_id { get; set; }
        [Newtonsoft.Json.JsonProperty(NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public int? group_id { get; set; }
        [Newtonsoft.Json.JsonProperty(NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string name { get; set; }
        [Newtonsoft.Json.JsonProperty(NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public int? position { get; set; }
        [Newtonsoft.Json.JsonProperty(NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string uri { get; set; }
    }
}
