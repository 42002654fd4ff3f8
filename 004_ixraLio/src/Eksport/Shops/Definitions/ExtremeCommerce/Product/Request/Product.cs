/*
 * Defines a product body for JSON output, with a nested Price. Every property is marked
 * NullValueHandling.Ignore, so Json.NET leaves out any property that is still null, and callers
 * set only the fields they want sent. The flags are bool? rather than bool for the same reason: an
 * unset flag is left out instead of being written as false.
 */
using Newtonsoft.Json;

namespace ixraLio.Eksport.Shops.Definitions.ExtremeCommerce.Product.Request
{
    [System.Reflection.Obfuscation(ApplyToMembers = true, Exclude = true)]
    public class Product
    {
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public string symbol { get; set; }

        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public Property1[] properties { get; set; }

        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public string entityType { get; set; }

        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public bool? available { get; set; }

        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public bool? buyable { get; set; }

        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public bool? visible { get; set; }

        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public bool? addPricesOfComponents { get; set; }

        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public bool? enabledWarehouseOperations { get; set; }

        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public bool? combination { get; set; }

        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public string type { get; set; }

        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public Price price { get; set; }

        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public string parentSymbol { get; set; }

        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public string producerSymbol { get; set; }

        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public string categorySymbol { get; set; }

        /// <summary>
        /// categoriesSymbol is a list that is separate from the single categorySymbol above.
        /// Nothing here ties the two together, so both can be sent at once.
        /// </summary>
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public string[] categoriesSymbol { get; set; }

        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public string itemGroup { get; set; }

        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public string templateSymbol { get; set; }

        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public bool? pagePresent { get; set; }

        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public bool? templateMode { get; set; }
    }

    [System.Reflection.Obfuscation(ApplyToMembers = true, Exclude = true)]
    public class Price
    {
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public string currency { get; set; }

        /// <summary>
        /// A decimal keeps the amount exact. For example, 19.99 serializes as 19.99, not as a
        /// binary floating-point approximation. Leave it null to omit it.
        /// </summary>
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public decimal? amount { get; set; }

        /// <summary>
        /// taxRate is a string, not a number, so the text is sent as set, in quotes.
        /// </summary>
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public string taxRate { get; set; }

        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public bool? taxed { get; set; }
    }
}
