/*
 * Request body for adding an inventory manufacturer, with a name that must be present and an
 * optional id.
 */
using Newtonsoft.Json;

namespace ixraLio.Eksport.Shops.Definitions.Baselinker.Input
{
    [JsonObject(MemberSerialization.OptIn)]
    [System.Reflection.Obfuscation]
    public class AddInventoryManufacturer
    {
        /// <summary>
        /// Nullable so the id can be left out: while it is null the key is dropped from the JSON.
        /// </summary>
        [JsonProperty(PropertyName = "manufacturer_id", NullValueHandling = NullValueHandling.Ignore)]
        [System.Reflection.Obfuscation(Exclude = false, Feature = "renaming", ApplyToMembers = true)]
        public int? manufacturer_id { get; set; }

        [JsonProperty(PropertyName = "name", Required = Required.Always)]
        [System.Reflection.Obfuscation(Exclude = false, Feature = "renaming", ApplyToMembers = true)]
        public string name { get; set; }
    }
}
