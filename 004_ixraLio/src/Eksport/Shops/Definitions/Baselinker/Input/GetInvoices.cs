/*
 * Query filters for listing invoices: every filter is a nullable int that is left out while null,
 * so only the filters the caller sets reach the request.
 */
using Newtonsoft.Json;

namespace ixraLio.Eksport.Shops.Definitions.Baselinker.Input
    {
    [JsonObject(MemberSerialization.OptIn)]
    [System.Reflection.Obfuscation]
    public class GetInvoices
    {
        [JsonProperty(PropertyName = "invoice_id", NullValueHandling = NullValueHandling.Ignore)]
        [System.Reflection.Obfuscation(Exclude = false, Feature = "renaming", ApplyToMembers = true)]
        public int? invoice_id { get; set; }
        [JsonProperty(PropertyName = "order_id", NullValueHandling = NullValueHandling.Ignore)]
        [System.Reflection.Obfuscation(Exclude = false, Feature = "renaming", ApplyToMembers = true)]
        public int? order_id { get; set; }
        /// <summary>
        /// date_from is an int, so a date must be passed already converted to a number.
        /// </summary>
        [JsonProperty(PropertyName = "date_from", NullValueHandling = NullValueHandling.Ignore)]
        [System.Reflection.Obfuscation(Exclude = false, Feature = "renaming", ApplyToMembers = true)]
        public int? date_from { get; set; }
        /// <summary>
        /// id_from and series_id follow the same rule: setting 0 sends 0, and only null omits the
        /// key.
        /// </summary>
        [JsonProperty(PropertyName = "id_from", NullValueHandling = NullValueHandling.Ignore)]
        [System.Reflection.Obfuscation(Exclude = false, Feature = "renaming", ApplyToMembers = true)]
        public int? id_from { get; set; }
        [JsonProperty(PropertyName = "series_id", NullValueHandling = NullValueHandling.Ignore)]
        [System.Reflection.Obfuscation(Exclude = false, Feature = "renaming", ApplyToMembers = true)]
        public int? series_id { get; set; }
        /// <summary>
        /// Initialized to true and non-nullable, so get_external_invoices is always sent, and it is
        /// true unless the caller sets it to false.
        /// </summary>
        [JsonProperty(PropertyName = "get_external_invoices", NullValueHandling = NullValueHandling.Ignore)]
        [System.Reflection.Obfuscation(Exclude = false, Feature = "renaming", ApplyToMembers = true)]
        public bool get_external_invoices { get; set; } = true;
    }
}
