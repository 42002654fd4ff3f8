using Newtonsoft.Json;

namespace ixraLio.Eksport.Interface.Zamowienia.Request.Sellasist.Order
{
    /// <summary>
    /// Value of one custom order field (orders_fields) sent with an order update.
    /// </summary>
    public class AdditionalField
    {
        public int? field_id { get; set; }
        public string field_value { get; set; }
    }

    /// <summary>
    /// Body of the order update (PUT orders/{id}): status, invoice flag, document number and the
    /// custom fields holding the files. Members left null are not sent, so the order keeps them.
    /// </summary>
    public class UpdatePDF
    {
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public int? invoice { get; set; }
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public int? status { get; set; }
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public string document_number { get; set; }
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public AdditionalField[] additional_fields { get; set; }
    }

    /// <summary>
    /// Body of the receipt update (PUT receipts/{id}): its number and print flags.
    /// </summary>
    public class UpdateReceipt
    {
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public string number { get; set; }
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public bool? printed { get; set; }
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public bool? print_suspended { get; set; }
    }
}
