/*
 * Shape of the photo list response: data.availablePhotos carries a single file URL string rather
 * than a list of images.
 */
namespace ixraLio.objekty.online.Tim.Response.ImageList
{
    [System.Reflection.Obfuscation]
    public class Rootobject
    {
        public Data data { get; set; }
    }

    public class Data
    {
        public Availablephotos availablePhotos { get; set; }
    }
    [System.Reflection.Obfuscation]
    public class Availablephotos
    {
        public string file_url { get; set; }
    }
}
