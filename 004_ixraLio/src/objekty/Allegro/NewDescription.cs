/*
 * Models a description as a list of sections, each holding a list of items with type, content and
 * url, shaped for Newtonsoft.Json; item fields left null are omitted from the JSON output.
 */
using Newtonsoft.Json;
using System.Collections.Generic;

namespace ixraLio.objekty.Allegro
{
    public class NewDescription
    {
        /// <summary>
        /// Starting with an empty list means a new description serializes as an empty sections
        /// array rather than null.
        /// </summary>
        public NewDescription()
        {
            sections = new List<Section>();
        }
        public List<Section> sections { get; set; }

        public class Section
        {
            public Section()
            {
                items = new List<Item>();
            }
            public List<Item> items { get; set; }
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
    }
}
