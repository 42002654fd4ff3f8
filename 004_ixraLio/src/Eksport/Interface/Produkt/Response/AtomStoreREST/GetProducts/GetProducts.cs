/*
 * Models one page of a product listing read by Json.NET. GetProducts carries the paging numbers
 * and a Last marker, and maps the products key to list. Each Product nests its localized text
 * under pol, its stock and status under Availability, its price blocks under Price, and its
 * variant rows under Combination, which repeats attributes, params, availability, image and price
 * for each variant. Most nested types make their fields nullable and mark them
 * NullValueHandling.Ignore, so a JSON null leaves the property null instead of failing. Types
 * without those guards, such as Product, need real values in their int and bool fields.
 */
using Newtonsoft.Json;
using System;

namespace ixraLio.Eksport.Interface.Produkt.Response.AtomStoreREST.GetProducts
{
    public class GetProducts
    {
        public string status { get; set; }
        public int page { get; set; }
        public int limit { get; set; }
        public int total { get; set; }
        public Last last { get; set; }

        /// <summary>
        /// A null products key is skipped, so list stays null. Check it before looping over a page.
        /// </summary>
        [JsonProperty("products", NullValueHandling = NullValueHandling.Ignore)]
        public Product[] list { get; set; }
    }

    public class Last
    {
       /// <summary>
       /// id is nullable here, unlike Last in GetProducers, so a page without a last id leaves it
       /// null rather than 0.
       /// </summary>
       [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public int? id { get; set; }
        /// <summary>
        /// modified is kept as the raw string from the JSON and is not parsed into a date.
        /// </summary>
        public string modified { get; set; }
    }

    public class Product
    {
        /// <summary>
        /// The int and bool fields of Product are not nullable and have no null handling. A missing
        /// key leaves 0 or false, while an explicit JSON null makes Json.NET throw.
        /// </summary>
        public int id { get; set; }
        public string created { get; set; }
        public string modified { get; set; }
        public string code { get; set; }
        public bool active { get; set; }
        public bool hidden { get; set; }
        public bool trash { get; set; }
        /// <summary>
        /// priority, min_order, max_order and url are object, so each takes a number, a string or
        /// null as sent. They must be converted before use.
        /// </summary>
        public object priority { get; set; }
        /// <summary>
        /// The JSON key is new, which is a C# keyword, so the property is named _new and the
        /// attribute maps it back.
        /// </summary>
        [JsonProperty("new")]
        public bool _new { get; set; }
        public bool recommended { get; set; }
        public bool bestseller { get; set; }
        /// <summary>
        /// weight arrives as a string and must be parsed before any arithmetic. Combination.weight
        /// is a string too.
        /// </summary>
        public string weight { get; set; }
        public bool only_gratis { get; set; }
        public bool only_suppliers { get; set; }
        public bool login_request { get; set; }
        public bool in_search { get; set; }
        public bool in_categories { get; set; }
        public string unit { get; set; }
        public string item_unit { get; set; }
        public int items_per_package { get; set; }
        public object min_order { get; set; }
        public object max_order { get; set; }
        public int purchases { get; set; }
        public int views { get; set; }
        /// <summary>
        /// name and description wrap their text in a pol field, so the product name is read as
        /// name.pol. It is null when that key is absent.
        /// </summary>
        public Name name { get; set; }
        public Description description { get; set; }
        public object url { get; set; }
        public Availability availability { get; set; }
        /// <summary>
        /// This Producer holds only id and name. It is a separate, smaller type than the Producer
        /// in GetProducers.
        /// </summary>
        public Producer producer { get; set; }

        /// <summary>
        /// The attribute repeats the property's own name, so only the null handling changes: a null
        /// categories key leaves the array null.
        /// </summary>
        [JsonProperty("categories", NullValueHandling = NullValueHandling.Ignore)]
        public Categories[] categories { get; set; }
        /// <summary>
        /// Product attributes use Attribute, which carries a values array. Combination.attributes
        /// use AttributeVariants, which carries a single value.
        /// </summary>
        public Attribute[] attributes { get; set; }
        public Price price { get; set; }
        public Image[] images { get; set; }
        public object[] attachments { get; set; }
        /// <summary>
        /// Each combination carries its own price, availability and image next to the product-level
        /// ones. A JSON null leaves this array null.
        /// </summary>
        public Combination[] combinations { get; set; }
        public bool kit { get; set; }
        public object[] related { get; set; }
        public object[] externals { get; set; }
        public bool only_kit { get; set; }
        /// <summary>
        /// service is a single Service object, separate from the services array below it.
        /// </summary>
        public Service service { get; set; }
        public object[] services { get; set; }
    }
    /// <summary>
    /// Every Combination field is nullable and guarded, so partial variant rows deserialize without
    /// error. Note that active is an int? here, while Product.active is a bool.
    /// </summary>
    public class Combination
    {
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public int? id { get; set; }

        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public string code { get; set; }

        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public int? active { get; set; }

        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public string description { get; set; }

        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public string weight { get; set; }

        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public AttributeVariants[] attributes { get; set; }

