using System.Collections.Generic;
using Newtonsoft.Json;

namespace ixraLio.Eksport.Shops.Definitions.Baselinker.Input
{
    /// <summary>
    /// Parameters of "addInventoryProduct" that clear a catalogue product's pictures: each image
    /// slot ("0" to "15") is sent with an empty value.
    /// </summary>
    [JsonObject(MemberSerialization.OptOut, ItemNullValueHandling = NullValueHandling.Ignore)]
    [System.Reflection.Obfuscation]
    public class DeleteProductImages
    {
        public string inventory_id { get; set; }

        public int product_id { get; set; }

        public Dictionary<string, string> images { get; set; }
    }
}
