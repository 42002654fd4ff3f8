/*
 * Shapes for parts of an order record: the billing address, the additional form fields, and the
 * small payment and shipping extra-field objects. Every member in these types is a string, ids and
 * flag-like fields included. Any numeric or boolean use therefore needs parsing by the caller, and
 * a key missing from the JSON leaves its member null.
 */
using System.Collections.Generic;

namespace ixraLio.Eksport.Shops.Definitions.ShoperRest.Orders
{
    /// <summary>
    ///  Billing_Address
    /// </summary>
	 [System.Reflection.Obfuscation]
    public class Billing_Address
    {
        /// <summary>
        /// address_id and order_id are strings here, unlike the int ids in the auction-order shape,
        /// so matching them needs a conversion.
        /// </summary>
        public string address_id { get; set; }
        public string order_id { get; set; }
        public string type { get; set; }
        public string firstname { get; set; }
        public string lastname { get; set; }
        public string company { get; set; }
        public string pesel { get; set; }
        public string city { get; set; }
        public string postcode { get; set; }
        public string street1 { get; set; }
        public string street2 { get; set; }
        public string state { get; set; }
        public string country { get; set; }
        public string phone { get; set; }
        /// <summary>
        /// country_code is held apart from the free-text country; this type does not keep the two
        /// consistent.
        /// </summary>
        public string country_code { get; set; }
        public string tax_identification_number { get; set; }

    }

    /// <summary>
    /// System.Collections.Generic.List<Additional_Fields>
    /// </summary>
	 [System.Reflection.Obfuscation]
    public class Additional_Fields
    {
        public string field_id { get; set; }
        public string type { get; set; }
        public string locate { get; set; }
        /// <summary>
        /// req and active are strings, so any test on them compares text, not booleans.
        /// </summary>
        public string req { get; set; }
        public string active { get; set; }
        public string order { get; set; }
        public string value { get; set; }
    }

    /// <summary>
    /// System.Collections.Generic.List<Payment_Additional_Fields>
    /// </summary>
	 [System.Reflection.Obfuscation]
    public class Payment_Additional_Fields
    {
        public string external_payment { get; set; }
    }

    /// <summary>
    /// The order's shipping_additional_fields JSON: the parcel machine and the pickup point.
    /// </summary>
	 [System.Reflection.Obfuscation]
    public class Shipping_Additional_Fields
    {
        /// <summary>
        /// machine and pni are independent strings, and either stays null when the JSON omits it.
        /// </summary>
        public string machine { get; set; }
        public string pni { get; set; }
    }
}
