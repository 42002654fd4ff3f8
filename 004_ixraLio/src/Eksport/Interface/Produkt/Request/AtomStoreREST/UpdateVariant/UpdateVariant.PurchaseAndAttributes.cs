/*
 * Declares the purchase price and attribute types of the variant-update request, serialized with
 * Newtonsoft.Json, where Attribute nests a Value that in turn nests this namespace's Name.
 */
using System;
using System.Text.Json;


using Newtonsoft.Json;
using System.Runtime.Serialization.Json;
using static System.Net.Mime.MediaTypeNames;

namespace ixraLio.Eksport.Interface.Produkt.Request.AtomStoreREST.UpdateVariant
{
    public class Purchase
    {
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public decimal? netto { get; set; }
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public decimal? brutto { get; set; }
    }

    /// <summary>
    /// code is object-typed, so its JSON form follows the runtime value; like the other members it
    /// is dropped when null.
    /// </summary>
    public class Attribute
    {
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public int? id { get; set; }
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public object code { get; set; }
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public string type { get; set; }
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public Name name { get; set; }
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public Value value { get; set; }
    }

    public class Value
    {
        /// <summary>
        /// id is a plain int, so the null-skipping marking never takes effect and a Value always
        /// writes id, 0 when unassigned.
        /// </summary>
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public int id { get; set; }
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public object code { get; set; }
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public Name value { get; set; }
    }

}
