/*
 * Describes order addresses and the buyer. Billing and shipping are separate types with a nested
 * Country object, and User holds the email and name.
 */
namespace ixraLio.Eksport.Shops.Response.Hebe.Orders
{
    public class Billing_Address
    {
        /// <summary>
        /// country is a nested Country object, not a plain string.
        /// </summary>
        public Country country { get; set; }
        public string address { get; set; }
        public string address2 { get; set; }
        public string city { get; set; }
        public string first_name { get; set; }
        /// <summary>
        /// Only the billing address has fiscal_number; Shipping_Address has no such field.
        /// </summary>
        public string fiscal_number { get; set; }
        public string last_name { get; set; }
        public string phone { get; set; }
        public string state { get; set; }
        public string zipcode { get; set; }
    }

    public class Shipping_Address
    {
        public Country country { get; set; }
        public string address { get; set; }
        public string address2 { get; set; }
        public string city { get; set; }
        public string first_name { get; set; }
        public string last_name { get; set; }
        public string phone { get; set; }
        public string state { get; set; }
        public string zipcode { get; set; }
    }


    public class User
    {
        public string email { get; set; }
        public string first_name { get; set; }
        public string last_name { get; set; }
    }
}
