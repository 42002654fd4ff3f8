/*
 * Holds the images array from a reply that lists images.
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using Newtonsoft.Json.Linq;

namespace ixraLio.Eksport.Shops.Response.Shopify.Images
{
    public class Receive
    {
        public Image[] images { get; set; }
    }
}
