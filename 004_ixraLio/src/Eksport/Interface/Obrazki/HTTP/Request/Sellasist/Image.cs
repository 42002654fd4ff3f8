/*
 * Request body for adding one picture to a product; the nullable product_id and order can be left
 * without a value.
 */
namespace ixraLio.Eksport.Interface.Obrazki.HTTP.Request.Sellasist
{
    public class Image
    {
        public int? product_id { get; set; }
        public string image_content { get; set; }
        public string title { get; set; }
        public string alt { get; set; }
        public int? order { get; set; }
    }
}
