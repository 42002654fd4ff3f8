/*
 * Holds a product option and its coded values for Newtonsoft JSON. Each Value has a code and a map
 * of translations keyed by string. En_US is the value type for every key, not only one locale, and
 * null members are left out when written.
 */
using System;
using System.Collections.Generic;
using Newtonsoft.Json;
using System.Reflection;

namespace ixraLio.Eksport.Shops.Definitions.SyliusREST.Manage.ProductOptions
{
    [Obfuscation(Exclude = true, ApplyToMembers = true)]
    public class ProductOption
    {
        public String code { get; set; }
        public List<Value> values { get; set; }
    }

    [Obfuscation(Exclude = true, ApplyToMembers = true)]
    public class Value
    {
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)] public String code { get; set; }
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)] public Dictionary<String, En_US> translations { get; set; }
    }
    [Obfuscation(Exclude = true, ApplyToMembers = true)]
    public class En_US
    {
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)] public String value { get; set; }
    }
}
