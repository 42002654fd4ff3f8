/*
 * Shapes one item of the picture list reply. It holds record ids, a creation date and a thumbnail
 * address, with the picture's stored details nested in image.
 */
namespace ixraLio.Eksport.Interface.Obrazki.HTTP.Response.Sellasist
{
    public class Images
    {
        public string id { get; set; }
        public string element_id { get; set; }
        public string creation_date { get; set; }
        public string thumb_url { get; set; }
        public Image image { get; set; }
    }

    /// <summary>
    /// Nullable numbers let missing or null values in the reply deserialize. size_normal and
    /// size_thumb are floats; the gallery sizes are ints.
    /// </summary>
    public class Image
    {
        public int? id_image { get; set; }
        public int? id_user { get; set; }
        public int? category { get; set; }
        public string file { get; set; }
        public string name { get; set; }
        public int? watermark { get; set; }
        public string custom_image { get; set; }
        public string custom_path { get; set; }
        public int? gallery { get; set; }
        public string gallery_token { get; set; }
        public int? gallery_position { get; set; }
        public float? size_normal { get; set; }
        public float? size_thumb { get; set; }
        public int? size_gallery { get; set; }
        public int? size_gallery_n { get; set; }
        public string image_md5 { get; set; }
        public string date { get; set; }
        public int? ftp_file { get; set; }
    }
}
