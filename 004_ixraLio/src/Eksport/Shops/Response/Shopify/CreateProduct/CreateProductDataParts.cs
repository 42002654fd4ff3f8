/*
 * Holds a created product's id and, for each variant, an inventory_item_id that stays null when
 * absent.
 */
using System.Collections.Generic;

namespace ixraLio.Eksport.Shops.Response.Shopify.CreateProduct
{
    public class Product
    {
        public List<Variants> variants { get; set; }
        public long id { get; set; }
    }

    public class Variants
    {
        public long? inventory_item_id { get; set; }
    }
}
