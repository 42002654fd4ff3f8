/*
 * Shapes a Shopify product read from products.json: its texts, status, image sources, option names
 * and variants.
 */
using System.Collections.Generic;

namespace ixraLio.Eksport.Shops.Products.Shopify
{
    public class Product
    {
        public List<Images> images { get; set; }
        public Options[] options { get; set; }
        /// <summary>
        /// variants is a nullable array. Each variant's option1 to option3 give its value for the
        /// options listed, in order.
        /// </summary>
        public ixraLio.Eksport.Shops.Products.Shopify.Variant[]? variants { get; set; }
        /// <summary>
        /// The product id is text here, while Variant.id is a long.
        /// </summary>
        public string id { get; set; }
        public string status { get; set; }
        public string updated_at { get; set; }
        public string? body_html { get; set; }
        public string? product_type { get; set; }
        public string? title { get; set; }
        public string? vendor { get; set; }
    }

    public class Images
    {
        public string src { get; set; }
    }

    public class Options
    {
        public string name { get; set; }
    }

    /// <summary>
    /// One variant of a product as products.json lists it; weight in grams, price as text.
    /// </summary>
    public class Variant
    {
        public long id { get; set; }
        public string title { get; set; }
        public string sku { get; set; }
        public string barcode { get; set; }
        public string price { get; set; }
        public bool taxable { get; set; }
        public long grams { get; set; }
        public long inventory_quantity { get; set; }
        public string option1 { get; set; }
        /// <summary>
        /// option2 and option3 are object, so they bind any JSON value including null and need a
        /// cast or ToString when read.
        /// </summary>
        public object option2 { get; set; }
        public object option3 { get; set; }
    }
}
