/*
 * Holds the body of an order update that sets status_id and, optionally, any of the other order
 * fields. status_id is a non-nullable int and is written even when it is 0. Every other property
 * is omitted from the JSON when null, so only the fields a caller sets are sent. A caller that
 * sets only status_id sends a body with that one key.
 */
using Newtonsoft.Json;

namespace ixraLio.Eksport.Shops.Definitions.SellyAPI.OrderStatus
{
    public class OrderStatus
    {
        public int status_id { get; set; }
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public string employe_id { get; set; }
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public string payment_id { get; set; }
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public string delivery_id { get; set; }
        /// <summary>
        /// Prices are int? in this model, so only whole amounts can be set. A decimal price from
        /// the order models has to be converted to an integer before it fits.
        /// </summary>
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public int? payment_price { get; set; }
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public int? delivery_price { get; set; }
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public int? discount_price { get; set; }
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public string discount_description { get; set; }
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public string email { get; set; }
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public string phone { get; set; }
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public int? paid_price { get; set; }
        /// <summary>
        /// state is a string here, while the read models hold it as an int.
        /// </summary>
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public string state { get; set; }
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public string ship_company { get; set; }
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public string ship_nip { get; set; }
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public string ship_first_name { get; set; }
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public string ship_last_name { get; set; }
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public string ship_postcode { get; set; }
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public string ship_city { get; set; }
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public string ship_address { get; set; }
        /// <summary>
        /// invoice_as_ship is a nullable int, so it can be left out like the strings or sent as a
        /// number.
        /// </summary>
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public int? invoice_as_ship { get; set; }
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public string invoice_company { get; set; }
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public string invoice_nip { get; set; }
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public string invoice_first_name { get; set; }
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public string invoice_last_name { get; set; }
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public string invoice_postcode { get; set; }
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public string invoice_city { get; set; }
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public string invoice_address { get; set; }
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public string client_comment { get; set; }
        /// <summary>
        /// tracking_code can be sent alone with status_id, since every null field beside it is
        /// dropped from the JSON.
        /// </summary>
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public string tracking_code { get; set; }
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public string mellera_parcel_locker { get; set; }
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public string poczta_polska_pickup_point { get; set; }
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public string delivery_time { get; set; }
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public string order_attention { get; set; }
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public string invoice_type { get; set; }
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public string referrer_domain { get; set; }
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public string referrer_url { get; set; }
        /// <summary>
        /// group_notes is the last optional field. id_group_notes, payment_status_integration and
        /// several other fields of the order models have no counterpart here, so they cannot be
        /// sent through this model.
        /// </summary>
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public string group_notes { get; set; }
    }
}
