/*
 * Mirrors a list of attribute groups under data, whose items make every member optional, so one
 * class can both read groups and send partial changes.
 */
namespace ixraLio.Eksport.Shops.Definitions.SellyAPI.AttributesGroup
{
    public class AttributesGroup
    {
        public AttributeGroup[] data { get; set; }
    }
    public class AttributeGroup
    {
        /// <summary>
        /// Unlike AddAttributeGroup, each int here is nullable with Ignore, so an unset field is
        /// left out rather than written as 0.
        /// </summary>
        [Newtonsoft.Json.JsonProperty(NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public int? attribute_id { get; set; }
        [Newtonsoft.Json.JsonProperty(NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string name { get; set; }
        [Newtonsoft.Json.JsonProperty(NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public int? position { get; set; }
        [Newtonsoft.Json.JsonProperty(NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public int? filter_enabled { get; set; }
        [Newtonsoft.Json.JsonProperty(NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string description { get; set; }
        [Newtonsoft.Json.JsonProperty(NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public int? do_not_show_in_configuration { get; set; }

    }
}
