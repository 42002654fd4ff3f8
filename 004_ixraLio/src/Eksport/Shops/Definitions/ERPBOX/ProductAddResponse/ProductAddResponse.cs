/*
 * Product answer as a list of Products, each carrying one integer Value.
 */
using System.Collections.Generic;

namespace ixraLio.Eksport.Shops.Definitions.ERPBOX.ProductAddResponse
{
    public class ProductResponse
    {
        public List<Products> Products { get; set; }
    }

    public class Products
    {
        public int Value { get; set; }
    }
}
