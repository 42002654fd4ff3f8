/*
 * Plain data classes with no logic: an Order holds its scalar fields plus nested shipping and
 * billing addresses, one Fulfillments object, an array of order items and a Customer. Property
 * names are lowercase snake_case, and every property has a public getter and setter, so a
 * name-matching serializer can fill the whole graph. Any nested reference left unset stays null,
 * so readers must null-check shipping_address, customer and the others before using them.
 */
namespace ixraLio.objekty.ShopEngines.Shoplo.Responses
{
    public class Order
    {
        public string archived_at { get; set; }
        public string bank_type { get; set; }
        public string billing_state { get; set; }
        public string cancel_reason { get; set; }
        public string cancelled_at { get; set; }
        public string created_at { get; set; }
        public string currency_code { get; set; }
        public string delivery_name { get; set; }
        /// <summary>
        /// Nullable, unlike price and discount_value, so a missing delivery price reads as null
        /// rather than 0.
        /// </summary>
        public decimal? delivery_price { get; set; }
        /// <summary>
        /// A non-nullable bool, so an unset value and an explicit false both read as false.
        /// </summary>
        public bool discount_apply_once { get; set; }
        public string discount_code { get; set; }
        /// <summary>
        /// Typed as text even though discount_value beside it is decimal, so comparisons or
        /// arithmetic need parsing first.
        /// </summary>
        public string discount_on_value { get; set; }
        public string discount_type { get; set; }
        public decimal discount_value { get; set; }
        public string fulfillment_tracking_url { get; set; }
        public int id { get; set; }
        public string ip { get; set; }
        public string landing_site { get; set; }
        public string main_state { get; set; }
        public string notes { get; set; }
        /// <summary>
        /// All dates in these classes are kept as raw strings, and nothing here parses them or
        /// checks their format.
        /// </summary>
        public string order_date { get; set; }
        public string order_number { get; set; }
        /// <summary>
        /// Non-nullable ints default to 0 when no value is set, which cannot be told apart from a
        /// real 0.
        /// </summary>
        public int order_status { get; set; }
        public string order_status_url { get; set; }
        public int payment { get; set; }
        public string payment_date { get; set; }
        public string payment_name { get; set; }
        public string payment_status { get; set; }
        public string payment_url { get; set; }
        public decimal price { get; set; }
        public decimal price_after_discount { get; set; }
        /// <summary>
        /// Like total_discount and weight, this holds a numeric-looking value as a string, so
        /// callers parse it before doing any math.
        /// </summary>
        public string price_tax { get; set; }
        public string referring_site { get; set; }
        public string require_shipping { get; set; }
        public string shipping_company { get; set; }
        public string shipping_id { get; set; }
        public string shipping_state { get; set; }
        public string source { get; set; }
        public string status { get; set; }
        public string tags { get; set; }
        public string total_discount { get; set; }
        public string updated_at { get; set; }
        public string user_agent { get; set; }
        public string user_key { get; set; }
        public string uuid { get; set; }
        public string weight { get; set; }
        public Shipping_Address shipping_address { get; set; }
        public Billing_Address billing_address { get; set; }
        /// <summary>
        /// A single object rather than an array, so only one fulfillment record fits per order.
        /// </summary>
        public Fulfillments fulfillments { get; set; }
        public Order_Items[] order_items { get; set; }
        public Customer customer { get; set; }
    }

    /// <summary>
    /// Differs from Billing_Address only in carrying company and region instead of tax_id.
    /// </summary>
    public class Shipping_Address
    {
        public string name { get; set; }
        public string phone { get; set; }
        public string address1 { get; set; }
        public string street { get; set; }
        public string number { get; set; }
        public string zip_code { get; set; }
        public string city { get; set; }
        public string country { get; set; }
        public string country_code { get; set; }
        public string company { get; set; }
        public string region { get; set; }
    }

    public class Billing_Address
    {
        public string name { get; set; }
        public string phone { get; set; }
        public string address1 { get; set; }
        public string street { get; set; }
        public string number { get; set; }
        public string zip_code { get; set; }
        public string city { get; set; }
        public string country { get; set; }
        public string country_code { get; set; }
        public string tax_id { get; set; }
    }

    public class Fulfillments
    {
        public string id { get; set; }
        public string order_id { get; set; }
        /// <summary>
        /// Declared as object, so the runtime type is whatever the filler supplies, and consumers
        /// must check it before casting.
        /// </summary>
        public object status { get; set; }
        public string tracking_company { get; set; }
        public string tracking_number { get; set; }
        public object tracking_url { get; set; }
        public string mellera_machine { get; set; }
        public string created_at { get; set; }
        public string updated_at { get; set; }
        public string cac_point { get; set; }
    }

    public class Customer
    {
        public int id { get; set; }
        public string uuid { get; set; }
        public string name { get; set; }
        public string last_name { get; set; }
        public string full_name { get; set; }
        public string email { get; set; }
        public string phone { get; set; }
        public string city { get; set; }
        public int orders_count { get; set; }
        /// <summary>
        /// An int, so a sum with a fractional part cannot be stored exactly here.
        /// </summary>
        public int orders_price_sum { get; set; }
        public string accept_newsletter { get; set; }
        public string note { get; set; }
        public string tags { get; set; }
        public string created_at { get; set; }
        public string updated_at { get; set; }
        public string address1 { get; set; }
        public string number { get; set; }
        public string zip_code { get; set; }
        public string country { get; set; }
        public string country_code { get; set; }
    }
}
