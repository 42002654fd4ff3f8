/*
 * Holds one property record whose PropertyValue is a bool, along with its id, loaded flag and
 * changed flag.
 */
namespace ixraLio.Eksport.Shops.Definitions.Linnworks.Response.Sources
{
    public class Hidesheaderattributes
    {
        public bool Loaded { get; set; }

        public int pkPropertyId { get; set; }

        public bool IsChanged { get; set; }

        public bool PropertyValue { get; set; }

        public string PropertyType { get; set; }
    }
}
