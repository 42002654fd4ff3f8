/*
 * Shapes the JSON body that creates a category: AddCategories is the root, and it nests Parent,
 * Name, Description, Seo with its Alias, and a list of External1 entries, while Parent carries its
 * own list of External. Most members carry NullValueHandling.Ignore, so Json.NET leaves them out
 * of the output while they are null, and the body holds only what the caller filled in. Members
 * without that attribute are always written, as JSON null when unset; these are hidden, visible,
 * name, description, seo, Parent.id, Parent.name and the Seo members.
 */
using Newtonsoft.Json;

namespace ixraLio.Eksport.Interface.Kategorie.Request.AtomStoreREST.AddCategories
{
    /// <summary>
    /// Root of the request. Because code and max_order are typed as object, each is written in the
    /// JSON form of its runtime value: a string becomes a JSON string and an int becomes a JSON
    /// number.
    /// </summary>
    public class AddCategories
    {
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public object code { get; set; }

        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public string logo { get; set; }

        /// <summary>
        /// When parent is null the whole parent key is omitted. When it is set, the nested object
        /// is written with its own omission rules.
        /// </summary>
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public Parent parent { get; set; }
        /// <summary>
        /// hidden and visible are plain bool and have no Ignore setting, so a caller that never
        /// sets them still sends false for both rather than leaving them out.
        /// </summary>
        public bool hidden { get; set; }
        public bool visible { get; set; }

        /// <summary>
        /// weight and download are nullable, so an unset value drops the key. Setting weight to 0
        /// sends an explicit 0 instead.
        /// </summary>
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public int? weight { get; set; }

        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public bool? download { get; set; }

        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public object max_order { get; set; }
        /// <summary>
        /// name, description and seo are written even when null, so an unset one appears as a JSON
        /// null rather than being absent.
        /// </summary>
        public Name name { get; set; }
        public Description description { get; set; }
        public Seo seo { get; set; }

        /// <summary>
        /// The root's externals use External1, while Parent.externals uses External; the two
        /// classes produce the same three keys.
        /// </summary>
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public External1[] externals { get; set; }

        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public string sitemap_priority { get; set; }

        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public string sitemap_changefreq { get; set; }

        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public string category_alias_leaf { get; set; }

        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public string category_alias_parent_leaf { get; set; }

        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public string category_alias_parent { get; set; }
    }

    /// <summary>
    /// Parent.id is a string with no Ignore setting, so it is always sent, as null when unset, next
    /// to the optional code and externals.
    /// </summary>
    public class Parent
    {
        public string id { get; set; }

        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public object code { get; set; }

        public Name name { get; set; }

        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public External[] externals { get; set; }
    }

    /// <summary>
    /// One key per language: deu, eng, pol and slv. Each is dropped while null, so only the
    /// languages that were filled reach the body. Description and Alias below follow the same
    /// pattern.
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
    /// The Seo members have no Ignore setting, so a null alias or array is sent as null. The title,
    /// keywords and description arrays are untyped, so each element is written by its runtime type.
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
    /// Has the same three optional keys as External, each omitted while null.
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
