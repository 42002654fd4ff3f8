/*
 * Shapes a reply that holds several orders. OrderLists wraps a status code and an array of
 * ListOrder, and each ListOrder nests its Product lines. Every property name is the JSON key it
 * binds to, so a rename that changes more than letter case stops it from binding unless a
 * JsonProperty name is added.
 */
namespace ixraLio.Eksport.Shops.Definitions.SellyAPI.OrderList
{
    public class OrderLists
    {
        public int statuscode { get; set; }
        public ListOrder[] data { get; set; }
    }

    public class Links
    {
        public string self { get; set; }
        public string products { get; set; }
    }

    /// <summary>
    /// One order as returned in a list. Most fields match the single-order model, but uri appears
    /// only here. delivery_price and discount_price are non-nullable decimals here, so they must
    /// arrive as numbers for the list to deserialize.
    /// </summary>
    public class ListOrder
    {
        public int order_id { get; set; }
        public int shop_id { get; set; }
        public int user_id { get; set; }
        public int status_id { get; set; }
        /// <summary>
        /// Dates are kept as the strings the shop sends, with no parsing or time zone handling.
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
        /// delivery_id and delivery_vat_id are strings while the payment ids are ints, so a
        /// non-numeric value in these two still deserializes.
        /// </summary>
        public string delivery_id { get; set; }
        public string delivery_vat_id { get; set; }
        /// <summary>
        /// Payment prices and the cart delivery price are nullable and come through as null when
        /// the reply carries null.
        /// </summary>
        public decimal? payment_price_in_cart { get; set; }
        public decimal? payment_price { get; set; }
        public decimal? delivery_price_in_cart { get; set; }
        public decimal delivery_price { get; set; }
        public decimal discount_price { get; set; }
        public string discount_description { get; set; }
        public string email { get; set; }
        public string phone { get; set; }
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
        /// invoice_as_ship and has_file are ints rather than bools, so they hold whatever number
        /// the reply gives.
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
        public string uri { get; set; }
        public string status_name { get; set; }
        public string delivery_name { get; set; }
        public string payment_name { get; set; }
        public string order_number { get; set; }
        public string state_name { get; set; }
        public string delivery_country { get; set; }
        public string receipt_number { get; set; }
        public string receipt_date { get; set; }
        public string autopay_payment { get; set; }
        /// <summary>
        /// meta and wfirma are object arrays, so their elements come through as Newtonsoft JSON
        /// tokens with no fixed shape.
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
        public decimal vat_rate_id { get; set; }
        public string vat_rate_name { get; set; }
        public string name { get; set; }
        public string symbol { get; set; }
        public string producer_code { get; set; }
        public string ean { get; set; }
        /// <summary>
        /// Quantity is a decimal, so fractional amounts deserialize. quantity_accuracy travels
        /// beside it as a separate number.
        /// </summary>
        public decimal quantity { get; set; }
        public decimal quantity_accuracy { get; set; }
        /// <summary>
        /// Declared string, as in the invoice model, so a textual unit name deserializes.
        /// </summary>
        public string unit_of_measure { get; set; }
        public decimal price_total_cart { get; set; }
        public decimal pricetax_without_discount { get; set; }
        public decimal price_total { get; set; }
        public string variant_features { get; set; }
        public string personel_comment { get; set; }
        /// <summary>
        /// The marketplace ids are longs, so values above the int range still fit.
        /// allegro_purchase_date is typed object, so it accepts whatever JSON type arrives.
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
