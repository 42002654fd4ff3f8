/*
 * Request body naming one inventory product to delete by its int id; the id is always written, as
 * 0 if unset.
 */
using Newtonsoft.Json;

namespace ixraLio.Eksport.Shops.Definitions.Baselinker.Input
{
    [JsonObject(MemberSerialization.OptIn)]
    [System.Reflection.Obfuscation]
    public class DeleteInventoryProduct
    {
        [JsonProperty(PropertyName = "product_id", Required = Required.Always)]
        [System.Reflection.Obfuscation(Exclude = false, Feature = "renaming", ApplyToMembers = true)]
        public int product_id { get; set; }
    }
}
