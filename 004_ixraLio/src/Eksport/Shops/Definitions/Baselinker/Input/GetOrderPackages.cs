/*
 * Request naming the order whose packages are wanted; order_id is always written, as 0 if never
 * set.
 */
using Newtonsoft.Json;

namespace ixraLio.Eksport.Shops.Definitions.Baselinker.Input
{
    [JsonObject(MemberSerialization.OptIn)]
    [System.Reflection.Obfuscation]
    public class GetOrderPackages
    {
        [JsonProperty(PropertyName = "order_id", Required = Required.Always)]
        [System.Reflection.Obfuscation(Exclude = false, Feature = "renaming", ApplyToMembers = true)]
        public int order_id { get; set; }
    }
}
