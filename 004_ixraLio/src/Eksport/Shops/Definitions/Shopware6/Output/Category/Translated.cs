/*
 * Language-dependent category fields, a subset of Datum's own members with the same names and
 * types. Values here are held separately from those on Datum and are never copied between them by
 * this code.
 */
namespace ixraLio.Eksport.Shops.Definitions.Shopware6.Output.Category
{
    public class Translated
    {
        public string[] breadcrumb { get; set; }
        public string name { get; set; }
        public object slotConfig { get; set; }
        public string linkType { get; set; }
        public string internalLink { get; set; }
        public string externalLink { get; set; }
        public object linkNewTab { get; set; }
        public string description { get; set; }
        public string metaTitle { get; set; }
        public string metaDescription { get; set; }
        public string keywords { get; set; }
    }
}
