/*
 * Pairs an attribute string with a value string. Both skip nulls, so a side left unset is omitted
 * from the serialized JSON.
 */
namespace ixraLio.Eksport.Shops.Definitions.SyliusREST.Manage.ProductVariants
{
    using Newtonsoft.Json;
    using System.Reflection;

    [Obfuscation(Feature = "renaming", ApplyToMembers = true)]
    public partial class AttributeValue
    {
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public string attribute { get; set; }

        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public string value { get; set; }
    }

}
