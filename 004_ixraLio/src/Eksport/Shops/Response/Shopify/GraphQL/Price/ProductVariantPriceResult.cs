/*
 * Maps the JSON reply of a productVariantsBulkUpdate GraphQL mutation onto typed objects.
 * Newtonsoft JsonProperty names link the PascalCase properties to the camelCase keys. The reply
 * has two parts: data holds the updated variants and any userErrors, and extensions holds the
 * query cost and throttle figures. Every property uses NullValueHandling.Ignore, so a JSON null is
 * skipped and the property keeps its default of null.
 */
using Newtonsoft.Json;
using System.Collections.Generic;

namespace ixraLio.Eksport.Shops.Response.Shopify.GraphQL.Price
{
    public class ShopifyBulkUpdateResponse
    {
        [JsonProperty("data", NullValueHandling = NullValueHandling.Ignore)]
        public ShopifyData Data { get; set; }

        [JsonProperty("extensions", NullValueHandling = NullValueHandling.Ignore)]
        public ShopifyExtensions Extensions { get; set; }
    }

    public class ShopifyData
    {
        [JsonProperty("productVariantsBulkUpdate", NullValueHandling = NullValueHandling.Ignore)]
        public ProductVariantsBulkUpdate ProductVariantsBulkUpdate { get; set; }
    }

    public class ProductVariantsBulkUpdate
    {
        [JsonProperty("productVariants", NullValueHandling = NullValueHandling.Ignore)]
        public List<ProductVariant> ProductVariants { get; set; }

        /// <summary>
        /// Per-field errors from the mutation arrive in this list inside data, beside any returned
        /// variants. A caller therefore has to inspect this list as well as ProductVariants to tell
        /// whether the update went through.
        /// </summary>
        [JsonProperty("userErrors", NullValueHandling = NullValueHandling.Ignore)]
        public List<UserError> UserErrors { get; set; }
    }

    public class ProductVariant
    {
        [JsonProperty("id", NullValueHandling = NullValueHandling.Ignore)]
        public string Id { get; set; }

        /// <summary>
        /// Prices arrive as strings, so a value such as "19.99" keeps its exact decimal text, with
        /// no floating-point rounding.
        /// </summary>
        [JsonProperty("price", NullValueHandling = NullValueHandling.Ignore)]
        public string Price { get; set; }

        [JsonProperty("compareAtPrice", NullValueHandling = NullValueHandling.Ignore)]
        public string CompareAtPrice { get; set; }
    }

    public class UserError
    {
        [JsonProperty("field", NullValueHandling = NullValueHandling.Ignore)]
        public List<string> Field { get; set; }

        [JsonProperty("message", NullValueHandling = NullValueHandling.Ignore)]
        public string Message { get; set; }

        [JsonProperty("code", NullValueHandling = NullValueHandling.Ignore)]
        public string Code { get; set; }
    }

    public class ShopifyExtensions
    {
        [JsonProperty("cost", NullValueHandling = NullValueHandling.Ignore)]
        public ShopifyCost Cost { get; set; }
    }

    public class ShopifyCost
    {
        /// <summary>
        /// Nullable, so a cost figure that is missing stays null and is not read as 0.
        /// </summary>
        [JsonProperty("requestedQueryCost", NullValueHandling = NullValueHandling.Ignore)]
        public double? RequestedQueryCost { get; set; }

        [JsonProperty("actualQueryCost", NullValueHandling = NullValueHandling.Ignore)]
        public double? ActualQueryCost { get; set; }

        [JsonProperty("throttleStatus", NullValueHandling = NullValueHandling.Ignore)]
        public ThrottleStatus ThrottleStatus { get; set; }
    }

    /// <summary>
    /// Holds the throttle figures as nullable doubles, so an absent value can be told apart from a
    /// real zero.
    /// </summary>
    public class ThrottleStatus
    {
        [JsonProperty("maximumAvailable", NullValueHandling = NullValueHandling.Ignore)]
        public double? MaximumAvailable { get; set; }

        [JsonProperty("currentlyAvailable", NullValueHandling = NullValueHandling.Ignore)]
        public double? CurrentlyAvailable { get; set; }

        [JsonProperty("restoreRate", NullValueHandling = NullValueHandling.Ignore)]
        public double? RestoreRate { get; set; }
    }



}
