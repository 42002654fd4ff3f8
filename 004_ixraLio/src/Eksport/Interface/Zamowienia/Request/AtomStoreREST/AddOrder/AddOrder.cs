/*
 * Builds the order-creation body as nested classes that Newtonsoft.Json serializes. Each top-level
 * member is dropped when null, so a caller fills only what it knows. Most nested classes have no
 * such attribute, so once an address or user is set, every member of it is written, null ones as
 * null. Payment_Method and Shipping_Method always write their id and drop null price, tax and cod
 * or quantity. Payment_Address and Shipping_Address are near twins: the payment one adds nip and
 * uses Country1, the shipping one adds email and uses Country.
 */
using Newtonsoft.Json;

namespace ixraLio.Eksport.Interface.Zamowienia.Request.AtomStoreREST.AddOrder
{
    /// <summary>
    /// Body of orders/create: the order's dates, status, currency, addresses, customer, payment and
    /// shipping methods, own fields and products. Unset members are left out of the JSON.
    /// </summary>
    public class AddOrder
    {
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public string comments { get; set; }
        /// <summary>
        /// A plain string, so its date format is exactly what the caller writes.
        /// </summary>
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public string created { get; set; }
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public string date_shipment { get; set; }
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public string date_delivery { get; set; }
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public Order_Status order_status { get; set; }
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public Currency currency { get; set; }
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public Payment_Address payment_address { get; set; }
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public Shipping_Address shipping_address { get; set; }
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public User user { get; set; }
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public Payment_Method payment_method { get; set; }
        /// <summary>
        /// Only null is left out; a paid value of 0 is still written as 0.
        /// </summary>
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public decimal? paid { get; set; }
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public Shipping_Method shipping_method { get; set; }
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public Field[] fields { get; set; }
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public Product[] products { get; set; }
    }

    public class Order_Status
    {
        /// <summary>
        /// Not nullable, so a set order_status with no id sends 0.
        /// </summary>
        public int id { get; set; }
    }

    public class Currency
    {
        public string code { get; set; }
    }

    public class Payment_Address
    {
        public string company { get; set; }
        public string firstname { get; set; }
        public string lastname { get; set; }
        public string street { get; set; }
        /// <summary>
        /// Two house-number parts kept apart from street, e.g. building and flat.
        /// </summary>
        public string street_number_1 { get; set; }
        public string street_number_2 { get; set; }
        public string postcode { get; set; }
        public string city { get; set; }
        public string phone { get; set; }
        public Country1 country { get; set; }
        public string description { get; set; }
        /// <summary>
        /// Only the payment address carries a tax number.
        /// </summary>
        public string nip { get; set; }
    }

    /// <summary>
    /// Same shape as Country but a separate class, used only by Payment_Address.
    /// </summary>
    public class Country1
    {
        public string name { get; set; }
    }

    public class Shipping_Address
    {
        public string company { get; set; }
        public string firstname { get; set; }
        public string lastname { get; set; }
        public string street { get; set; }
        public string street_number_1 { get; set; }
        public string street_number_2 { get; set; }
        public string postcode { get; set; }
        public string city { get; set; }
        public string phone { get; set; }
        public Country country { get; set; }
        public string description { get; set; }
        /// <summary>
        /// Only the shipping address carries an email.
        /// </summary>
        public string email { get; set; }
    }

    public class Country
    {
        public string name { get; set; }
    }

    public class User
    {
        /// <summary>
        /// A long, so ids wider than int fit; newsletter is an int flag and is always written.
        /// </summary>
        public long id { get; set; }
        public string email { get; set; }
        public string username { get; set; }
        public int newsletter { get; set; }
    }

    public class Payment_Method
    {
        /// <summary>
        /// Always written, even as 0, because only the members below ignore null.
        /// </summary>
        public int id { get; set; }
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public decimal? price { get; set; }
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public int? tax { get; set; }
        /// <summary>
        /// Nullable, so leaving cod unset omits it instead of sending 0.
        /// </summary>
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public int? cod { get; set; }
    }

    public class Shipping_Method
    {
        public int id { get; set; }
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public decimal? price { get; set; }
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public int? tax { get; set; }
        /// <summary>
        /// Like price and tax, omitted when null, so the shipping method can be sent with its id
        /// alone.
        /// </summary>
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public int? quantity { get; set; }
    }
}
