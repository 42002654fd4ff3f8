/*
 * Shapes the JSON body for adding one product picture: file name, content, and name and
 * description texts, each under a pol key.
 */
namespace ixraLio.Eksport.Interface.Obrazki.HTTP.Request.AtomStoreREST.ProductImages
{
    public class ProductImages
    {
        public string filename { get; set; }
        public Name name { get; set; }
        public Description description { get; set; }
        public string content { get; set; }
    }

    public class Name
    {
        public string pol { get; set; }
    }

    public class Description
    {
        public string pol { get; set; }
    }

}
