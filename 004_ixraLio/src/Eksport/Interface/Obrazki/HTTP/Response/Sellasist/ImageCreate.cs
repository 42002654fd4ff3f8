/*
 * Reply to a picture upload: a status, the new image id and a further id.
 */
namespace ixraLio.Eksport.Interface.Obrazki.HTTP.Response.Sellasist
{
    public class ImageCreate
    {
        public string status { get; set; }
        public int? image_id { get; set; }
        public string fotolister_id { get; set; }
    }
}
