/*
 * Shapes for a paged list of product images. The entries are kept in a List<ProductImage>, so they
 * can be added or removed after reading.
 */
using Newtonsoft.Json;
using System.Collections.Generic;

namespace ixraLio.Eksport.Shops.Definitions.ShoperRest.ProductImages
{
    /// <summary>
    ///  List
    /// </summary>
	 [System.Reflection.Obfuscation]
    public class List
    {
        public string count { get; set; }
        public int pages { get; set; }
        public int page { get; set; }
        public List<ProductImage> list { get; set; }
    }

    /// <summary>
    /// ProductImage
    /// </summary>
	 [System.Reflection.Obfuscation]
    public class ProductImage
    {
        /// <summary>
        /// Only extension is omitted when null; the other members are always written, ints as 0
        /// when unset and strings as null.
        /// </summary>
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public string extension { get; set; }
        public int gfx_id { get; set; }
        public int product_id { get; set; }
        public int main { get; set; }
        public string name { get; set; }
        public string unic_name { get; set; }
        public int order { get; set; }
        public int hidden { get; set; }
    }
}
