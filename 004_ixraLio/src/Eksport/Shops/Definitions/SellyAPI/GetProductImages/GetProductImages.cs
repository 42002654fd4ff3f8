/*
 * Response listing a product's images: a status code, metadata with a self link, allowed methods
 * and addable fields, and a data array of ProductImages. photo_id, position and action_gallery are
 * plain ints, so a JSON null in any of them fails deserialization. The import URLs are typed as
 * object and accept any JSON value.
 */
namespace ixraLio.Eksport.Shops.Definitions.SellyAPI.GetProductImages
{
    public class GetProductImages
    {
        public int statuscode { get; set; }
        public __Metadata __metadata { get; set; }
        public ProductImages[] data { get; set; }
    }

    public class __Metadata
    {
        public Links links { get; set; }
        public string[] methods { get; set; }
        public string[] fields_add { get; set; }
    }

    public class Links
    {
        public string self { get; set; }
    }

    public class ProductImages
    {
        public int photo_id { get; set; }
        public object import_url_xml { get; set; }
        public object import_url_csv { get; set; }
        public string description { get; set; }
        public int position { get; set; }
        public int action_gallery { get; set; }
        public string image_url { get; set; }
        public string uri { get; set; }
    }
}
