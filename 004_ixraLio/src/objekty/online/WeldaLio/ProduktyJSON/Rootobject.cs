/*
 * Wraps an array of product records under a property named Property1.
 */
namespace ixraLio.objekty.online.WeldaLio.ProduktyJSON
{
    public class Rootobject
    {
        public Class1[] Property1 { get; set; }
    }
}
