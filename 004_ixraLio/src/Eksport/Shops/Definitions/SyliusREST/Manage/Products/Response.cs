/*
 * Mirrors Product's fields, except that it has no channels list. Image and En_US resolve to the
 * types of this namespace, and every property skips nulls.
 */
namespace ixraLio.Eksport.Shops.Definitions.SyliusREST.Manage.Products
{
    using Newtonsoft.Json;
    using System.Collections.Generic;
    using System.Reflection;

    [Obfuscation(Feature = "renaming", ApplyToMembers = true)]
    public partial class Response
    {
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public int? id { get; set; }

        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public string code { get; set; }

        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public Dictionary<string, En_US> translations { get; set; }

        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public bool? enabled { get; set; }

        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public List<string> options { get; set; }

        /// <summary>
        /// variant is written fully qualified because this file imports no ProductVariants
        /// namespace. It is the same ProductVariant type that Product uses.
        /// </summary>
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public ixraLio.Eksport.Shops.Definitions.SyliusREST.Manage.ProductVariants.ProductVariant variant { get; set; }

        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public List<Image> images { get; set; }

        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public object productTaxons { get; set; }
    }
}
