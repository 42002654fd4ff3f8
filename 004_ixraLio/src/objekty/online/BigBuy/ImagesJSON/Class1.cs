/*
 * Plain property classes mirroring an image listing: Rootobject wraps an array of Class1 entries,
 * and each entry pairs an id with Image records that carry a name, a url and boolean flags.
 */
namespace ixraLio.objekty.online.BigBuy.ImagesJSON
{
    public class Rootobject
    {
        public Class1[] Property1 { get; set; }
    }

    public class Class1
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
