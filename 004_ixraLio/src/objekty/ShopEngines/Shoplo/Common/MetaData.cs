/*
 * Carries a title, description and keywords as three settable strings, with no logic.
 */
namespace ixraLio.objekty.ShopEngines.Shoplo.Common
{
    public class MetaData
    {
        public string meta_title { get; set; }
        public string meta_description { get; set; }
        public string meta_keywords { get; set; }
    }
}
