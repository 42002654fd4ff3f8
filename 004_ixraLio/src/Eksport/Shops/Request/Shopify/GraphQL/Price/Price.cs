using System.Collections.Generic;

namespace ixraLio.Eksport.Shops.Request.Shopify.GraphQL.Price
{
	// ===== Helpery do JSON (brak → null/pomiń) =====

	public class VariantsBulkUpdateVariables
	{
		/// <summary>
		/// Not marked Ignore, so a null productId is still written as null.
		/// </summary>
		public string productId { get; set; }                    // gid://shopify/Product/...
		public List<ProductVariantsBulkInput> variants { get; set; }  // lista wariantów
		public bool? allowPartial { get; set; }                  // opcjonalnie
	}

	public class ProductVariantsBulkInput
	{
		[Newtonsoft.Json.JsonProperty(NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
		public string id { get; set; }                // gid://shopify/ProductVariant/...
		[Newtonsoft.Json.JsonProperty(NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
		public string price { get; set; }             // string, np. "123.45"
		/// <summary>
		/// Kept as Include on purpose, so a null compareAtPrice is sent as an explicit null, as in
		/// the example below, and not left out.
		/// </summary>
		[Newtonsoft.Json.JsonProperty(NullValueHandling = Newtonsoft.Json.NullValueHandling.Include)]
		public string compareAtPrice { get; set; }    // string/null
	}
}

/*
{
  "productId": "gid://shopify/Product/111",
  "variants": [
    {
      "id": "gid://shopify/ProductVariant/222",
      "price": "129.99",
      "compareAtPrice": "149.00"
    },
    {
      "id": "gid://shopify/ProductVariant/333",
      "price": "89.90",
      "compareAtPrice": null
    }
  ]
}
*/
