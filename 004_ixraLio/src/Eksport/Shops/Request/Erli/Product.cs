/*
 * Defines request bodies serialized with Json.NET: a Product with its nested description,
 * attributes, categories, images and dispatch time, plus search bodies for orders, products and
 * categories. The order and product searches share a Pagination block. Every serialized member
 * except Externalattribute.id is marked to be skipped when null, so an object carries only what
 * the caller assigned. Plain int members still always appear, since they are never null.
 * OrderSearch and ProductSearch differ only in their filter type, which decides whether the filter
 * value goes out as an array or a single string.
 */
using Newtonsoft.Json;

namespace ixraLio.Eksport.Shops.Request.Erli
{
    public class Product
    {

        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public string deliveryPriceList { get; set; }
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public string name { get; set; }
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public Description description { get; set; }
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public string ean { get; set; }
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public string sku { get; set; }
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public Externalreference[] externalReferences { get; set; }
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public Externalattribute[] externalAttributes { get; set; }
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public Externalcategory[] externalCategories { get; set; }
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public Image[] images { get; set; }
        /// <summary>
        /// price, mobilePrice and cataloguePrice are nullable ints, so each is left out of the JSON
        /// until given a value, and a value of 0 is still written.
        /// </summary>
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public int? price { get; set; }
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public int? mobilePrice { get; set; }
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public int? cataloguePrice { get; set; }
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public string referencePriceType { get; set; }
        /// <summary>
        /// stock and weight are left out until they are set. period is a plain int that is never
        /// null, so it is always sent. An unset period goes out as 0.
        /// </summary>
        [JsonIgnore]
        public int stock { get { return stockValue ?? 0; } set { stockValue = value; } }
        /// <summary>
        /// The public getter hides the unset state. A new Product reads stock as 0, yet its JSON
        /// has no stock key. Assigning stock = 0 stores 0 here, and the JSON then contains
        /// "stock":0. Json.NET picks up this private property because of its JsonProperty
        /// attribute.
        /// </summary>
        [JsonProperty("stock", NullValueHandling = NullValueHandling.Ignore)]
        private int? stockValue { get; set; }
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public string status { get; set; }
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public Dispatchtime dispatchTime { get; set; }
        /// <summary>
        /// Same pattern as stock: the public weight is excluded from the JSON, and only its private
        /// backing value is written, under the name weight.
        /// </summary>
        [JsonIgnore]
        public int weight { get { return weightValue ?? 0; } set { weightValue = value; } }
        [JsonProperty("weight", NullValueHandling = NullValueHandling.Ignore)]
        private int? weightValue { get; set; }
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public string invoiceType { get; set; }
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public string taxRate { get; set; }
    }

    public class Description
    {
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public Section[] sections { get; set; }
    }

    public class Section
    {
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public Item[] items { get; set; }
    }

    public class Item
    {
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public string type { get; set; }
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public string content { get; set; }
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public string url { get; set; }
    }

    public class Dispatchtime
    {
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public int period { get; set; }
    }

    public class Externalreference
    {
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public string id { get; set; }
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public string kind { get; set; }
    }

    public class Externalattribute {

        /// <summary>
        /// id has no attribute of its own, so whether a null id is written as null depends on the
        /// serializer's global null setting.
        /// </summary>
        public string id { get; set; }
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public string name { get; set; }
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public string source { get; set; }
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public string type { get; set; }
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public string[] values { get; set; }


    }

    public class Externalcategory
    {
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public string source { get; set; }
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public Breadcrumb[] breadcrumb { get; set; }
    }

    public class Breadcrumb
    {
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public string id { get; set; }
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public string name { get; set; }
    }

    public class Image
    {
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public string url { get; set; }
    }


    public class OrderSearch
    {
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public Pagination pagination { get; set; }
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public Filter filter { get; set; }
    }

    public class Filter
    {
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public string field { get; set; }

        /// <summary>
        /// The C# keyword operator cannot name a property, so the member carries an underscore and
        /// the attribute restores the JSON name. value is renamed the same way and goes out as an
        /// array.
        /// </summary>
        [JsonProperty("operator", NullValueHandling = NullValueHandling.Ignore)]
        public string _operator { get; set; }
        [JsonProperty("value", NullValueHandling = NullValueHandling.Ignore)]
        public string[] _value { get; set; }
    }

    public class FilterProd
    {
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public string field { get; set; }

        [JsonProperty("operator", NullValueHandling = NullValueHandling.Ignore)]
        public string _operator { get; set; }
        /// <summary>
        /// Unlike Filter, the value here is a single string, so a product filter writes "value":"x"
        /// where an order filter writes "value":["x"].
        /// </summary>
        [JsonProperty("value", NullValueHandling = NullValueHandling.Ignore)]
        public string _valueString { get; set; }
    }

    public class CategorySearch
    {
        /// <summary>
        /// limit and after are plain ints, so the null setting has no effect; both are always
        /// written, 0 when unassigned.
        /// </summary>
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public int limit { get; set; }
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public int after { get; set; }
    }


    public class ProductSearch
    {
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public Pagination pagination { get; set; }
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public FilterProd filter { get; set; }
    }

    public class Pagination
    {
        /// <summary>
        /// A new Pagination already sorts by updated with a limit of 100, and both defaults are
        /// written. after and sort stay out of the JSON until set, and setting sortField to null
        /// removes it as well.
        /// </summary>
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public string sortField { get; set; } = "updated";

        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public int limit { get; set; } = 100;
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public string after { get; set; }
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public string sort { get; set; }
    }
}
