/*
 * Request body for removing one product line from an order, identified by the order id and the
 * line's own id.
 */
using Newtonsoft.Json;

namespace ixraLio.Eksport.Shops.Definitions.Baselinker.Input
{
    [JsonObject(MemberSerialization.OptIn)]
    [System.Reflection.Obfuscation]
    public class DeleteOrderProduct
    {
        [JsonProperty(PropertyName = "order_id", Required = Required.Always)]
        [System.Reflection.Obfuscation(Exclude = false, Feature = "renaming", ApplyToMembers = true)]
        public int order_id { get; set; }

        /// <summary>
        /// Both ids are plain ints, so either one left unset is sent as 0.
        /// </summary>
        [JsonProperty(PropertyName = "order_product_id", Required = Required.Always)]
        [System.Reflection.Obfuscation(Exclude = false, Feature = "renaming", ApplyToMembers = true)]
        public int order_product_id { get; set; }
    }
}
