namespace ixraLio.Eksport.Shops.Definitions.ShoperRest.Manage.ProductImages
{
    /// <summary>
    /// Body of a POST to "product-images": a picture of a product given as its content in base64,
    /// with its file name, its name and whether it is the product's main picture.
    /// </summary>
    [System.Reflection.Obfuscation]
    public class ProductImage
    {
        public int product_id { get; set; }
        public string file { get; set; }
        public string content { get; set; }
        public string name { get; set; }
        public bool main { get; set; }
    }
}
