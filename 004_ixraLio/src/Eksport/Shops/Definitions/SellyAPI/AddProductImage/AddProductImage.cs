/*
 * Request body for attaching an image. position and action_gallery are plain ints, so they are
 * always written and default to 0.
 */
namespace ixraLio.Eksport.Shops.Definitions.SellyAPI.AddProductImage
{
    public class AddProductImage
    {
        public string file_id { get; set; }
        public string import_url_xml { get; set; }
        public string import_url_csv { get; set; }
        public string description { get; set; }
        public int position { get; set; }
        public int action_gallery { get; set; }
    }
}
