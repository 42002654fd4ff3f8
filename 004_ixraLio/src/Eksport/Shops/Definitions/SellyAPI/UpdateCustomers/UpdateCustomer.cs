/*
 * Request body for changing a customer, serialized through Newtonsoft.Json. Every member is
 * nullable and marked to skip null values, so only the members a caller sets are written, which
 * lets one request change a few fields and leave the rest. For example, new UpdateCustomer { block
 * = 0, phone = "123" } serializes to an object holding only block, written as 0, and phone.
 */
using Newtonsoft.Json;

namespace ixraLio.Eksport.Shops.Definitions.SellyAPI.UpdateCustomers
{
    public class UpdateCustomer
    {
        /// <summary>
        /// Text members left null are omitted, but an empty string is not null, so it is written
        /// and sent as an empty value.
        /// </summary>
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public string password { get; set; }

        /// <summary>
        /// Flags and levels use int? rather than int: a plain int would always be written, so an
        /// unset 0 would go out with every request, while null here keeps the key out.
        /// </summary>
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public int? block { get; set; }

        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public int? activate_account { get; set; }

        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public string email { get; set; }

        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public string phone { get; set; }

        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public string first_name { get; set; }

        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public string last_name { get; set; }

        /// <summary>
        /// vat_ue and invoice_as_ship are int? here, matching the int members of the Customers list
        /// record rather than the text in the AddCustomer reply.
        /// </summary>
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public int? vat_ue { get; set; }

        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public string ship_address { get; set; }

        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public string ship_postcode { get; set; }

        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public string ship_city { get; set; }

        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public string country { get; set; }

        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public string ship_company { get; set; }

        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public int? invoice_as_ship { get; set; }

        /// <summary>
        /// Omitted when null, like the other members, so the stored value is kept.
        /// </summary>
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

        /// <summary>
        /// newsletter is int? in this body, while both reply records hold it as text.
        /// </summary>
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public int? newsletter { get; set; }

        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public string create_ip { get; set; }

        /// <summary>
        /// price_level and discount are int?, so a fractional discount cannot be expressed through
        /// this type.
        /// </summary>
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public int? price_level { get; set; }

        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public int? discount { get; set; }

        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public string sell_document { get; set; }

        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public int? marketing_agree { get; set; }

        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public string notes { get; set; }

        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public string notes_date { get; set; }

        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public string sex { get; set; }

        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public string label { get; set; }

        /// <summary>
        /// birth_date, like notes_date, is plain text; no date format is applied or checked here.
        /// </summary>
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public string birth_date { get; set; }

        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public string identification { get; set; }
    }
}
