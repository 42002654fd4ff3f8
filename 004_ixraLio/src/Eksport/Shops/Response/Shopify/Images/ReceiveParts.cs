namespace ixraLio.Eksport.Shops.Response.Shopify.Images
{
    /// <summary>
    /// One picture of a product as products/{id}/images.json lists it.
    /// </summary>
    public class Image
    {
        public long id { get; set; }
        public long product_id { get; set; }
        public int position { get; set; }
        public string src { get; set; }
    }
}
