/*
 * Holds one property record with an int PropertyValue, plus its integer id and loaded and changed
 * flags.
 */
namespace ixraLio.Eksport.Shops.Definitions.Linnworks.Response.Sources
{
    public class Invsyncerrorcount
    {
        public bool Loaded { get; set; }

        public int pkPropertyId { get; set; }

        public bool IsChanged { get; set; }

        public int PropertyValue { get; set; }

        public string PropertyType { get; set; }
    }
}
