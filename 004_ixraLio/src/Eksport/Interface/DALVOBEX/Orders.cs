/*
 * Holds the parsed shape of an order list: an Orders wrapper carries an array of Datum orders,
 * each order carries its Product lines, and each line carries its Variant choices. Property names
 * match the wire keys as written, so renaming one breaks its binding.
 */
namespace ixraLio.Eksport.Interface.DALVOBEX
{
    public class Orders
    {
        public Datum[] data { get; set; }
    }
    public class Datum
    {
        public int id { get; set; }
        public string created_at { get; set; }
        public int customer_id { get; set; }
        public string customer_subiekt_id { get; set; }
        public string customer_name { get; set; }
        public string customer_email { get; set; }
        /// <summary>
        /// customer_discount arrives as text, so it must be parsed before any arithmetic.
        /// </summary>
        public string customer_discount { get; set; }
        /// <summary>
        /// number and status are typed object, so a string, a number or null all bind; code reading
        /// them, or external_id below, must test the runtime type first.
        /// </summary>
        public object number { get; set; }
        public object status { get; set; }
        public int currency_id { get; set; }
        public string currency_code { get; set; }
        public int language_id { get; set; }
        public string language_code { get; set; }
        public int country_id { get; set; }
        public string country_name { get; set; }
        public string country_code { get; set; }
        /// <summary>
        /// vat_rate is nullable, so a missing or null rate stays null rather than becoming 0.
        /// </summary>
        public decimal? vat_rate { get; set; }
        public string description { get; set; }
        public object external_id { get; set; }
        public Product[] products { get; set; }
    }

    public class Product
    {
        public int id { get; set; }
        public int product_id { get; set; }
        public string product_name { get; set; }
        public string product_code { get; set; }
        public decimal price_item { get; set; }
        public decimal price_item_net { get; set; }
        public int quantity { get; set; }
        /// <summary>
        /// The line's vat is text, unlike the order's decimal vat_rate, so the two can't be
        /// compared without parsing.
        /// </summary>
        public string vat { get; set; }
        public decimal price { get; set; }
        public decimal price_net { get; set; }
        public decimal discount { get; set; }
        public object delivery_date { get; set; }
        public object status { get; set; }
        public Variant[] variants { get; set; }
    }

    public class Variant
    {
        public int id { get; set; }
        public int variant_id { get; set; }
        public string variant_name { get; set; }
        public int variant_value_id { get; set; }
        public string variant_value_name { get; set; }
    }


}
