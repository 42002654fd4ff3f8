/*
 * Request body that sets receipt data: the required receipt_id, receipt_nr and printer_error, plus
 * an optional date.
 */
using Newtonsoft.Json;

namespace ixraLio.Eksport.Shops.Definitions.Baselinker.Input
{
    [JsonObject(MemberSerialization.OptIn)]
    [System.Reflection.Obfuscation]
    public class SetOrderReceipt
    {
        /// <summary>
        /// receipt_id and printer_error are nullable yet Required.Always, so serialization throws
        /// while either one is null; both must be assigned before sending.
        /// </summary>
        [JsonProperty(PropertyName = "receipt_id", Required = Required.Always)]
        [System.Reflection.Obfuscation(Exclude = false, Feature = "renaming", ApplyToMembers = true)]
        public int? receipt_id { get; set; }

        [JsonProperty(PropertyName = "receipt_nr", Required = Required.Always)]
        [System.Reflection.Obfuscation(Exclude = false, Feature = "renaming", ApplyToMembers = true)]
        public string receipt_nr { get; set; }

        /// <summary>
        /// date is a nullable int, left out while null; a date must be converted to a number first.
        /// </summary>
        [JsonProperty(PropertyName = "date", NullValueHandling = NullValueHandling.Ignore)]
        [System.Reflection.Obfuscation(Exclude = false, Feature = "renaming", ApplyToMembers = true)]
        public int? date { get; set; }

        [JsonProperty(PropertyName = "printer_error", Required = Required.Always)]
        [System.Reflection.Obfuscation(Exclude = false, Feature = "renaming", ApplyToMembers = true)]
        public bool? printer_error { get; set; }
    }
}
