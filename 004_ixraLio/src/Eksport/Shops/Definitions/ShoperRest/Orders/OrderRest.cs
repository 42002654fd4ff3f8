using System.Collections.Generic;

namespace ixraLio.Eksport.Shops.Definitions.ShoperRest.Orders
{
    /// <summary>
    /// One order as the shop lists it. Amounts and the status stay as the shop sends them and are
    /// parsed by the caller.
    /// </summary>
    [System.Reflection.Obfuscation]
    public class Order
    {
        public int order_id { get; set; }
        public int? user_id { get; set; }
        public string date { get; set; }
        public object status_id { get; set; }
        public object sum { get; set; }
        public object paid { get; set; }
        public int payment_id { get; set; }
        public int shipping_id { get; set; }
        public object shipping_cost { get; set; }
        public string shipping_tax_name { get; set; }
        public decimal shipping_tax_value { get; set; }
        public string email { get; set; }
        public int? lang_id { get; set; }
        public int? currency_id { get; set; }
        public string currency_rate { get; set; }
        public string origin { get; set; }
        public string notes { get; set; }
        public string notes_priv { get; set; }
        public string notes_pub { get; set; }
        public Billing_Address billing_address { get; set; }
        public Billing_Address delivery_address { get; set; }
        public List<Additional_Fields> additional_fields { get; set; }
        public Payment_Additional_Fields payment_additional_fields { get; set; }
        /// <summary>
        /// Kept as raw JSON; the caller reads it as Shipping_Additional_Fields.
        /// </summary>
        public object shipping_additional_fields { get; set; }
        public Auction auction { get; set; }
    }
}
