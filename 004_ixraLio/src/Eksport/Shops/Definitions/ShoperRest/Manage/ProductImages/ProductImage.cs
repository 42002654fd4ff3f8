namespace ixraLio.Eksport.Shops.Definitions.ShoperRest.Manage.ProductImages
{
    /// <summary>
    /// Picture posted to product-images: the file's content in Base64 under its file name; the
    /// answer is the new picture's id.
    /// </summary>
    public class ProductImage
    {
        public int product_id { get; set; }
        public string file { get; set; }
        public string content { get; set; }
        public string name { get; set; }
        public bool main { get; set; }
    }
}
