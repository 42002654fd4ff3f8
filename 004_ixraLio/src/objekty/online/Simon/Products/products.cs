/*
 * Data classes: a named document holding a list of files, each given by a url and an md5 string.
 */
namespace ixraLio.objekty.online.Simon.Products
{
    public class Document1
    {
        public string name { get; set; }

        public File[] files { get; set; }
    }

    public class File
    {
        public string url { get; set; }
        public string md5 { get; set; }
    }

}
