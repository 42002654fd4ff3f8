/*
 * Map the fee lines of a WooCommerce order with Json.NET: WooFeeLine holds the fee's name, tax
 * settings and money totals together with lists of WooFeeTax and WooMetaData entries. Every
 * property is nullable and skipped when null on output, and the money fields go through
 * WooDecimalConverter instead of the default decimal handling.
 */
using System.Collections.Generic;
using System.Text.Json.Serialization;

namespace ixraLio.Eksport.Interface.Zamowienia.Response.WooCommerce.Orders
{
    public class WooFeeLine
    {
        /// <summary>
        /// Typed long?, so ids beyond the int range still fit.
        /// </summary>
        [Newtonsoft.Json.JsonProperty("id", NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public long? Id { get; set; }

        [Newtonsoft.Json.JsonProperty("name", NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string Name { get; set; }

        [Newtonsoft.Json.JsonProperty("tax_class", NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string TaxClass { get; set; }

        [Newtonsoft.Json.JsonProperty("tax_status", NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string TaxStatus { get; set; }

        /// <summary>
        /// Amount, total and total_tax all use WooDecimalConverter; with the ignore setting a null
        /// value is not written back.
        /// </summary>
        [Newtonsoft.Json.JsonProperty("amount", NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        [Newtonsoft.Json.JsonConverter(typeof(WooDecimalConverter))]
        public decimal? Amount { get; set; }

        [Newtonsoft.Json.JsonProperty("total", NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        [Newtonsoft.Json.JsonConverter(typeof(WooDecimalConverter))]
        public decimal? Total { get; set; }

        [Newtonsoft.Json.JsonProperty("total_tax", NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        [Newtonsoft.Json.JsonConverter(typeof(WooDecimalConverter))]
        public decimal? TotalTax { get; set; }

        /// <summary>
        /// Per-rate tax breakdown of the fee; it stays null when the key is absent, so check it
        /// before iterating.
        /// </summary>
        [Newtonsoft.Json.JsonProperty("taxes", NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public List<WooFeeTax> Taxes { get; set; }

        [Newtonsoft.Json.JsonProperty("meta_data", NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public List<WooMetaData> MetaData { get; set; }
    }

    /// <summary>
    /// One tax rate's share of a fee, with total and subtotal read by the same converter.
    /// </summary>
    public class WooFeeTax
    {
        [Newtonsoft.Json.JsonProperty("id", NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public long? Id { get; set; }

        [Newtonsoft.Json.JsonProperty("total", NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        [Newtonsoft.Json.JsonConverter(typeof(WooDecimalConverter))]
        public decimal? Total { get; set; }

        [Newtonsoft.Json.JsonProperty("subtotal", NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        [Newtonsoft.Json.JsonConverter(typeof(WooDecimalConverter))]
        public decimal? Subtotal { get; set; }
    }

    /// <summary>
    /// Generic key and value entry; Value is object, so strings, numbers, arrays or objects are
    /// kept in whatever form Json.NET produces for them.
    /// </summary>
    public class WooMetaData
    {
        [Newtonsoft.Json.JsonProperty("id", NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public long? Id { get; set; }

        [Newtonsoft.Json.JsonProperty("key", NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string Key { get; set; }

        [Newtonsoft.Json.JsonProperty("value", NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public object Value { get; set; }
    }
}
