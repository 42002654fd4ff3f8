/*
 * Typed model of the nested JSON parts of an order, mapped with Newtonsoft.Json: each property
 * names its snake_case key through JsonProperty, and no class holds logic. Every property sets
 * NullValueHandling.Ignore, so a JSON null is skipped when reading and a null property is left out
 * when writing. Parents reach children only through properties, such as Product to Price, Tax and
 * Combination, or Payment to Module, Voucher, Payment_Method1 and Transaction1. Most scalars are
 * nullable, so an absent key stays distinct from zero or false; members typed object accept any
 * JSON shape and need a type check before use.
 */
namespace ixraLio.Eksport.Interface.Zamowienia.Response.AtomStoreREST.GetOrders
{
    using System;
    

    /// <summary>
    /// Shipping choice with its own price, tax, quantity and tracking data; price is decimal? so
    /// fractional amounts keep their exact value, while tax is a whole-number int?.
    /// </summary>
    public class Shipping_Method
    {
        [Newtonsoft.Json.JsonProperty("id", NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public int? id { get; set; }

        [Newtonsoft.Json.JsonProperty("external_id", NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public int? external_id { get; set; }

        [Newtonsoft.Json.JsonProperty("name", NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string name { get; set; }

        [Newtonsoft.Json.JsonProperty("price", NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public decimal? price { get; set; }

        [Newtonsoft.Json.JsonProperty("tax", NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public int? tax { get; set; }

        /// <summary>
        /// Typed object[], so each element keeps whatever Newtonsoft produced for it (a JObject or
        /// JArray for nested JSON, a primitive for scalars); reading an element needs a runtime
        /// type check.
        /// </summary>
        [Newtonsoft.Json.JsonProperty("option", NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public object[] option { get; set; }

        [Newtonsoft.Json.JsonProperty("quantity", NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public int? quantity { get; set; }

        [Newtonsoft.Json.JsonProperty("comments", NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string comments { get; set; }

        /// <summary>
        /// Left untyped: a null key is skipped and the property stays null; otherwise it holds
        /// whatever value the deserializer built, so cast with care.
        /// </summary>
        [Newtonsoft.Json.JsonProperty("tracking_url", NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public object tracking_url { get; set; }

        /// <summary>
        /// Stays null when the key is absent or null, so a shipment without tracking is not an
        /// empty array; check for null before iterating.
        /// </summary>
        [Newtonsoft.Json.JsonProperty("tracking_numbers", NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public Tracking_Numbers[] tracking_numbers { get; set; }
    }

    /// <summary>
    /// One tracking entry nested under Shipping_Method; number, status and reference are strings,
    /// and url is untyped like the parent's tracking_url.
    /// </summary>
    public class Tracking_Numbers
    {
        [Newtonsoft.Json.JsonProperty("number", NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string number { get; set; }

        [Newtonsoft.Json.JsonProperty("status", NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string status { get; set; }

        [Newtonsoft.Json.JsonProperty("reference", NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string reference { get; set; }

        [Newtonsoft.Json.JsonProperty("url", NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public object url { get; set; }
    }

    /// <summary>
    /// Groups a number, an account and a nested Transaction; that Transaction has only a string id,
    /// unlike the Transaction1 used by Payment, which also has a key.
    /// </summary>
    public class Allegro
    {
        [Newtonsoft.Json.JsonProperty("number", NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string number { get; set; }

        [Newtonsoft.Json.JsonProperty("account", NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string account { get; set; }

        [Newtonsoft.Json.JsonProperty("transaction", NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public Transaction transaction { get; set; }
    }

    /// <summary>
    /// Holds only an id, typed string, so no numeric conversion happens on this member.
    /// </summary>
    public class Transaction
    {
        [Newtonsoft.Json.JsonProperty("id", NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string id { get; set; }
    }

    /// <summary>
    /// Both code and value are strings; value is not turned into a number here, so any arithmetic
    /// on it needs an explicit, culture-aware parse by the caller.
    /// </summary>
    public class Currency
    {
        [Newtonsoft.Json.JsonProperty("code", NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string code { get; set; }

        [Newtonsoft.Json.JsonProperty("value", NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string value { get; set; }
    }

    /// <summary>
    /// Order-level coupon; it differs from Coupon1, used on a Product, which has no name or value
    /// and types code as object, so the two types cannot be assigned to each other.
    /// </summary>
    public class Coupon
    {
        [Newtonsoft.Json.JsonProperty("id", NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string id { get; set; }

        [Newtonsoft.Json.JsonProperty("code", NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string code { get; set; }

        /// <summary>
        /// Typed int?, unlike the decimal? amounts elsewhere in this file, so only whole values are
        /// represented.
        /// </summary>
        [Newtonsoft.Json.JsonProperty("value", NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public int? value { get; set; }

        [Newtonsoft.Json.JsonProperty("name", NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string name { get; set; }
    }

    /// <summary>
    /// request is an int?, while invoice_by_email and each element of invoices are untyped objects
    /// that must be inspected before use.
    /// </summary>
    public class Invoice
    {       
        [Newtonsoft.Json.JsonProperty("invoice_by_email", NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public object invoice_by_email { get; set; }

        [Newtonsoft.Json.JsonProperty("request", NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public int? request { get; set; }

        [Newtonsoft.Json.JsonProperty("invoices", NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public object[] invoices { get; set; }
    }

    /// <summary>
    /// Account data where id and external_id are int? but subuser_id is untyped; newsletter is an
    /// int?, not a bool, so it is compared as a number.
    /// </summary>
    public class User
    {
        [Newtonsoft.Json.JsonProperty("id", NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public int? id { get; set; }

        [Newtonsoft.Json.JsonProperty("subuser_id", NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public object subuser_id { get; set; }

        [Newtonsoft.Json.JsonProperty("external_id", NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public int? external_id { get; set; }

        /// <summary>
        /// Uses Allegro1, which carries user_id and login as untyped values, not the Allegro class
        /// above with number, account and transaction.
        /// </summary>
        [Newtonsoft.Json.JsonProperty("allegro", NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public Allegro1 allegro { get; set; }

        [Newtonsoft.Json.JsonProperty("email", NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string email { get; set; }

        [Newtonsoft.Json.JsonProperty("username", NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string username { get; set; }

        [Newtonsoft.Json.JsonProperty("newsletter", NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public int? newsletter { get; set; }

        [Newtonsoft.Json.JsonProperty("locale", NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string locale { get; set; }
    }

    /// <summary>
    /// Both members are object, so any JSON type is accepted; a null or missing key simply leaves
    /// them null.
    /// </summary>
    public class Allegro1
    {
        [Newtonsoft.Json.JsonProperty("user_id", NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public object user_id { get; set; }

        [Newtonsoft.Json.JsonProperty("login", NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public object login { get; set; }
    }

    /// <summary>
    /// Address split into street, two street-number parts, postcode and city, with nested State and
    /// Country; it has email and father_name, which Payment_Address lacks, and lacks the nip that
    /// Payment_Address has.
    /// </summary>
    public class Shipping_Address
    {
        [Newtonsoft.Json.JsonProperty("id", NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public int? id { get; set; }

        [Newtonsoft.Json.JsonProperty("firstname", NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string firstname { get; set; }

        [Newtonsoft.Json.JsonProperty("lastname", NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string lastname { get; set; }

        [Newtonsoft.Json.JsonProperty("father_name", NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string father_name { get; set; }

        [Newtonsoft.Json.JsonProperty("company", NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string company { get; set; }

        [Newtonsoft.Json.JsonProperty("street", NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string street { get; set; }

        [Newtonsoft.Json.JsonProperty("street_number_1", NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string street_number_1 { get; set; }

        [Newtonsoft.Json.JsonProperty("street_number_2", NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string street_number_2 { get; set; }

        [Newtonsoft.Json.JsonProperty("postcode", NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string postcode { get; set; }

        [Newtonsoft.Json.JsonProperty("city", NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string city { get; set; }

        /// <summary>
        /// Typed State, not State1; the two classes have identical members but are distinct types,
        /// so moving data between the address types means copying code and name field by field.
        /// </summary>
        [Newtonsoft.Json.JsonProperty("state", NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public State state { get; set; }

        [Newtonsoft.Json.JsonProperty("country", NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public Country country { get; set; }

        [Newtonsoft.Json.JsonProperty("phone", NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string phone { get; set; }

        [Newtonsoft.Json.JsonProperty("description", NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string description { get; set; }

        [Newtonsoft.Json.JsonProperty("email", NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string email { get; set; }
    }

    /// <summary>
    /// code and name pair used in this file only by Shipping_Address; State1 is its twin for
    /// Payment_Address.
    /// </summary>
    public class State
    {
        [Newtonsoft.Json.JsonProperty("code", NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string code { get; set; }

        [Newtonsoft.Json.JsonProperty("name", NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string name { get; set; }
    }

    /// <summary>
    /// code and name pair used in this file only by Shipping_Address; Country1 has the same members
    /// but is a separate type.
    /// </summary>
    public class Country
    {
        [Newtonsoft.Json.JsonProperty("code", NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string code { get; set; }

        [Newtonsoft.Json.JsonProperty("name", NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string name { get; set; }
    }

    /// <summary>
    /// Mirrors Shipping_Address but adds nip and points to State1 and Country1, so code shared by
    /// both address kinds cannot take a single parameter type.
    /// </summary>
    public class Payment_Address
    {
        [Newtonsoft.Json.JsonProperty("id", NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public int? id { get; set; }

        [Newtonsoft.Json.JsonProperty("firstname", NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string firstname { get; set; }

        [Newtonsoft.Json.JsonProperty("lastname", NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string lastname { get; set; }

        [Newtonsoft.Json.JsonProperty("company", NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string company { get; set; }

        [Newtonsoft.Json.JsonProperty("nip", NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string nip { get; set; }

        [Newtonsoft.Json.JsonProperty("street", NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string street { get; set; }

        [Newtonsoft.Json.JsonProperty("street_number_1", NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string street_number_1 { get; set; }

        [Newtonsoft.Json.JsonProperty("street_number_2", NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string street_number_2 { get; set; }

        [Newtonsoft.Json.JsonProperty("postcode", NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string postcode { get; set; }

        [Newtonsoft.Json.JsonProperty("city", NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string city { get; set; }

        [Newtonsoft.Json.JsonProperty("state", NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public State1 state { get; set; }

        [Newtonsoft.Json.JsonProperty("country", NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public Country1 country { get; set; }

        [Newtonsoft.Json.JsonProperty("phone", NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string phone { get; set; }

        [Newtonsoft.Json.JsonProperty("description", NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string description { get; set; }
    }

    /// <summary>
    /// Same members as State, kept as its own type for Payment_Address.state.
    /// </summary>
    public class State1
    {
        [Newtonsoft.Json.JsonProperty("code", NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string code { get; set; }

        [Newtonsoft.Json.JsonProperty("name", NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string name { get; set; }
    }

    /// <summary>
    /// Same members as Country, kept as its own type for Payment_Address.country.
    /// </summary>
    public class Country1
    {
        [Newtonsoft.Json.JsonProperty("code", NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string code { get; set; }

        [Newtonsoft.Json.JsonProperty("name", NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string name { get; set; }
    }

    /// <summary>
    /// Single untyped email member; being object rather than string, it accepts any JSON value and
    /// needs a string check before text use.
    /// </summary>
    public class Admin
    {
        [Newtonsoft.Json.JsonProperty("email", NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public object email { get; set; }
    }

    /// <summary>
    /// A string key plus an untyped orders array whose elements carry no declared shape.
    /// </summary>
    public class Relations
    {
        [Newtonsoft.Json.JsonProperty("key", NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string key { get; set; }

        [Newtonsoft.Json.JsonProperty("orders", NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public object[] orders { get; set; }
    }

    /// <summary>
    /// id is int?, so a missing store id reads as null rather than 0.
    /// </summary>
    public class Store
    {
        [Newtonsoft.Json.JsonProperty("id", NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public int? id { get; set; }

        [Newtonsoft.Json.JsonProperty("name", NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string name { get; set; }
    }

    public class Benefit
    {
        [Newtonsoft.Json.JsonProperty("code", NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string code { get; set; }
    }

    /// <summary>
    /// dropshipping is an int?, while cod_value is a string, so the amount must be parsed before
    /// any arithmetic.
    /// </summary>
    public class Dropshipping
    {
        [Newtonsoft.Json.JsonProperty("dropshipping", NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public int? dropshipping { get; set; }

        [Newtonsoft.Json.JsonProperty("cod_value", NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string cod_value { get; set; }
    }

    public class Offer
    {
        [Newtonsoft.Json.JsonProperty("name", NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string name { get; set; }
    }

    /// <summary>
    /// Links a module, voucher, method and transaction; amount, date and commission are strings, so
    /// sums or date comparisons need explicit parsing by the caller.
    /// </summary>
    public class Payment
    {
        [Newtonsoft.Json.JsonProperty("id", NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public int? id { get; set; }

        [Newtonsoft.Json.JsonProperty("module", NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public Module module { get; set; }

        [Newtonsoft.Json.JsonProperty("voucher", NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public Voucher voucher { get; set; }

        [Newtonsoft.Json.JsonProperty("payment_method", NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public Payment_Method1 payment_method { get; set; }

        [Newtonsoft.Json.JsonProperty("amount", NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string amount { get; set; }

        [Newtonsoft.Json.JsonProperty("transaction", NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public Transaction1 transaction { get; set; }

        [Newtonsoft.Json.JsonProperty("date", NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string date { get; set; }

        [Newtonsoft.Json.JsonProperty("commission", NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string commission { get; set; }
    }

    /// <summary>
    /// Identifies the payment module by a string key only.
    /// </summary>
    public class Module
    {
        [Newtonsoft.Json.JsonProperty("key", NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string key { get; set; }
    }

    /// <summary>
    /// id is int?, while code and name are strings.
    /// </summary>
    public class Voucher
    {
        [Newtonsoft.Json.JsonProperty("id", NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public int? id { get; set; }

        [Newtonsoft.Json.JsonProperty("code", NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string code { get; set; }

        [Newtonsoft.Json.JsonProperty("name", NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string name { get; set; }
    }

    /// <summary>
    /// id is int? but external_id is untyped, unlike Shipping_Method, whose external_id is int?.
    /// </summary>
    public class Payment_Method1
    {
        [Newtonsoft.Json.JsonProperty("id", NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public int? id { get; set; }

        [Newtonsoft.Json.JsonProperty("external_id", NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public object external_id { get; set; }
    }

    /// <summary>
    /// Payment transaction with string key and id; a separate type from Transaction, which has only
    /// id, so the two are not interchangeable.
    /// </summary>
    public class Transaction1
    {
        [Newtonsoft.Json.JsonProperty("key", NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string key { get; set; }

        [Newtonsoft.Json.JsonProperty("id", NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string id { get; set; }
    }

    /// <summary>
    /// One order line tying the catalogue item (Product1) to the chosen combination, prices, tax,
    /// quantity, producer, coupon, kit and availability status; id here is a string, while
    /// Product1.id is int?.
    /// </summary>
    public class Product
    {
        [Newtonsoft.Json.JsonProperty("id", NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string id { get; set; }

        [Newtonsoft.Json.JsonProperty("product", NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public Product1 product { get; set; }

        [Newtonsoft.Json.JsonProperty("product_name", NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string product_name { get; set; }

        [Newtonsoft.Json.JsonProperty("combination", NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public Combination combination { get; set; }

        [Newtonsoft.Json.JsonProperty("combination_name", NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string combination_name { get; set; }

        /// <summary>
        /// Numeric price set as decimals; default_price below keeps brutto as a string, so the two
        /// cannot be compared without parsing.
        /// </summary>
        [Newtonsoft.Json.JsonProperty("price", NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public Price price { get; set; }

        [Newtonsoft.Json.JsonProperty("default_price", NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public Default_Price default_price { get; set; }

        /// <summary>
        /// bool?: null means the key was missing or null, a case callers must handle apart from
        /// false.
        /// </summary>
        [Newtonsoft.Json.JsonProperty("gratis", NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public bool? gratis { get; set; }

        [Newtonsoft.Json.JsonProperty("tax", NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public Tax tax { get; set; }

        /// <summary>
        /// int?, so only whole quantities are represented; unit is a separate string member.
        /// </summary>
        [Newtonsoft.Json.JsonProperty("quantity", NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public int? quantity { get; set; }

        [Newtonsoft.Json.JsonProperty("unit", NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string unit { get; set; }

        [Newtonsoft.Json.JsonProperty("no_return", NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public bool? no_return { get; set; }

        [Newtonsoft.Json.JsonProperty("comments", NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string comments { get; set; }

        [Newtonsoft.Json.JsonProperty("producer", NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public Producer producer { get; set; }

        [Newtonsoft.Json.JsonProperty("coupon", NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public Coupon1 coupon { get; set; }

        [Newtonsoft.Json.JsonProperty("kit", NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public Kit kit { get; set; }

        [Newtonsoft.Json.JsonProperty("inventory_availibility_status", NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public Inventory_Availibility_Status inventory_availibility_status { get; set; }
    }

    /// <summary>
    /// Catalogue reference for a line: int? id, untyped external_id and string code.
    /// </summary>
    public class Product1
    {
        [Newtonsoft.Json.JsonProperty("id", NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public int? id { get; set; }

        [Newtonsoft.Json.JsonProperty("external_id", NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public object external_id { get; set; }

        [Newtonsoft.Json.JsonProperty("code", NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string code { get; set; }
    }

    /// <summary>
    /// Variant of the product with id, code and an array of Attribute name and value pairs;
    /// attributes stays null when the key is absent.
    /// </summary>
    public class Combination
    {
        [Newtonsoft.Json.JsonProperty("id", NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public int? id { get; set; }

        [Newtonsoft.Json.JsonProperty("code", NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string code { get; set; }

        [Newtonsoft.Json.JsonProperty("attributes", NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public Attribute[] attributes { get; set; }
    }

    /// <summary>
    /// Within this namespace the simple name Attribute binds to this class, not System.Attribute,
    /// because namespace members are found before the imports of the using directive; the framework
    /// type needs its full name here.
    /// </summary>
    public class Attribute
    {
        [Newtonsoft.Json.JsonProperty("name", NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string name { get; set; }

        [Newtonsoft.Json.JsonProperty("value", NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string value { get; set; }
    }

    /// <summary>
    /// Amounts with and without discount, typed decimal so values such as 19.99 stay exact rather
    /// than picking up binary floating-point rounding.
    /// </summary>
    public class Price
    {
        [Newtonsoft.Json.JsonProperty("netto", NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public decimal? netto { get; set; }

        [Newtonsoft.Json.JsonProperty("brutto", NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public decimal? brutto { get; set; }

        [Newtonsoft.Json.JsonProperty("discount", NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public decimal? discount { get; set; }

        /// <summary>
        /// The only non-nullable member: a missing or null key leaves it at 0, and since it is
        /// never null it is always written on serialization.
        /// </summary>
        [Newtonsoft.Json.JsonProperty("netto_with_discount", NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public decimal netto_with_discount { get; set; }

        [Newtonsoft.Json.JsonProperty("brutto_with_discount", NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public decimal? brutto_with_discount { get; set; }
    }

    /// <summary>
    /// Holds only brutto, and as a string, so it is not comparable with Price.brutto until parsed.
    /// </summary>
    public class Default_Price
    {
        [Newtonsoft.Json.JsonProperty("brutto", NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string brutto { get; set; }
    }

    /// <summary>
    /// rate is a whole-number int? and value a decimal?; excluded and released are bool?, so their
    /// absence reads as null, not false.
    /// </summary>
    public class Tax
    {
        [Newtonsoft.Json.JsonProperty("rate", NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public int? rate { get; set; }

        [Newtonsoft.Json.JsonProperty("value", NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public decimal? value { get; set; }

        [Newtonsoft.Json.JsonProperty("excluded", NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public bool? excluded { get; set; }

        [Newtonsoft.Json.JsonProperty("released", NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public bool? released { get; set; }
    }

    public class Producer
    {
        [Newtonsoft.Json.JsonProperty("name", NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string name { get; set; }
    }

    /// <summary>
    /// Line-level coupon with a string id and an untyped code.
    /// </summary>
    public class Coupon1
    {
        [Newtonsoft.Json.JsonProperty("id", NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string id { get; set; }

        [Newtonsoft.Json.JsonProperty("code", NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public object code { get; set; }
    }

    /// <summary>
    /// string id and name, int? quantity and an untyped key.
    /// </summary>
    public class Kit
    {
        [Newtonsoft.Json.JsonProperty("id", NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string id { get; set; }

        [Newtonsoft.Json.JsonProperty("name", NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string name { get; set; }

        [Newtonsoft.Json.JsonProperty("quantity", NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public int? quantity { get; set; }

        [Newtonsoft.Json.JsonProperty("key", NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public object key { get; set; }
    }

    /// <summary>
    /// Holds a string id; its JSON key is set on Product's property, so renaming this class does
    /// not change the mapped key.
    /// </summary>
    public class Inventory_Availibility_Status
    {
        [Newtonsoft.Json.JsonProperty("id", NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string id { get; set; }
    }

    /// <summary>
    /// module, external_id and name are all strings; external_id here is a string, whereas
    /// Shipping_Method and User type theirs as int?.
    /// </summary>
    public class External
    {
        [Newtonsoft.Json.JsonProperty("module", NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string module { get; set; }

        [Newtonsoft.Json.JsonProperty("external_id", NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string external_id { get; set; }

        [Newtonsoft.Json.JsonProperty("name", NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string name { get; set; }
    }
}
