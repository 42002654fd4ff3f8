/*
 * Deserialization target for the store API's reply to fetching one product by id: a status and a
 * full product record with flags, counters, texts, SEO fields, availability, producer, tags,
 * attributes, price, images and external links. Text types such as Name, Description, Url and the
 * SEO parts expose only a pol member, so any other language keys in the reply are ignored during
 * binding. Several lists and limits are typed object and come back as raw JSON values rather than
 * typed data.
 */
using System;

namespace ixraLio.Eksport.Interface.Produkt.Response.AtomStoreREST.GetProductById
{
    public class GetProductById
    {
        public string status { get; set; }
        public Product product { get; set; }
    }

    public class Product
    {
        public int id { get; set; }
        /// <summary>
        /// Timestamps are kept as the strings sent; no date parsing happens here.
        /// </summary>
        public string created { get; set; }
        public string modified { get; set; }
        public string code { get; set; }
        public bool active { get; set; }
        public bool hidden { get; set; }
        public bool trash { get; set; }
        public object priority { get; set; }
        public bool _new { get; set; }
        public bool recommended { get; set; }
        public bool bestseller { get; set; }
        /// <summary>
        /// Weight is a string, so any numeric conversion is left to the caller.
        /// </summary>
        public string weight { get; set; }
        public bool only_gratis { get; set; }
        public bool only_suppliers { get; set; }
        public bool login_request { get; set; }
        public bool in_search { get; set; }
        public bool in_categories { get; set; }
        public string unit { get; set; }
        public string item_unit { get; set; }
        /// <summary>
        /// Non-nullable ints: absent keys read as 0, and a JSON null fails to convert.
        /// </summary>
        public int items_per_package { get; set; }
        /// <summary>
        /// min_order and max_order are object, so they accept null or any value without failing.
        /// </summary>
        public object min_order { get; set; }
        public object max_order { get; set; }
        public int purchases { get; set; }
        public int views { get; set; }
        public Name name { get; set; }
        public Description description { get; set; }
        public Url url { get; set; }
        public Seo seo { get; set; }
        public Availability availability { get; set; }
        public Producer producer { get; set; }
        public Tags tags { get; set; }
        public object[] categories { get; set; }
        public Attribute[] attributes { get; set; }
        public Price price { get; set; }
        public Image[] images { get; set; }
        public object[] attachments { get; set; }
        public object[] combinations { get; set; }
        public bool kit { get; set; }
        public object[] related { get; set; }
        public External[] externals { get; set; }
        public bool only_kit { get; set; }
        public Service service { get; set; }
        public object[] services { get; set; }
    }

    public class Name
    {
        public string pol { get; set; }
    }

    public class Description
    {
        public string pol { get; set; }
    }

    public class Url
    {
        public string pol { get; set; }
    }

    public class Seo
    {
        public Alias alias { get; set; }
        public Title title { get; set; }
        public Keywords keywords { get; set; }
        /// <summary>
        /// Description1 keeps the SEO description separate from the product's Description type,
        /// though both hold only pol.
        /// </summary>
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

    public class Availability
    {
        public Stock stock { get; set; }
        public Status status { get; set; }

        /// <summary>
        /// last_available_date is a string, while last_unavailable_date is object and may hold
        /// null, a string or a token.
        /// </summary>
        public string last_available_date { get; set; }
        public object last_unavailable_date { get; set; }
        public int unavailable_from { get; set; }
    }

    public class Stock
    {
        public int quantity { get; set; }
        public string modified { get; set; }
    }

    public class Status
    {
        public int id { get; set; }
        public Name1 name { get; set; }
        public bool visible { get; set; }
        public bool sellable { get; set; }
    }

    public class Name1
    {
        public string pol { get; set; }
    }

    public class Producer
    {
        public int id { get; set; }
        public string name { get; set; }
    }

    /// <summary>
    /// Tags are grouped under a language key; only the pol list is read, each entry with an id and
    /// its tag text.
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
    /// Holds the same sub-blocks as the variant replies' price, except modifier.
    /// </summary>
    public class Price
    {
        public Price1 price { get; set; }

        public Default _default { get; set; }
        public Special special { get; set; }
        public Suggested suggested { get; set; }
        public Tax tax { get; set; }
        public Purchase purchase { get; set; }
    }

}
