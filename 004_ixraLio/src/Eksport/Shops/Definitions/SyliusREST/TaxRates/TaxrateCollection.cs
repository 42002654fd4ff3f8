/*
 * Maps a paged listing of tax rates from JSON for Newtonsoft.Json. Collection carries the paging
 * counters, the self, first and last links, and an _embedded list of Item tax rates. Each rate
 * points to its zone and category only by href, through _Links1, so those records are not
 * embedded. Every property skips JSON nulls, so value-typed fields such as amount, includedInPrice
 * or the timestamps keep their defaults when the server sends null.
 */
using ixraLio.ExtensionMethods.Newtonsoft.Converters;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;

namespace ixraLio.Eksport.Shops.Definitions.SyliusREST.TaxRates
{
    /// <summary>
    /// Envelope for one page of tax rates. The counters are stored as sent and are not checked
    /// against the length of the items list.
    /// </summary>
    [System.Reflection.Obfuscation(Exclude = true, ApplyToMembers = true)]
    public class Collection
    {
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public int page { get; set; }
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public int limit { get; set; }
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public int pages { get; set; }
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public int total { get; set; }
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public _Links _links { get; set; }
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public _Embedded _embedded { get; set; }
    }

    [System.Reflection.Obfuscation(Exclude = true, ApplyToMembers = true)]
    public class _Links
    {
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public Self self { get; set; }
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public First first { get; set; }
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public Last last { get; set; }
    }

    [System.Reflection.Obfuscation(Exclude = true, ApplyToMembers = true)]
    public class Self
    {
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public string href { get; set; }
    }

    [System.Reflection.Obfuscation(Exclude = true, ApplyToMembers = true)]
    public class First
    {
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public string href { get; set; }
    }

    [System.Reflection.Obfuscation(Exclude = true, ApplyToMembers = true)]
    public class Last
    {
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public string href { get; set; }
    }

    [System.Reflection.Obfuscation(Exclude = true, ApplyToMembers = true)]
    public class _Embedded
    {
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public List<Item> items { get; set; }
    }

    /// <summary>
    /// One tax rate. Within this namespace Item means the rate, separate from the order Item
    /// elsewhere.
    /// </summary>
    [System.Reflection.Obfuscation(Exclude = true, ApplyToMembers = true)]
    public class Item
    {
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public int id { get; set; }
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public string code { get; set; }
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public string name { get; set; }
        /// <summary>
        /// Because amount is a decimal, a value such as 0.23 keeps its exact decimal digits when
        /// read instead of being rounded to a binary float.
        /// </summary>
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public decimal amount { get; set; }
        /// <summary>
        /// Read as sent; a missing or null value also gives false.
        /// </summary>
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public bool includedInPrice { get; set; }
        /// <summary>
        /// calculator is kept as a plain string, and no code here chooses any behaviour from it.
        /// </summary>
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public string calculator { get; set; }
        /// <summary>
        /// createdAt and updatedAt fall back to DateTime.MinValue when the JSON has them missing or
        /// null.
        /// </summary>
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public DateTime createdAt { get; set; }
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public DateTime updatedAt { get; set; }
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public _Links1 _links { get; set; }
    }

    /// <summary>
    /// Unlike the page-level _Links, each rate's links hold self plus zone and category hrefs, so
    /// getting the zone or category data takes a separate lookup.
    /// </summary>
    [System.Reflection.Obfuscation(Exclude = true, ApplyToMembers = true)]
    public class _Links1
    {
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public Self1 self { get; set; }
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public Zone zone { get; set; }
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public Category category { get; set; }
    }

    [System.Reflection.Obfuscation(Exclude = true, ApplyToMembers = true)]
    public class Self1
    {
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public string href { get; set; }
    }

    [System.Reflection.Obfuscation(Exclude = true, ApplyToMembers = true)]
    public class Zone
    {
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public string href { get; set; }
    }

    [System.Reflection.Obfuscation(Exclude = true, ApplyToMembers = true)]
    public class Category
    {
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public string href { get; set; }
    }
}
