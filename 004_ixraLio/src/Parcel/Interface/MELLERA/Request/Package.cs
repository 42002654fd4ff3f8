/*
 * Request model that Newtonsoft.Json serializes into the parcel-sending body for the carrier API.
 * Package ties together sender, receiver, parcels, insurance, Cod and service options. Almost
 * every member carries NullValueHandling.Ignore, so unset reference members such as strings,
 * arrays and nested objects are left out of the JSON. Value-type members (ints, decimals, bools)
 * cannot be null, so they are always written, as 0 or false when unset. Sender and receiver use
 * different address types, and only SenderAddress has an id and line1/line2.
 */
using System.ComponentModel.DataAnnotations;
using Newtonsoft.Json;

namespace ixraLio.Parcel.Interface.MELLERA.Request
{
    /// <summary>
    /// Model nadawczy paczki
    /// </summary>
    public class Package
    {
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public Sender sender { get; set; }
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public CustomAttributes custom_attributes { get; set; }
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public Receiver receiver { get; set; }
        /// <summary>
        /// Each element describes one package; the array is omitted when null, but an empty array
        /// is still written as [].
        /// </summary>
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public Parcel[] parcels { get; set; }
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public Insurance insurance { get; set; }
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public Cod cod { get; set; }
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public string service { get; set; }
        /// <summary>
        /// additional_services follows the same rule: null drops the key, while an empty array
        /// still sends [].
        /// </summary>
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        
        public string[] additional_services { get; set; }
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public string reference { get; set; }
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public string comments { get; set; }
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public string external_customer_id { get; set; }
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public string mpk { get; set; }
    }

    public class Sender
    {
        /// <summary>
        /// Because int cannot be null, id is always written, 0 when unset.
        /// </summary>
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public int id { get; set; }
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public string name { get; set; }
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public string company_name { get; set; }
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public string first_name { get; set; }
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public string last_name { get; set; }
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public string email { get; set; }
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public string phone { get; set; }
        /// <summary>
        /// Unlike the other members, address has no Ignore setting, so a null address is written as
        /// null rather than dropped.
        /// </summary>
        public SenderAddress address { get; set; }
    }

    /// <summary>
    /// Sender-side address: carries an id and free-form line1/line2 alongside the split street
    /// fields; its id, like Sender.id, is always written.
    /// </summary>
    public class SenderAddress
    {
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public int id { get; set; }
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public string street { get; set; }
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public string building_number { get; set; }
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public string line1 { get; set; }
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public string line2 { get; set; }
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public string city { get; set; }
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public string post_code { get; set; }
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public string country_code { get; set; }
    }

    /// <summary>
    /// All three fields are optional strings; only those that are set appear under
    /// custom_attributes.
    /// </summary>
    public class CustomAttributes
    {
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public string sending_method { get; set; }
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public string target_point { get; set; }
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public string dropoff_point { get; set; }
    }

    /// <summary>
    /// Mirrors Sender without id, and here a null address is dropped.
    /// </summary>
    public class Receiver
    {
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public string name { get; set; }
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public string company_name { get; set; }
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public string first_name { get; set; }
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public string last_name { get; set; }
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public string email { get; set; }
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public string phone { get; set; }
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public Address address { get; set; }
    }

    /// <summary>
    /// Receiver-side address has only the split fields, with no id and no line1/line2.
    /// </summary>
    public class Address
    {
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public string street { get; set; }
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public string building_number { get; set; }
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public string city { get; set; }
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public string post_code { get; set; }
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public string country_code { get; set; }
    }

    /// <summary>
    /// Insurance and Cod share one shape. amount is always written, so an attached object with no
    /// amount set sends 0; the whole object is omitted only when its reference is null.
    /// </summary>
    public class Insurance
    {
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public decimal amount { get; set; }
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public string currency { get; set; }
    }

    public class Cod
    {
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public decimal amount { get; set; }
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public string currency { get; set; }
    }

    /// <summary>
    /// template, id, dimensions and weight are dropped when null, but is_non_standard is always
    /// sent, false when unset.
    /// </summary>
    public class Parcel
    {
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public string template { get; set; }
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public string id { get; set; }
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public Dimensions dimensions { get; set; }
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public Weight weight { get; set; }
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public bool is_non_standard { get; set; }
    }

    /// <summary>
    /// Sizes and unit travel together; the code neither checks the unit string nor converts the
    /// numbers.
    /// </summary>
    public class Dimensions
    {
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public decimal length { get; set; }
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public decimal width { get; set; }
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public decimal height { get; set; }
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public string unit { get; set; }
    }

    /// <summary>
    /// Same pattern as Dimensions: a decimal amount with a free-text unit string.
    /// </summary>
    public class Weight
    {
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public decimal amount { get; set; }
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public string unit { get; set; }
    }

}
