/*
 * Image list wrapper: a data array of ProductImage entries. photo_id, position and action_gallery
 * are non-nullable ints, so a null in any of them fails deserialization.
 */
namespace ixraLio.Eksport.Shops.Definitions.SellyAPI.ProductImages
{
    public class ProductImages
    {
        public ProductImage[] data { get; set; }
    }

    public class ProductImage
    {
        public int photo_id { get; set; }
        public string image_url { get; set; }
        public string import_url_xml { get; set; }
        public string import_url_csv { get; set; }
        public string description { get; set; }
        public int position { get; set; }
        public int action_gallery { get; set; }
    }
}
