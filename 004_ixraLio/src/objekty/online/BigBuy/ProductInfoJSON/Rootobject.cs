/*
 * Carries an array of this namespace's Class1 records in Property1.
 */
namespace ixraLio.objekty.online.BigBuy.ProductInfoJSON
{
    public class Rootobject
    {
        public Class1[] Property1 { get; set; }
    }
}
