/*
 * Shapes the reply for one order. OrderOne carries a status code, metadata and one Order, which
 * nests its Product lines. Its __Metadata, Links and Product share simple names with classes in
 * the other reply namespaces but have different members, so code that uses more than one must
 * qualify them by namespace. Each property binds to the JSON key of the same name.
 */
namespace ixraLio.Eksport.Shops.Definitions.SellyAPI.OrderOne
{
    public class OrderOne
    {
        public int statuscode { get; set; }
        public __Metadata __metadata { get; set; }
        public Order data { get; set; }
    }

    /// <summary>
    /// This metadata adds the links and the fields_edit names to the method list that the other
    /// replies carry.
    /// </summary>
    public class __Metadata
    {
        public Links links { get; set; }
        public string[] methods { get; set; }
        public string[] fields_edit { get; set; }
    }

    public class Links
    {
        public string self { get; set; }
        public string products { get; set; }
    }

    /// <summary>
    /// One order in full. Unlike the list model, delivery_price and discount_price are nullable
    /// here, so a null in the reply deserializes as null instead of failing, and there is no uri.
    /// </summary>
    public class Order
    {
        public int order_id { get; set; }
        public int shop_id { get; set; }
        public int user_id { get; set; }
        public int status_id { get; set; }
        /// <summary>
        /// The order date stays a string, so no parsing or time zone conversion happens on read.
        /// </summary>
        public string date { get; set; }
        public int year_number { get; set; }
        public int employe_id { get; set; }
        public string currency { get; set; }
        public decimal exchange_rate { get; set; }
        public string ip { get; set; }
        public int payment_id { get; set; }
        public int payment_vat_id { get; set; }
        /// <summary>
        /// delivery_id and delivery_vat_id are strings although payment_id is an int, so a number
        /// or text in the reply both deserialize.
        /// </summary>
        public string delivery_id { get; set; }
        public string delivery_vat_id { get; set; }
        public decimal? payment_price_in_cart { get; set; }
        public decimal? payment_price { get; set; }
        public decimal? delivery_price_in_cart { get; set; }
        public decimal? delivery_price { get; set; }
        public decimal? discount_price { get; set; }
        public string discount_description { get; set; }
        public string email { get; set; }
        public string phone { get; set; }
        /// <summary>
        /// paid_price is non-nullable, so it must be a number in the reply, while the prices above
        /// it may be null.
        /// </summary>
        public decimal paid_price { get; set; }
        public int state { get; set; }
        public string ship_company { get; set; }
        public string ship_nip { get; set; }
        public string ship_first_name { get; set; }
        public string ship_last_name { get; set; }
        public string ship_postcode { get; set; }
        public string ship_city { get; set; }
        public string ship_address { get; set; }
        /// <summary>
        /// invoice_as_ship and has_file are ints and hold the number the reply gives rather than a
        /// bool.
        /// </summary>
        public int invoice_as_ship { get; set; }
        public string invoice_company { get; set; }
        public string invoice_nip { get; set; }
        public string invoice_first_name { get; set; }
        public string invoice_last_name { get; set; }
        public string invoice_postcode { get; set; }
        public string invoice_city { get; set; }
        public string invoice_address { get; set; }
        public string client_comment { get; set; }
        public string tracking_code { get; set; }
        public string mellera_parcel_locker { get; set; }
        public string poczta_polska_pickup_point { get; set; }
        public string delivery_time { get; set; }
        public string order_attention { get; set; }
        public string payment_status_integration { get; set; }
        public string invoice_type { get; set; }
        public string referrer_domain { get; set; }
        public string referrer_url { get; set; }
        public string group_notes { get; set; }
        public string id_group_notes { get; set; }
        public int has_file { get; set; }
        public Product[] products { get; set; }
        public string status_name { get; set; }
        public string delivery_name { get; set; }
        public string delivery_country { get; set; }
        public string state_name { get; set; }
        public string payment_name { get; set; }
        public string order_number { get; set; }
        public string receipt_number { get; set; }
        public string receipt_date { get; set; }
        public string autopay_payment { get; set; }
        /// <summary>
        /// meta and wfirma take any array content as untyped JSON tokens.
        /// </summary>
        public object[] meta { get; set; }
        public object[] wfirma { get; set; }
        public string pickup_point { get; set; }
    }

    public class Product
    {
        public int product_order_id { get; set; }
        public int order_id { get; set; }
        public int order_kit_id { get; set; }
        public int product_id { get; set; }
        public int variant_id { get; set; }
        public int kit_id { get; set; }
        public decimal price_with_tax { get; set; }
        /// <summary>
        /// pricetax_without_discount sits next to price_with_tax here, while the list model places
        /// it later. Member order does not affect JSON binding.
        /// </summary>
        public decimal pricetax_without_discount { get; set; }
        public decimal vat_rate_id { get; set; }
        public string vat_rate_name { get; set; }
        public string name { get; set; }
        public string symbol { get; set; }
        public string producer_code { get; set; }
        public string ean { get; set; }
        /// <summary>
        /// Quantity is a decimal, so fractional quantities keep their digits.
        /// </summary>
        public decimal quantity { get; set; }
        public decimal quantity_accuracy { get; set; }
        /// <summary>
        /// Declared string, as in the invoice model, so a textual unit name deserializes.
        /// </summary>
        public string unit_of_measure { get; set; }
        public decimal price_total_cart { get; set; }
        public decimal price_total { get; set; }
        public string variant_features { get; set; }
        public string personel_comment { get; set; }
        /// <summary>
        /// The marketplace ids are longs, so values past the int range fit. allegro_purchase_date
        /// is typed object and accepts any JSON type.
        /// </summary>
        public long allegro_country_id { get; set; }
        public long allegro_item_id { get; set; }
        public long allegro_transaction_id { get; set; }
        public long allegro_deal_id { get; set; }
        public object allegro_purchase_date { get; set; }
        public string allegro_transaction_status { get; set; }
        public long ebay_item_id { get; set; }
        public string shape_dimensions { get; set; }
        public string delivery_time { get; set; }
    }
}
