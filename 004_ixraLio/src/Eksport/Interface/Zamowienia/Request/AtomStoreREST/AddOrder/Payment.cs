/*
 * Build the payment part of an order request: Payment groups a method, module, voucher and
 * transaction reference with date, amount and commission, and Json.NET drops every property left
 * null, nested objects included. Amount and commission are strings, so their number formatting is
 * up to whoever fills them.
 */
using Newtonsoft.Json;

namespace ixraLio.Eksport.Interface.Zamowienia.Request.AtomStoreREST.AddOrder
{
    public class Payment
    {
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public Payment_Method1 payment_method { get; set; }
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public Module module { get; set; }
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public Voucher voucher { get; set; }
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public Transaction1 transaction { get; set; }
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public string date { get; set; }
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public string amount { get; set; }
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public string commission { get; set; }
    }

    /// <summary>
    /// Both ids are nullable, so a method can be referred to by id, by external_id or by both, and
    /// an unset one is not written.
    /// </summary>
    public class Payment_Method1
    {
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public int? id { get; set; }
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public int? external_id { get; set; }
    }

    public class Module
    {
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public string key { get; set; }
    }

    public class Voucher
    {
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public int? id { get; set; }
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public string code { get; set; }
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public string name { get; set; }
    }

    /// <summary>
    /// Transaction reference by numeric id or string key; either may stay null and is then omitted.
    /// </summary>
    public class Transaction1
    {
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public int? id { get; set; }
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public string key { get; set; }
    }
}
