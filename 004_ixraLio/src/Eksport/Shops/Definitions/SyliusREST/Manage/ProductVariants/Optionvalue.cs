/*
 * Holds an option value's name and code as strings; either one left null is omitted when the
 * object is serialized.
 */
namespace ixraLio.Eksport.Shops.Definitions.SyliusREST.Manage.ProductVariants
{
    using Newtonsoft.Json;
    using System.Reflection;

    [Obfuscation(Feature = "renaming", ApplyToMembers = true)]
    public partial class Optionvalue
    {
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public string name { get; set; }

        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public string code { get; set; }
    }

}
