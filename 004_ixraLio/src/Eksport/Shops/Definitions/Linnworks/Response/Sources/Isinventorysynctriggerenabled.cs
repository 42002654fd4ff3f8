/*
 * Holds one property record whose PropertyValue is a bool, with an integer id and loaded and
 * changed flags.
 */
namespace ixraLio.Eksport.Shops.Definitions.Linnworks.Response.Sources
{
    public class Isinventorysynctriggerenabled
    {
        public bool Loaded { get; set; }

        public int pkPropertyId { get; set; }

        public bool IsChanged { get; set; }

        public bool PropertyValue { get; set; }

        public string PropertyType { get; set; }
    }
}
