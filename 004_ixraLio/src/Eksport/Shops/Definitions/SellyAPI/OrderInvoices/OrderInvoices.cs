/*
 * Invoices of an order: a status code, metadata with allowed methods and an array of invoices.
 * Each OrderInvoice holds numbering, seller and buyer details, payment terms, status and its line
 * items. Each Item is one invoice line, with quantity as decimal and all prices and VAT amounts as
 * text.
 */
namespace ixraLio.Eksport.Shops.Definitions.SellyAPI.OrderInvoices
{
    public class OrderInvoices
    {
        public int statuscode { get; set; }
        public __Metadata __metadata { get; set; }
        public OrderInvoice[] data { get; set; }
    }

    public class __Metadata
    {
        public string[] methods { get; set; }
    }

    public class OrderInvoice
    {
        public int invoice_id { get; set; }
        public int order_id { get; set; }
        public string created_at { get; set; }
        public int user_id { get; set; }
        /// <summary>
        /// prefix, number and sufiks are kept as separate members; nothing here joins them into one
        /// invoice number.
        /// </summary>
        public string prefix { get; set; }
        public int number { get; set; }
        public string sufiks { get; set; }
        /// <summary>
        /// Decimal, as the order total is a money amount that may have a fractional part.
        /// </summary>
        public decimal order_values { get; set; }
        public int paid { get; set; }
        public string seller_name { get; set; }
        public string seller_address { get; set; }
        public string seller_postcode { get; set; }
        public string seller_city { get; set; }
        public string seller_nip { get; set; }
        public string seller_bank { get; set; }
        public string seller_iban { get; set; }
        public string buyer_name { get; set; }
        public string buyer_address { get; set; }
        public string buyer_postcode { get; set; }
        public string buyer_city { get; set; }
        public string buyer_nip { get; set; }
        public string payment_method { get; set; }
        public string payment_deadline { get; set; }
        public string authorized_person { get; set; }
        public int status_id { get; set; }
        /// <summary>
        /// object, so attention holds whatever JSON value is sent, null included.
        /// </summary>
        public object attention { get; set; }
        public Item[] items { get; set; }
        public string uri { get; set; }
        public string status_name { get; set; }
    }

    public class Item
    {
        public int no { get; set; }
        public string product_id { get; set; }
        public string product_name { get; set; }
        public string product_parameters { get; set; }
        public string unit_of_measure { get; set; }
        /// <summary>
        /// Decimal, so a fractional quantity such as 1.5 is kept as is.
        /// </summary>
        public decimal quantity { get; set; }
        public string vat { get; set; }
        public string vat_id { get; set; }
        /// <summary>
        /// Prices and VAT amounts are text, so any arithmetic needs parsing first, while quantity
        /// above is already decimal.
        /// </summary>
        public string price_net { get; set; }
        public string price_gross { get; set; }
        public string price_value_net { get; set; }
        public string item_vat { get; set; }
    }
}
