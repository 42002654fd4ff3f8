/*
 * Request body for attaching a file to an invoice; invoice_id and file are required, and the
 * external number is optional.
 */
using Newtonsoft.Json;

namespace ixraLio.Eksport.Shops.Definitions.Baselinker.Input
{
    [JsonObject(MemberSerialization.OptIn)]
    [System.Reflection.Obfuscation]
    public class AddOrderInvoiceFile
    {
        /// <summary>
        /// Nullable but Required.Always: serialization throws while it is null, so the nullable
        /// form only lets the caller tell an unset id from 0.
        /// </summary>
        [JsonProperty(PropertyName = "invoice_id", Required = Required.Always)]
        [System.Reflection.Obfuscation(Exclude = false, Feature = "renaming", ApplyToMembers = true)]
        public long? invoice_id { get; set; }

        [JsonProperty(PropertyName = "file", Required = Required.Always)]
        [System.Reflection.Obfuscation(Exclude = false, Feature = "renaming", ApplyToMembers = true)]
        public string file { get; set; }


        /// <summary>
        /// Omitted while null.
        /// </summary>
        [JsonProperty(PropertyName = "external_invoice_number", NullValueHandling = NullValueHandling.Ignore)]
        [System.Reflection.Obfuscation(Exclude = false, Feature = "renaming", ApplyToMembers = true)]
        public string external_invoice_number { get; set; }
    }
}
