
/*
 * Describes a category as a Newtonsoft.Json payload. Reference-typed members left null, namely the
 * strings and the metadata, are left out of the JSON, and the metadata reuses the common
 * three-field meta type.
 */
namespace ixraLio.objekty.ShopEngines.Shoplo.Sendables
{
    public class Category
    {
        #region Public Properties

        [Newtonsoft.Json.JsonProperty(NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string title { get; set; }

        [Newtonsoft.Json.JsonProperty(NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string url { get; set; }

        /// <summary>
        /// Being an int, this is never null, so the ignore setting never drops it; an unset value
        /// is written as 0.
        /// </summary>
        [Newtonsoft.Json.JsonProperty(NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public int parent_id { get; set; }

        [Newtonsoft.Json.JsonProperty(NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string description { get; set; }

        [Newtonsoft.Json.JsonProperty(NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public Common.MetaData metadata { get; set; }

        /// <summary>
        /// Likewise always written; when unset it goes out as false.
        /// </summary>
        [Newtonsoft.Json.JsonProperty(NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public bool force_save { get; set; }
        #endregion
    }
}
