/*
 * Models a Sylius tax category with an id, a code, a name, a description and created and updated
 * timestamps, all marked to skip nulls.
 */
namespace ixraLio.Eksport.Shops.Definitions.SyliusREST.Manage.ProductVariants
{
    using Newtonsoft.Json;
    using System;
    using System.Reflection;

    [Obfuscation(Feature = "renaming", ApplyToMembers = true)]
    public partial class Taxcategory
    {
        /// <summary>
        /// id, createdAt and updatedAt are value types and can't be null, so they are always
        /// written, as 0 or DateTime.MinValue when unset.
        /// </summary>
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public int id { get; set; }

        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public string code { get; set; }

        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public string name { get; set; }

        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public string description { get; set; }

        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public DateTime createdAt { get; set; }

        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public DateTime updatedAt { get; set; }
    }

}
