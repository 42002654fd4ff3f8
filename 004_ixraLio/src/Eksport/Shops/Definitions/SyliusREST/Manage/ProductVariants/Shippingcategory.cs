/*
 * Models a Sylius shipping category with an id, a code, a name, created and updated timestamps,
 * and a channelPricings map from string keys to US_WEB values.
 */
namespace ixraLio.Eksport.Shops.Definitions.SyliusREST.Manage.ProductVariants
{
    using Newtonsoft.Json;
    using System;
    using System.Collections.Generic;
    using System.Reflection;

    [Obfuscation(Feature = "renaming", ApplyToMembers = true)]
    public partial class Shippingcategory
    {
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public int id { get; set; }

        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public string code { get; set; }

        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public string name { get; set; }

        /// <summary>
        /// createdAt and updatedAt are non-nullable DateTime, so the null-skip rule never drops
        /// them. An unset one is written as DateTime.MinValue, and a JSON null on reading is
        /// skipped, which leaves that default.
        /// </summary>
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public DateTime createdAt { get; set; }

        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public DateTime updatedAt { get; set; }

        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public Dictionary<string, US_WEB> channelPricings { get; set; }
    }

}
