/*
 * Request for detailed data on listed products of one inventory; the inventory id and the product
 * ids are required, and three include flags are always sent, false by default.
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using System.Collections.Generic;

namespace ixraLio.Eksport.Shops.Definitions.Baselinker.Input
        {
    [JsonObject(MemberSerialization.OptIn)]
    [System.Reflection.Obfuscation]
    public class GetProductsDataWarehouse
    {
        /// <summary>
        /// Plain bools, so all three flags appear even when they are false.
        /// </summary>
        [JsonProperty(PropertyName = "include_erp_units", NullValueHandling = NullValueHandling.Ignore)]
        [System.Reflection.Obfuscation(Exclude = false, Feature = "renaming", ApplyToMembers = true)]
        public bool include_erp_units { get; set; }

        [JsonProperty(PropertyName = "include_wms_units", NullValueHandling = NullValueHandling.Ignore)]
        [System.Reflection.Obfuscation(Exclude = false, Feature = "renaming", ApplyToMembers = true)]
        public bool include_wms_units { get; set; }

        [JsonProperty(PropertyName = "include_additional_eans", NullValueHandling = NullValueHandling.Ignore)]
        [System.Reflection.Obfuscation(Exclude = false, Feature = "renaming", ApplyToMembers = true)]
        public bool include_additional_eans { get; set; }
        
        /// <summary>
        /// Always written as an int, as 0 if never set.
        /// </summary>
        [JsonProperty(PropertyName = "inventory_id", Required = Required.Always)]
        [System.Reflection.Obfuscation(Exclude = false, Feature = "renaming", ApplyToMembers = true)]
        public int inventory_id { get; set; }

        /// <summary>
        /// Any IEnumerable&lt;int&gt; is accepted and written as a JSON array; null throws under
        /// Required.Always, and an empty sequence sends []. A lazy sequence is enumerated when it
        /// is serialized.
        /// </summary>
        [JsonProperty(PropertyName = "products", Required = Required.Always)]
        [System.Reflection.Obfuscation(Exclude = false, Feature = "renaming", ApplyToMembers = true)]
        public IEnumerable<int> products { get; set; }
    }
}
