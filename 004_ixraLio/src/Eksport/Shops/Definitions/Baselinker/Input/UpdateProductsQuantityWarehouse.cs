/*
 * Request body for bulk stock updates in one inventory, keyed by product id.
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using System.Collections.Generic;

namespace ixraLio.Eksport.Shops.Definitions.Baselinker.Input
        {
    [JsonObject(MemberSerialization.OptIn)]
    [System.Reflection.Obfuscation]
    public class UpdateProductsQuantityWarehouse
    {
        [JsonProperty(PropertyName = "inventory_id", Required = Required.Always)]
        [System.Reflection.Obfuscation(Exclude = false, Feature = "renaming", ApplyToMembers = true)]
        public int inventory_id { get; set; }

        /// <summary>
        /// The same nesting as the price update but with int quantities; the int keys are written
        /// as JSON property names, and a null map throws under Required.Always.
        /// </summary>
        [JsonProperty(PropertyName = "products", Required = Required.Always)]
        [System.Reflection.Obfuscation(Exclude = false, Feature = "renaming", ApplyToMembers = true)]
        public Dictionary<int, Dictionary<string, int>> products { get; set; }
    }
}
