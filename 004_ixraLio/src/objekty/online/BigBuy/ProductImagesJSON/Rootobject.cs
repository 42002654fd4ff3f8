/*
 * Shape of a JSON product-images reply: a product id and its images, each with an id, name, url
 * and the flags isCover, logo and whiteBackground.
 */
namespace ixraLio.objekty.online.BigBuy.ProductImagesJSON
{
    public class Rootobject
    {
        public int id { get; set; }
        public Image[] images { get; set; }
    }

    public class Image
    {
        public int id { get; set; }
        public bool isCover { get; set; }
        public string name { get; set; }
        public string url { get; set; }
        public bool logo { get; set; }
        public bool whiteBackground { get; set; }
    }
}
