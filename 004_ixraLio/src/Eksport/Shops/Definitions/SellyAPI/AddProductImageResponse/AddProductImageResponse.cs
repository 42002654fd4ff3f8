/*
 * Response to adding an image. It holds a status code, metadata with a self link and the allowed
 * methods and editable fields, and a data array of Datum entries. position and action_gallery are
 * nullable here, so a null in the reply stays null instead of failing as it would for a plain int.
 */
namespace ixraLio.Eksport.Shops.Definitions.SellyAPI.AddProductImageResponse
{
    public class AddProductImageResponse
    {
        public int statuscode { get; set; }
        public __Metadata __metadata { get; set; }
        public Datum[] data { get; set; }
    }

    public class __Metadata
    {
        public Links links { get; set; }
        public string[] methods { get; set; }
        public string[] fields_edit { get; set; }
    }

    public class Links
    {
        public string self { get; set; }
    }

    public class Datum
    {
        public string photo_id { get; set; }
        public string import_url_xml { get; set; }
        public string import_url_csv { get; set; }
        public string description { get; set; }
        public int? position { get; set; }
        public int? action_gallery { get; set; }
        public string image_url { get; set; }
        public string uri { get; set; }
    }
}
