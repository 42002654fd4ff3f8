/*
 * Request body for a Sellasist category, with titles given per language and optional datacells.
 * Every member is nullable and marked Ignore, so only the members that are set appear in the JSON
 * sent.
 */
using Newtonsoft.Json;

namespace ixraLio.Eksport.Interface.Sellasist.Kategoria.Request
{
    public class NewCategory
    {
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public int? id { get; set; }
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public int? parent { get; set; }
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public int? status { get; set; }
        /// <summary>
        /// Each Language pairs a language_id with the title in that language.
        /// </summary>
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public Language[] languages { get; set; }
        /// <summary>
        /// Each Datacell sets the text of one datacell_id for one language_id.
        /// </summary>
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public Datacell[] datacells { get; set; }
    }

    public class Language
    {
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public int? language_id { get; set; }
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public string title { get; set; }
    }

    public class Datacell
    {
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public int? language_id { get; set; }
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public int? datacell_id { get; set; }
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public string text { get; set; }
    }
}
