/*
 * Request body that moves one order to another status, with both given as required int ids.
 */
using Newtonsoft.Json;

namespace ixraLio.Eksport.Shops.Definitions.Baselinker.Input
{
    [JsonObject(MemberSerialization.OptIn)]
    [System.Reflection.Obfuscation]
    public class SetOrderStatus
    {
        [JsonProperty(PropertyName = "order_id", Required = Required.Always)]
        [System.Reflection.Obfuscation(Exclude = false, Feature = "renaming", ApplyToMembers = true)]
        public int order_id { get; set; }

        /// <summary>
        /// A plain int, so an unset status_id goes out as 0 and no error is raised.
        /// </summary>
        [JsonProperty(PropertyName = "status_id", Required = Required.Always)]
        [System.Reflection.Obfuscation(Exclude = false, Feature = "renaming", ApplyToMembers = true)]
        public int status_id { get; set; }
    }
}
