/*
 * Request body for bulk price updates in one inventory, keyed by product id.
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using System.Collections.Generic;

namespace ixraLio.Eksport.Shops.Definitions.Baselinker.Input
{
    [JsonObject(MemberSerialization.OptIn)]
    [System.Reflection.Obfuscation]
    public class UpdateInventoryProductsPrices
    {
        [JsonProperty(PropertyName = "inventory_id", Required = Required.Always)]
        [System.Reflection.Obfuscation(Exclude = false, Feature = "renaming", ApplyToMembers = true)]
        public int inventory_id { get; set; }

        /// <summary>
        /// The outer int keys become JSON property names such as "123", and each inner map pairs a
        /// string key with a decimal price; null throws under Required.Always.
        /// </summary>
        [JsonProperty(PropertyName = "products", Required = Required.Always)]
        [System.Reflection.Obfuscation(Exclude = false, Feature = "renaming", ApplyToMembers = true)]
        public Dictionary<int, Dictionary<string, decimal>> products { get; set; }
    }
}
