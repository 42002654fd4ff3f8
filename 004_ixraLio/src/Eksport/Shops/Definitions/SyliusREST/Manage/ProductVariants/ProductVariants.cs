/*
 * Holds product variants as the shop's REST API sends and receives them, in Newtonsoft JSON form.
 * A Collection is one page of a listing: the page, limit, pages and total counts sit beside
 * _embedded, whose items list holds the ProductVariant records. Each variant nests translations
 * and per-channel prices as string-keyed maps, along with a shipping category, option values and
 * attributes. Every member here is skipped on write when null, so a variant with only a few fields
 * set serializes to just those fields.
 */
using System;
using System.Collections.Generic;
using Newtonsoft.Json;
using System.Reflection;

namespace ixraLio.Eksport.Shops.Definitions.SyliusREST.Manage.ProductVariants
{
    [Obfuscation(Exclude = true, ApplyToMembers = true)]
    public class Collection
    {
        /// <summary>
        /// These counts are plain Int32, so they are never null and are written even when 0. On
        /// read, a JSON null for one of them is skipped rather than failing, which leaves it at 0.
        /// </summary>
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]public Int32 page { get; set; }
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]public Int32 limit { get; set; }
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]public Int32 pages { get; set; }
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]public Int32 total { get; set; }
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]public _Embedded _embedded { get; set; }
    }
    [Obfuscation(Exclude = true, ApplyToMembers = true)]
    public class _Embedded
    {
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]public List<ProductVariant> items { get; set; }
    }
    [Obfuscation(Exclude = true, ApplyToMembers = true)]
    public class ProductVariant
    {
        /// <summary>
        /// Every variant field is nullable so that an unset value stays null and is left out of the
        /// JSON, and a caller can send only what it assigned. A plain Int32 here would always be
        /// written, with 0 included.
        /// </summary>
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)] public Int32? id { get; set; }
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)] public String code { get; set; }
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)] public Dictionary<String, En_US> translations { get; set; }
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)] public Int32? position { get; set; }
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)] public Boolean? tracked { get; set; }
        /// <summary>
        /// Keyed by string with one US_WEB entry per key. Nothing here checks the key against the
        /// channelCode held inside the entry.
        /// </summary>
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)] public Dictionary<String, US_WEB> channelPricings { get; set; }
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)] public Shippingcategory shippingCategory { get; set; }
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)] public List<Optionvalue> optionValues { get; set; }
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)] public List<AttributeValue> attributes { get; set; }
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)] public Int32? version { get; set; }
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)] public Int32? onHold { get; set; }
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)] public Int32? onHand { get; set; }
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)] public String producerCode { get; set; }
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)] public String distinction { get; set; }
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)] public String producerName { get; set; }
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)] public Int32? weight { get; set; }
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)] public Int32? width { get; set; }
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)] public Int32? height { get; set; }
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)] public Int32? depth { get; set; }
        /// <summary>
        /// Typed as Object, so Newtonsoft reads whatever JSON sits here into its own token types
        /// and writes back whatever object is assigned.
        /// </summary>
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)] public Object taxCategory { get; set; }
    }
    [Obfuscation(Exclude = true, ApplyToMembers = true)]
    public class En_US
    {
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)] public String locale { get; set; }
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)] public Int32? id { get; set; }
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)] public String name { get; set; }
    }
    [Obfuscation(Exclude = true, ApplyToMembers = true)]
    public class US_WEB
    {
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)] public String channelCode { get; set; }
        /// <summary>
        /// Prices are decimal?, so amounts keep exact decimal digits and an unset price is left out
        /// instead of being sent as 0.
        /// </summary>
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)] public decimal? price { get; set; }
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)] public decimal? originalPrice { get; set; }
    }
}
