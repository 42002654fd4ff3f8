/*
 * Product search answer: an array of products, each with id, gross price, stock quantity, SKU and
 * tax as text.
 */
using System.Collections.Generic;

namespace ixraLio.Eksport.Shops.Definitions.ERPBOX.ProductSearchResponse
{
    public class Product
    {
        public int id { get; set; }
        public decimal priceWithTax { get; set; }
        public int quantity { get; set; }
        public string sku { get; set; }
        public string tax { get; set; }
    }

    public class Rootobject
    {
        public Product[] products { get; set; }
    }
}
