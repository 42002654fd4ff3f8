/*
 * Describes the JSON reply listing categories, for deserialization with Newtonsoft.Json.
 * GetCategories holds the status, paging numbers and the array read from the categories key. Each
 * Category nests Parent, Name, Description, URL, Seo and External1 objects.
 * NullValueHandling.Ignore makes Json.NET leave a member unassigned when the JSON holds null, and
 * skip it when serializing a null. Members typed object accept whatever JSON token arrives,
 * without conversion.
 */
using Newtonsoft.Json;

namespace ixraLio.Eksport.Interface.Kategorie.Response.AtomStoreREST.GetCategories
{
    public class GetCategories
    {
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public string status{ get; set; }
        /// <summary>
        /// Nullable, so a reply without paging fields leaves page, limit and total null rather than
        /// 0.
        /// </summary>
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public int? page { get; set; }
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public int? limit { get; set; }
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public int? total { get; set; }
        /// <summary>
        /// Maps the JSON key categories onto list; the other members bind by their own names.
        /// </summary>
        [JsonProperty("categories", NullValueHandling = NullValueHandling.Ignore)]
        public Category[] list { get; set; }
    }

    public class Category
    {
        /// <summary>
        /// id, hidden, visible, leaf, weight and download are not nullable. A JSON null in any of
        /// them makes Json.NET throw, and an absent key leaves 0 or false.
        /// </summary>
        public int id { get; set; }
        /// <summary>
        /// code, logo and max_order take any JSON value, so a caller must check the runtime type
        /// before using them.
        /// </summary>
        public object code { get; set; }
        public object logo { get; set; }
        /// <summary>
        /// Parent.id is a string while Category.id is an int, so Json.NET turns a numeric parent id
        /// into its text form.
        /// </summary>
        public Parent parent { get; set; }
        public string created { get; set; }
        public string modified { get; set; }
        public bool hidden { get; set; }
        public bool visible { get; set; }
        public bool leaf { get; set; }
        public int weight { get; set; }
        public bool download { get; set; }
        public object max_order { get; set; }
        /// <summary>
        /// The only member of Category that ignores null.
        /// </summary>
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public Name name { get; set; }
        public Description description { get; set; }
        public URL url { get; set; }
        public Seo seo { get; set; }
        /// <summary>
        /// External1 has the same members as External; Category uses External1 and Parent uses
        /// External.
        /// </summary>
        public External1[] externals { get; set; }
        public string sitemap_priority { get; set; }
        public string sitemap_changefreq { get; set; }
        public string category_alias_leaf { get; set; }
        public string category_alias_parent_leaf { get; set; }
        public string category_alias_parent { get; set; }
    }

    public class Parent
    {
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public string id { get; set; }
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public object code { get; set; }
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public Name name { get; set; }
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public External[] externals { get; set; }
    }

    /// <summary>
    /// One text per language key: deu, eng, pol and slv. A language absent from the reply stays
    /// null.
    /// </summary>
    public class Name
    {
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public string deu { get; set; }
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public string eng { get; set; }
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public string pol { get; set; }
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public string slv { get; set; }
    }

    public class External
    {
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public string module { get; set; }
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public string external_id { get; set; }
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public string name { get; set; }
    }

    /// <summary>
    /// Only the pol address is kept; URLs in other languages are dropped during deserialization.
    /// </summary>
    public class URL
    {
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public string pol { get; set; }
    }

    public class Description
    {
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public string deu { get; set; }
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public string eng { get; set; }
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public string pol { get; set; }
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public string slv { get; set; }
    }

    /// <summary>
    /// Matches the Seo shape in the AddCategories namespace, but its Alias carries four languages
    /// instead of only pol. The separate namespace keeps the two class names from clashing.
    /// </summary>
    public class Seo
    {
        public Alias alias { get; set; }
        public object[] title { get; set; }
        public object[] keywords { get; set; }
        public object[] description { get; set; }
    }

    public class Alias
    {
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public string deu { get; set; }
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public string eng { get; set; }
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public string pol { get; set; }
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public string slv { get; set; }
    }

    /// <summary>
    /// Same members as External, kept as a separate type for Category.externals.
    /// </summary>
    public class External1
    {
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public string module { get; set; }
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public string external_id { get; set; }
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public string name { get; set; }
    }


}
