/*
 * Mirrors a JSON envelope listing warehouse entries: a status code, metadata with a self link and
 * method names, and an array of entries, each with its stock quantity.
 */
namespace ixraLio.Eksport.Shops.Definitions.SellyAPI.ProductWarehouses
{
    public class Rootobject
    {
        public int statuscode { get; set; }
        public __Metadata __metadata { get; set; }
        public ProductWarehouse[] data { get; set; }
    }

    public class __Metadata
    {
        public Links links { get; set; }
        public string[] methods { get; set; }
    }

    public class Links
    {
        public string self { get; set; }
    }

    /// <summary>
    /// Every member is nullable or a string with Ignore, so when an entry is serialized only the
    /// members holding a value are written; a key absent from the reply leaves its member null
    /// rather than 0.
    /// </summary>
    public class ProductWarehouse
    {
        /// <summary>
        /// Same key and type as AddProductWarehouse.warehouse_id, so an id read here can go
        /// straight into that body.
        /// </summary>
        [Newtonsoft.Json.JsonProperty(NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public int? warehouse_id { get; set; }
        [Newtonsoft.Json.JsonProperty(NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public decimal? quantity { get; set; }
        [Newtonsoft.Json.JsonProperty(NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string name { get; set; }
        [Newtonsoft.Json.JsonProperty(NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public int? position { get; set; }
        [Newtonsoft.Json.JsonProperty(NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string description { get; set; }
        /// <summary>
        /// allow_order_zero, is_default and auto_visible are int? rather than bool, so they hold
        /// whatever number the reply carries.
        /// </summary>
        [Newtonsoft.Json.JsonProperty(NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public int? allow_order_zero { get; set; }
        [Newtonsoft.Json.JsonProperty(NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public int? is_default { get; set; }
        [Newtonsoft.Json.JsonProperty(NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public int? auto_visible { get; set; }
        [Newtonsoft.Json.JsonProperty(NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string delivery_time { get; set; }
        [Newtonsoft.Json.JsonProperty(NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string uri { get; set; }
    }
}
