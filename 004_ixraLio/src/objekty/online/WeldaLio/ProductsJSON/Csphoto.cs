/*
 * Holds three photo URL strings for one product record.
 */
namespace ixraLio.objekty.online.WeldaLio.ProductsJSON
{
    public class Csphoto
    {
        public string url { get; set; }
        public string urlMed { get; set; }
        public string urlSmall { get; set; }
    }
}
