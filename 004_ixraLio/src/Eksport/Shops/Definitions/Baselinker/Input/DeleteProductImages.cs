using System.Collections.Generic;

namespace ixraLio.Eksport.Shops.Definitions.Baselinker.Input
{
    /// <summary>
    /// addInventoryProduct request that clears a product's pictures: each picture position in
    /// images is sent with an empty value.
    /// </summary>
    [System.Reflection.Obfuscation]
    public class DeleteProductImages
    {
        public string inventory_id { get; set; }
        public int product_id { get; set; }
        public Dictionary<string, string> images { get; set; }
    }
}
