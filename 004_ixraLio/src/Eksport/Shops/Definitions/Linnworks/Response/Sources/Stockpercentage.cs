/*
 * Holds one property record whose PropertyValue is a float, plus its id and loaded and changed
 * flags.
 */
namespace ixraLio.Eksport.Shops.Definitions.Linnworks.Response.Sources
{
    public class Stockpercentage
    {
        public bool Loaded { get; set; }

        public int pkPropertyId { get; set; }

        public bool IsChanged { get; set; }

        public float PropertyValue { get; set; }

        public string PropertyType { get; set; }
    }
}
