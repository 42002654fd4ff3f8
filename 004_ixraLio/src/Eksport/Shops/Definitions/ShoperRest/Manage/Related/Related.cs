/*
 * Pairs a product id with the ids of the products to relate to it.
 */
using System.Collections.Generic;

namespace ixraLio.Eksport.Shops.Definitions.ShoperRest.Manage.Related
{
    public class Product
    {
        public System.Collections.Generic.List<int> related { get; set; }
        public int product_id { get; set; }
    }
}