        /// <summary>
        /// The JSON key is params, but code reads variant parameters through the property named
        /// parametry.
        /// </summary>
        [JsonProperty("params", NullValueHandling = NullValueHandling.Ignore)]
        public Param[] parametry { get; set; }

        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public Availability availability { get; set; }

        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public Image image { get; set; }

        /// <summary>
        /// A combination reuses the full Price type, so its net price is reached as
        /// price.price.netto, and any level of that path may be null.
        /// </summary>
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public Price price { get; set; }

        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public object[] externals { get; set; }

        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public object[] services { get; set; }
    }
    /// <summary>
    /// A param nests its text twice: the display name sits at name.pol and the chosen value at
    /// value.value.pol, for example parametry[0].value.value.pol.
    /// </summary>
    public class Param
    {
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public int? id { get; set; }

        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public string code { get; set; }

        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public NameParam name { get; set; }

        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public ValueParam value { get; set; }
    }
    public class NameParam
    {
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public string pol { get; set; }
    }

    public class ValueParam
    {
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public int? id { get; set; }

        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public string code { get; set; }

        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public Value1Param value { get; set; }
    }

    public class Value1Param
    {
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public string pol { get; set; }
    }
    /// <summary>
    /// Categories entries carry only id and name, neither of them guarded. A JSON null id throws,
    /// while a missing one leaves 0.
    /// </summary>
    public class Categories
    {
        public int id { get; set; }
        public string name { get; set; }
    }

    public class Name
    {
        public string pol { get; set; }
    }

    public class Description
    {
        public string pol { get; set; }
    }
    /// <summary>
    /// Seo groups alias, title, keywords and description, and each is a wrapper whose text sits
    /// under pol.
    /// </summary>
    public class Seo
    {
        public Alias alias { get; set; }
        public Title title { get; set; }
        public Keywords keywords { get; set; }
        public Description1 description { get; set; }
    }

    public class Alias
    {
        public string pol { get; set; }
    }

    public class Title
    {
        public string pol { get; set; }
    }

    public class Keywords
    {
        public string pol { get; set; }
    }

    public class Description1
    {
        public string pol { get; set; }
    }

    /// <summary>
    /// Both dates stay as strings, exactly as sent. unavailable_from is an int?, so every field
    /// here may be null when its key is missing.
    /// </summary>
    public class Availability
    {
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public Stock stock { get; set; }

        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public Status status { get; set; }

        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public string last_available_date { get; set; }

        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public string last_unavailable_date { get; set; }

        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public int? unavailable_from { get; set; }
    }

    public class Stock
    {
        /// <summary>
        /// quantity is an int?, so null means no stock figure was sent, which is different from a
        /// stock of 0.
        /// </summary>
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public int? quantity { get; set; }

        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public string modified { get; set; }
    }

    public class Status
    {
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public int? id { get; set; }

        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public Name1 name { get; set; }

        /// <summary>
        /// visible and sellable are bool?, so each has three states: true, false and not sent.
        /// </summary>
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public bool? visible { get; set; }

        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public bool? sellable { get; set; }
    }

    public class Name1
    {
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public string pol { get; set; }
    }
    public class Producer
    {
        public int id { get; set; }
        public string name { get; set; }
    }

    /// <summary>
    /// Unlike the other pol wrappers, Tags.pol is an array of Pol entries, each with its own id and
    /// tag text.
    /// </summary>
    public class Tags
    {
        public Pol[] pol { get; set; }
    }

    public class Pol
    {
        public int id { get; set; }
        public string tag { get; set; }
    }

