/*
 * Holds the JSON reply of an EAN lookup; every field is text, so SearchByEan parses productId into
 * an int itself.
 */
namespace ixraLio.objekty.online.Profisell.EanJson
{
    public partial class Rootobject
    {
        public string categoryId { get; set; }
        public string categoryName { get; set; }
        public string ean { get; set; }
        public string eanDesc { get; set; }
        public string eanTypeId { get; set; }
        public string eanTypeName { get; set; }
        public string eanVersion { get; set; }
        public string productId { get; set; }
        public string productName { get; set; }
    }
}
