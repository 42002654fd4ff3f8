/*
 * Holds one name/value pair; AddProduct sends a sequence of these as its features.
 */
namespace ixraLio.objekty.ShopEngines.BaseLinker.Common
{
    public class Feature
    {
        public string name { get; set; }

        public string value { get; set; }

        public Feature() { }
    }
}