    /// <summary>
    /// Every price block is optional, so reading price.special.brutto, for example, needs a null
    /// check at each step.
    /// </summary>
    public class Price
    {
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public Price1 price { get; set; }

        /// <summary>
        /// default is a C# keyword, so the property is named _default and the attribute maps it
        /// back to the default key.
        /// </summary>
        [JsonProperty("default", NullValueHandling = NullValueHandling.Ignore)]
        public Default _default { get; set; }

        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public Special special { get; set; }

        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public Suggested suggested { get; set; }

        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public Tax tax { get; set; }

        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public Purchase purchase { get; set; }

        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public Omnibus omnibus { get; set; }
    }
    /// <summary>
    /// Prices here are decimal?, unlike the float prices in GetProductById. As a result 19.99 stays
    /// exactly 19.99, and a missing price stays null.
    /// </summary>
    public class Price1
    {
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public decimal? netto { get; set; }

        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public decimal? brutto { get; set; }
    }

    public class Default
    {
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public decimal? netto { get; set; }

        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public decimal? brutto { get; set; }
    }

    public class Special
    {
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public decimal? netto { get; set; }

        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public decimal? brutto { get; set; }

        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public bool? no_return { get; set; }

        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public int? id { get; set; }

        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public Sale sale { get; set; }

        /// <summary>
        /// date_from is object while date_to is a string, so the two dates have to be read
        /// differently.
        /// </summary>
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public object date_from { get; set; }

        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public string date_to { get; set; }

        /// <summary>
        /// percentage is object and takes whatever token arrives, such as a number or null, so
        /// convert it before use.
        /// </summary>
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public object percentage { get; set; }

        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public bool? happy_hours { get; set; }
    }

    /// <summary>
    /// All Sale fields are object with no null handling. Each holds the raw JSON value and must be
    /// converted by the reader.
    /// </summary>
    public class Sale
    {
        public object id { get; set; }
        public object benefit_id { get; set; }
        public object name { get; set; }
        public object quantity_to { get; set; }
        public object auto_special_delete { get; set; }
        public object product_autohide { get; set; }
        public object created { get; set; }
    }

    public class Suggested
    {
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public decimal? netto { get; set; }

        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public decimal? brutto { get; set; }
    }

    public class Tax
    {
        /// <summary>
        /// rate is an int?, so only whole percentages fit, and a missing rate stays null.
        /// </summary>
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public int? rate { get; set; }

        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public bool? excluded { get; set; }

        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public bool? released { get; set; }
    }

    public class Purchase
    {
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public decimal? netto { get; set; }

        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public decimal? brutto { get; set; }
    }

    public class Omnibus
    {
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public decimal? netto { get; set; }

        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public decimal? brutto { get; set; }
    }

    /// <summary>
    /// id and code are object and hold the raw JSON value, which may be null.
    /// </summary>
    public class Service
    {
        public object id { get; set; }
        public object code { get; set; }
    }

    public class Attribute
    {
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public int? id { get; set; }

        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public string code { get; set; }

        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public string type { get; set; }

        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public Name2 name { get; set; }

        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public Value[] values { get; set; }
    }

    /// <summary>
    /// AttributeVariants differs from Attribute only in holding one value instead of a values
    /// array.
    /// </summary>
    public class AttributeVariants
    {
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public int? id { get; set; }

        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public string code { get; set; }

        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public string type { get; set; }

        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public Name2 name { get; set; }

        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public Value value { get; set; }
    }

    public class Name2
    {
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public string pol { get; set; }
    }

    /// <summary>
    /// The value text is read at value.value.pol, and either Value or Value1 may be null.
    /// </summary>
    public class Value
    {
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public int? id { get; set; }

        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public string code { get; set; }

        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public Value1 value { get; set; }
    }

    public class Value1
    {
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public string pol { get; set; }
    }

    /// <summary>
    /// id is an int? here, while the Image in GetProductById uses a plain int.
    /// </summary>
    public class Image
    {
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public int? id { get; set; }

        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public object[] externals { get; set; }

        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public string url { get; set; }

        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public Title1 title { get; set; }

        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public Description2 description { get; set; }

        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public string hash { get; set; }

        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public string type { get; set; }

        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public object[] stores_exclusions { get; set; }
    }

    public class Title1
    {
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public string pol { get; set; }
    }

    public class Description2
    {
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public string pol { get; set; }
    }
}
