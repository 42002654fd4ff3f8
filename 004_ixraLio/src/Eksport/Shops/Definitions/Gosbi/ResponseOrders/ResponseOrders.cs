/*
 * Deserialization targets for an order feed response. A ResponseOrders wrapper holds an array of
 * Order envelopes, and each envelope carries its own string id, type and version plus a Data
 * payload. That payload holds the document, its Lines, the Payment and the Customer. Discounts
 * appear at two levels: on Data and again on each Line.
 */
using System;

namespace ixraLio.Eksport.Shops.Definitions.Gosbi.ResponseOrders
{
    public class ResponseOrders
    {
        public Order[] orders { get; set; }
    }

    public class Order
    {
        public string id { get; set; }
        public string type { get; set; }
        public int version { get; set; }
        public Data data { get; set; }
    }

    public class Data
    {
        /// <summary>
        /// This id is an int, unlike the string id on the enclosing Order, so a JSON value that
        /// cannot be read as an int fails deserialization.
        /// </summary>
        public int id { get; set; }
        public DateTime document_date { get; set; }
        public Line[] lines { get; set; }
        public decimal discount_1 { get; set; }
        public decimal discount_2 { get; set; }
        public bool payed { get; set; }
        public Payment payment { get; set; }
        public Customer customer { get; set; }
        public string currency_code { get; set; }
        public string carrier_src_id { get; set; }
        public string text { get; set; }
        /// <summary>
        /// Typed as object, so the value is not coerced to any one type and callers must check its
        /// runtime type before use.
        /// </summary>
        public object src_id { get; set; }
        public string carrier_name { get; set; }
    }

    public class Payment
    {
        public string platform_src_id { get; set; }
        public decimal payed_amount { get; set; }
        public string platform_name { get; set; }
    }

    public class Customer
    {
        public string contact_name { get; set; }
        public string contact_method { get; set; }
        public string contact_mail { get; set; }
        public string address { get; set; }
        public string address_postal_code { get; set; }
        public string address_admin3 { get; set; }
        public string address_admin2_src_id { get; set; }
        public string lang_code { get; set; }
    }

    public class Line
    {
        public string product_src_id { get; set; }
        public string product_name { get; set; }
        public string product_ean { get; set; }
        public decimal quantity { get; set; }
        public decimal price { get; set; }
        public decimal discount_1 { get; set; }
        public decimal discount_2 { get; set; }
        /// <summary>
        /// Nullable, so a missing or null rate stays null and can be told apart from a 0 rate.
        /// </summary>
        public decimal? vat_rate { get; set; }
    }
}
