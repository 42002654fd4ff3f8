/*
 * Holds one property record with a non-nullable DateTime PropertyValue, along with its id and
 * loaded and changed flags.
 */
using System;

namespace ixraLio.Eksport.Shops.Definitions.Linnworks.Response.Sources
{
    public class Listingscanstartupdatedate
    {
        public bool Loaded { get; set; }

        public int pkPropertyId { get; set; }

        public bool IsChanged { get; set; }

        public DateTime PropertyValue { get; set; }

        public string PropertyType { get; set; }
    }
}
