/*
 * Models one order line, where Product ties the line's own string id and int quantity to nested
 * objects for the linked product (Product1), the combination, pricing (Price, Default_Price, Tax),
 * producer, coupon, kit and availability status. Each nested object is optional: a missing or null
 * key leaves the reference null, so readers must null-check it, for example line.price?.brutto.
 * Amounts in Price and Tax are nullable decimals, while default_price.brutto is a string, so
 * comparing them needs a parse first.
 */
using System;

namespace ixraLio.Eksport.Interface.Zamowienia.Response.AtomStoreREST.AddOrder
{
    public class Product
    {
        [Newtonsoft.Json.JsonProperty(NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string id { get; set; }

        /// <summary>
        /// Nested product reference. Its id is an int, while this line's own id above is a string.
        /// </summary>
        [Newtonsoft.Json.JsonProperty(NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public Product1 product { get; set; }

        [Newtonsoft.Json.JsonProperty(NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string product_name { get; set; }

        [Newtonsoft.Json.JsonProperty(NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public Combination combination { get; set; }

        /// <summary>
        /// Kept as an untyped Object beside the typed combination, so its JSON shape is not fixed
        /// here.
        /// </summary>
        [Newtonsoft.Json.JsonProperty(NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public Object combination_name { get; set; }

        [Newtonsoft.Json.JsonProperty(NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public Price price { get; set; }

        [Newtonsoft.Json.JsonProperty(NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public Default_Price default_price { get; set; }

        /// <summary>
        /// Nullable, so a missing flag stays distinct from false, and null is not written back.
        /// </summary>
        [Newtonsoft.Json.JsonProperty(NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public bool? gratis { get; set; }

        [Newtonsoft.Json.JsonProperty(NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public Tax tax { get; set; }

        /// <summary>
        /// Non-nullable, so it is always serialized and defaults to 0. A JSON null or absent key
        /// yields 0, not an error.
        /// </summary>
        [Newtonsoft.Json.JsonProperty(NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public int quantity { get; set; }

        [Newtonsoft.Json.JsonProperty(NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string unit { get; set; }

        [Newtonsoft.Json.JsonProperty(NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public bool? no_return { get; set; }

        [Newtonsoft.Json.JsonProperty(NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string comments { get; set; }

        [Newtonsoft.Json.JsonProperty(NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public Producer producer { get; set; }

        [Newtonsoft.Json.JsonProperty(NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public Coupon1 coupon { get; set; }

        [Newtonsoft.Json.JsonProperty(NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public Kit kit { get; set; }

        /// <summary>
        /// The property name is itself the JSON key, so changing its spelling would stop it
        /// matching the incoming key.
        /// </summary>
        [Newtonsoft.Json.JsonProperty(NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public Inventory_Availibility_Status inventory_availibility_status { get; set; }
    }
    /// <summary>
    /// Identifies the product behind a line with a numeric id, an untyped external_id and a code
    /// string.
    /// </summary>
    public class Product1
    {
        /// <summary>
        /// Plain int, so absent or null JSON leaves 0, which cannot be told apart from a real id of
        /// 0.
        /// </summary>
        [Newtonsoft.Json.JsonProperty(NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public int id { get; set; }

        [Newtonsoft.Json.JsonProperty(NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public Object external_id { get; set; }

        [Newtonsoft.Json.JsonProperty(NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string code { get; set; }
    }

    /// <summary>
    /// All members are untyped. Each element of attributes keeps its raw JSON form: JObject for
    /// objects, .NET primitives for scalars.
    /// </summary>
    public class Combination
    {
        [Newtonsoft.Json.JsonProperty(NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public Object id { get; set; }

        [Newtonsoft.Json.JsonProperty(NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public Object code { get; set; }

        [Newtonsoft.Json.JsonProperty(NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public Object[] attributes { get; set; }
    }

    /// <summary>
    /// Amounts are nullable decimals, so an absent price stays null instead of 0. Decimal also
    /// keeps values like 19.99 exact, unlike double.
    /// </summary>
    public class Price
    {
        [Newtonsoft.Json.JsonProperty(NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public decimal? netto { get; set; }

        [Newtonsoft.Json.JsonProperty(NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public decimal? brutto { get; set; }

        [Newtonsoft.Json.JsonProperty(NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public int? discount { get; set; }

        [Newtonsoft.Json.JsonProperty(NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public decimal? netto_with_discount { get; set; }

        [Newtonsoft.Json.JsonProperty(NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public decimal? brutto_with_discount { get; set; }
    }

    /// <summary>
    /// Carries brutto as text, unlike Price where it is decimal?, so comparing the two needs a
    /// decimal parse with an explicit culture.
    /// </summary>
    public class Default_Price
    {
        [Newtonsoft.Json.JsonProperty(NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string brutto { get; set; }
    }
    /// <summary>
    /// rate is a whole number and value a decimal. The two bool? flags stay null when the JSON
    /// leaves them out.
    /// </summary>
    public class Tax
    {
        [Newtonsoft.Json.JsonProperty(NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public int? rate { get; set; }

        [Newtonsoft.Json.JsonProperty(NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public decimal? value { get; set; }

        [Newtonsoft.Json.JsonProperty(NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public bool? excluded { get; set; }

        [Newtonsoft.Json.JsonProperty(NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public bool? released { get; set; }
    }
    
    public class Producer
    {
        [Newtonsoft.Json.JsonProperty(NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string name { get; set; }
    }

    public class Coupon1
    {
        [Newtonsoft.Json.JsonProperty(NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string id { get; set; }

        [Newtonsoft.Json.JsonProperty(NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public Object code { get; set; }
    }

    /// <summary>
    /// Here quantity is nullable, unlike the line's own int quantity, and key is an untyped Object.
    /// </summary>
    public class Kit
    {
        [Newtonsoft.Json.JsonProperty(NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string id { get; set; }

        [Newtonsoft.Json.JsonProperty(NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string name { get; set; }

        [Newtonsoft.Json.JsonProperty(NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public int? quantity { get; set; }

        [Newtonsoft.Json.JsonProperty(NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public Object key { get; set; }
    }

    public class Inventory_Availibility_Status
    {
        [Newtonsoft.Json.JsonProperty(NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string id { get; set; }
    }
}
