/*
 * Shapes for option values: a paged List holding OptionValue entries, each linked to an option
 * through option_id. Each entry carries ordering, stock counts, price-change data and per-language
 * Translations. All OptionValue and Pl_PL members are nullable with nulls ignored. Serializing an
 * object therefore sends only the members that were set, and reading leaves missing keys null.
 */
using System;
using System.Collections.Generic;
using Newtonsoft.Json;

namespace ixraLio.Eksport.Shops.Definitions.ShoperRest.OptionValues
{
    /// <summary>
    ///  List
    /// </summary>
	 [System.Reflection.Obfuscation]
    public class List
    {
        /// <summary>
        /// count is a string while pages and page are ints, so count must be parsed before it can
        /// be used as a number.
        /// </summary>
        public string count { get; set; }
        public int pages { get; set; }
        public int page { get; set; }
        public OptionValue[] list { get; set; }
    }

    /// <summary>
    ///  OptionValue
    /// </summary>
	 [System.Reflection.Obfuscation]
    public class OptionValue
    {
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public int? ovalue_id { get; set; }

        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public int? option_id { get; set; }

        /// <summary>
        /// order is a string here, unlike the int order on Options.Option, so a numeric sort on it
        /// needs a conversion first.
        /// </summary>
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public string order { get; set; }

        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public int? total_products { get; set; }

        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public int? total_stocks { get; set; }

        /// <summary>
        /// Change_price_type and change_price_value describe how this value alters the price. The
        /// type is an int; the amount is a decimal, so fractional amounts are held as sent.
        /// </summary>
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public int? change_price_type { get; set; }

        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public decimal? change_price_value { get; set; }

        /// <summary>
        /// percent is a separate nullable int next to change_price_value; nothing here links the
        /// two, so each is carried as received.
        /// </summary>
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public int? percent { get; set; }

        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public Translations translations { get; set; }

        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public DateTime? updated_at { get; set; }
    }

    /// <summary>
    ///  Translations
    /// </summary>
	 [System.Reflection.Obfuscation]
    public class Translations
    {
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public Pl_PL pl_PL { get; set; }

        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public Pl_PL en_US { get; set; }
    }

    /// <summary>
    ///  Pl_PL
    /// </summary>
	 [System.Reflection.Obfuscation]
    public class Pl_PL
    {
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public int? translation_id { get; set; }

        /// <summary>
        /// ovalue_id ties this translation back to its OptionValue; nothing in these types checks
        /// that the two ids agree.
        /// </summary>
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public int? ovalue_id { get; set; }

        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public int? lang_id { get; set; }

        /// <summary>
        /// value is the per-language text of the option value and is omitted from output when null.
        /// </summary>
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public string value { get; set; }
    }
}
