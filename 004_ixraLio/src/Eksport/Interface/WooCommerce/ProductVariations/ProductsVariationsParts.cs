/*
 * Describes a product variation with its dimensions, image and attribute name/option pairs. Every
 * scalar here is a string, including id, price, stock_quantity and weight, so callers parse
 * numbers themselves. Attributes is a separate class from the WooCommerce Atrributes namespace's
 * Attributes.
 */
using System.Collections.Generic;

namespace ixraLio.Eksport.Interface.WooCommerce.ProductVariations
{
    public class ProductVariations
    {
        public Dimensions dimensions { get; set; }
        public Image image { get; set; }
        public List<Attributes> attributes { get; set; }
        public string ean { get; set; }
        public string id { get; set; }
        public string permalink { get; set; }
        public string price { get; set; }
        public string sku { get; set; }
        /// <summary>
        /// A string, so an empty or absent quantity arrives as text or null, not as 0.
        /// </summary>
        public string stock_quantity { get; set; }
        public string weight { get; set; }
    }

    public class Attributes
    {
        public string name { get; set; }
        public string option { get; set; }
    }

    public class Dimensions
    {
        public string height { get; set; }
        public string length { get; set; }
        public string width { get; set; }
    }

}
