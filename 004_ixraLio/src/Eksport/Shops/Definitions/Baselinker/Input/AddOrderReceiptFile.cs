/*
 * Request body for attaching a file to a receipt, with a required id and file and an optional
 * external number.
 */
using Newtonsoft.Json;

namespace ixraLio.Eksport.Shops.Definitions.Baselinker.Input
{
    /// <summary>
    /// This type has no OptIn attribute, so the default member rules apply; its only members are
    /// the three public properties, so the output is the same.
    /// </summary>
    public class AddOrderReceiptFile
    {
        [JsonProperty(PropertyName = "receipt_id", Required = Required.Always)]
        [System.Reflection.Obfuscation(Exclude = false, Feature = "renaming", ApplyToMembers = true)]
        public long? receipt_id { get; set; }

        [JsonProperty(PropertyName = "file", Required = Required.Always)]
        [System.Reflection.Obfuscation(Exclude = false, Feature = "renaming", ApplyToMembers = true)]
        public string file { get; set; }

        [JsonProperty(PropertyName = "external_receipt_number", NullValueHandling = NullValueHandling.Ignore)]
        [System.Reflection.Obfuscation(Exclude = false, Feature = "renaming", ApplyToMembers = true)]
        public string external_receipt_number { get; set; }
    }
}
