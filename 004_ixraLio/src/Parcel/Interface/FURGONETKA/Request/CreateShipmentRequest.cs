/*
 * Shapes the JSON body for creating a shipment, filled by BuildCreateShipmentRequest; optional
 * scalars are dropped when null, while sender, receiver and parcels are always written.
 */
using System.Collections.Generic;
using Newtonsoft.Json;

namespace ixraLio.Parcel.Interface.FURGONETKA.Request
{
    public class CreateShipmentRequest
    {
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public string service { get; set; }
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public string reference { get; set; }
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public string comment { get; set; }
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public string currency { get; set; }
        public Party             sender   { get; set; }
        public Party             receiver { get; set; }
        public List<Parcel>      parcels  { get; set; }
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public long?             insurance_amount { get; set; }
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public long?             cod_amount       { get; set; }
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public string            cod_currency     { get; set; }
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public string            cod_bank_account { get; set; }
    }

    public class Party
    {
        public string name        { get; set; }
        public string email       { get; set; }
        public string phone       { get; set; }
        public string country     { get; set; }
        public string city        { get; set; }
        public string postal_code { get; set; }
        /// <summary>
        /// One free-text street line; the builder joins street, house and apartment into it.
        /// </summary>
        public string line1       { get; set; }
        /// <summary>
        /// point_id is omitted when null, unlike the other Party fields, which are written as null.
        /// </summary>
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public string point_id    { get; set; }
    }

    public class Parcel
    {
        /// <summary>
        /// Dimensions are whole centimetres, already rounded up by the builder, while weight_kg
        /// keeps its decimal value.
        /// </summary>
        public int     length_cm { get; set; }
        public int     width_cm  { get; set; }
        public int     height_cm { get; set; }
        public decimal weight_kg { get; set; }
    }
}
