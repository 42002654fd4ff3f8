/*
 * Builds the body of a batch variation call: BulkVariations groups new variations, changes to
 * existing ones by id, and ids to delete. Create and Update share the nested Dimensions type and
 * the Attribute pairs of attribute id and option text. Nullable fields marked with
 * NullValueHandling.Ignore are left out of the JSON when unset, so a body can carry just the
 * fields that were set.
 */
using System;

namespace ixraLio.Eksport.Interface.WooCommerce.Variants.Request
{
    public class BulkVariations
    {
        public Create[] create { get; set; }
        public Update[] update { get; set; }
        /// <summary>
        /// delete holds bare numeric ids rather than objects.
        /// </summary>
        public int[] delete { get; set; }
    }

    public class Create
    {
        public string permalink { get; set; }
        public string description { get; set; }
        public Dimensions dimensions { get; set; }
        public string sku { get; set; }
        [Newtonsoft.Json.JsonProperty(NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public bool? manage_stock { get; set; }
        [Newtonsoft.Json.JsonProperty(NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public decimal? regular_price { get; set; }
        [Newtonsoft.Json.JsonProperty(NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public decimal? price { get; set; }
        public string stock_status { get; set; }
        [Newtonsoft.Json.JsonProperty(NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public int? stock_quantity { get; set; }
        [Newtonsoft.Json.JsonProperty(NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public decimal? weight { get; set; }
        /// <summary>
        /// ean is written under the key global_unique_id, so the JSON name differs from the
        /// property name; Update maps it the same way.
        /// </summary>
        [Newtonsoft.Json.JsonProperty("global_unique_id", NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string ean { get; set; }
        public Attribute[] attributes { get; set; }

        /// <summary>
        /// Dimensions keeps each measure as text; Update reuses this class, so a change here
        /// changes both bodies.
        /// </summary>
        public class Dimensions
        {
            public string length { get; set; }
            public string width { get; set; }
            public string height { get; set; }
            public string unit { get; set; }
        }

    }

    /// <summary>
    /// Each entry names an attribute by numeric id and the chosen value by its text.
    /// </summary>
    public class Attribute
    {
        public int id { get; set; }
        public string option { get; set; }
    }

    public class Update
    {
        [Newtonsoft.Json.JsonProperty(NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public int id { get; set; }
        [Newtonsoft.Json.JsonProperty(NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public decimal? regular_price { get; set; }
        [Newtonsoft.Json.JsonProperty(NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public decimal? price { get; set; }
        [Newtonsoft.Json.JsonProperty(NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string stock_status { get; set; }
        [Newtonsoft.Json.JsonProperty(NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public int? stock_quantity { get; set; }
        [Newtonsoft.Json.JsonProperty(NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public decimal? weight { get; set; }
        [Newtonsoft.Json.JsonProperty("global_unique_id", NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string ean { get; set; }
        /// <summary>
        /// dimensions has no Ignore setting, so under default serializer settings an unset value is
        /// written as null. Example: an Update with id 12 and stock_quantity 5 serializes as
        /// {"id":12,"stock_quantity":5,"dimensions":null}.
        /// </summary>
        public Create.Dimensions dimensions { get; set; }
        [Newtonsoft.Json.JsonProperty(NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public bool? manage_stock { get; set; }
        [Newtonsoft.Json.JsonProperty(NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public Attribute[] attributes { get; set; }

    }
}
