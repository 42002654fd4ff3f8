/*
 * Wraps the single image returned under the image key after an image is created.
 */
using Newtonsoft.Json;


namespace ixraLio.Eksport.Shops.Response.Shopify.Image
{
    public class Create
    {
        public Image image { get; set; }
    }
}
