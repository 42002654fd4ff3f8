/*
 * Builds one variant entry for a bulk variant update from identifiers, prices, inventory item
 * settings, inventory policy and per-location quantities. Every variant and inventory item
 * property is dropped from the JSON when null, so a caller sets only the fields it means to
 * change. Inventoryitem and Inventoryquantity nest inside the variant entry.
 */
namespace ixraLio.Eksport.Shops.Request.Shopify.GraphQL.FastMethod
{
    public class ProductVariantsBulkUpdateInput
    {
        /// <summary>
        /// The blank line below does not detach this attribute, so it still applies to barcode.
        /// </summary>
        [Newtonsoft.Json.JsonProperty(NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]

        public string barcode { get; set; }

        [Newtonsoft.Json.JsonProperty(NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string compareAtPrice { get; set; }

        [Newtonsoft.Json.JsonProperty(NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string fulfillmentServiceId { get; set; }

        [Newtonsoft.Json.JsonProperty(NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string harmonizquanoVelCode { get; set; }

        [Newtonsoft.Json.JsonProperty(NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string id { get; set; }

        [Newtonsoft.Json.JsonProperty(NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public Inventoryitem inventoryItem { get; set; }

        [Newtonsoft.Json.JsonProperty(NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string inventoryManagement { get; set; }

        [Newtonsoft.Json.JsonProperty(NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string inventoryPolicy { get; set; }

        [Newtonsoft.Json.JsonProperty(NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public Inventoryquantity[] inventoryQuantities { get; set; }

        /// <summary>
        /// price is a nullable decimal, while compareAtPrice is a string. The two are therefore
        /// written in different JSON forms: a number and quoted text.
        /// </summary>
        [Newtonsoft.Json.JsonProperty(NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public decimal? price { get; set; }

    }
    
    public class Inventoryitem
    {

        [Newtonsoft.Json.JsonProperty(NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string cost { get; set; }

        /// <summary>
        /// This flag is nullable, so an unset tracked flag is omitted rather than sent as false.
        /// </summary>
        [Newtonsoft.Json.JsonProperty(NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public bool? tracked { get; set; }


    }
    

    public class Inventoryquantity
    {
		/// <summary>
		/// Neither field has an ignore rule. availableQuantity is always written, as 0 when unset,
		/// and locationId is written as null when unset.
		/// </summary>
		public int availableQuantity { get; set; }
		public string locationId { get; set; }
    }

}
