/*
 * Read model for one product, grouped under GET: Product carries pricing, stock, codes, metadata,
 * images, descriptions and a list of Variant entries, each with its own properties. Product's
 * numeric members are nullable, so a JSON null deserializes as null instead of making Json.NET
 * throw, while Variant keeps every value as a string that the caller must parse.
 */
using Newtonsoft.Json;
using System.Collections.Generic;

namespace ixraLio.Eksport.Interface.Produkt.Response.Sellasist
{
    public partial class GET
    {
        public partial class Product
        {
            public int? id { get; set; }
            public string title { get; set; }
            public int? category_id { get; set; }
            public decimal? price { get; set; }
            public decimal? price_promo { get; set; }
            public decimal? price_buy { get; set; }
            public string promotion { get; set; }
            public decimal? vat { get; set; }
            public decimal? quantity { get; set; }
            public string catalog_number { get; set; }
            public string ean { get; set; }
            public string symbol { get; set; }
            public string location { get; set; }
            /// <summary>
            /// Left as object so any JSON shape, such as a number, string or null, is accepted
            /// without a conversion error.
            /// </summary>
            public object variants_group_id { get; set; }
            public object attributes_group_id { get; set; }
            public decimal? weight { get; set; }
            public string status { get; set; }
            public int? manufacturer_id { get; set; }
            public Meta meta { get; set; }
            public object[] suppliers { get; set; }

            /// <summary>
            /// Inside GET, Variant resolves to the nested GET.Variant below, not the
            /// namespace-level Variant of the search model, because nested types win name lookup.
            /// </summary>
            [JsonProperty("variants")]
            public List<Variant> Variants { get; set; }

            public Image[] images { get; set; }
            public Description[] description { get; set; }
        }

        public partial class VariantProperty
        {
            [JsonProperty("property_id")]
            public string PropertyId { get; set; }

            [JsonProperty("name")]
            public string Name { get; set; }
        }

        public partial class Variant
        {
            /// <summary>
            /// Every member is a string mapped by explicit JSON name, so Quantity or Price must be
            /// parsed before any arithmetic, and an empty or non-numeric value has to be handled by
            /// the caller.
            /// </summary>
            [JsonProperty("id")]
            public string Id { get; set; }

            [JsonProperty("quantity")]
            public string Quantity { get; set; }

            [JsonProperty("price")]
            public string Price { get; set; }

            [JsonProperty("price_promo")]
            public string PricePromo { get; set; }

            [JsonProperty("promotion")]
            public string Promotion { get; set; }

            [JsonProperty("ean")]
            public string Ean { get; set; }

            /// <summary>
            /// Maps the JSON key catalog, not catalog_number as on Product.
            /// </summary>
            [JsonProperty("catalog")]
            public string Catalog { get; set; }

            [JsonProperty("symbol")]
            public string Symbol { get; set; }

            [JsonProperty("status")]
            public string Status { get; set; }

            [JsonProperty("price_buy")]
            public string PriceBuy { get; set; }

            [JsonProperty("properties")]
            public List<VariantProperty> Properties { get; set; }
        }
        public partial class Meta
        {
            public string title { get; set; }
            public string keywords { get; set; }
            public string description { get; set; }
        }

        public partial class Image
        {
            /// <summary>
            /// An int here, so a non-numeric key in the response fails deserialization.
            /// </summary>
            public int key { get; set; }
            public string original { get; set; }
            public string thumb { get; set; }
            public object[] videos { get; set; }
        }

        public partial class Description
        {
            public int datacell_id { get; set; }
            public string datacell_name { get; set; }
            public string content { get; set; }
        }
    }
}
