/*
 * Holds untyped Mapping and ChannelServices object arrays, along with an IsChanged flag.
 */
namespace ixraLio.Eksport.Shops.Definitions.Linnworks.Response.Sources
{
    public class Postalservicemapping
    {
        public object[] Mapping { get; set; }

        public object[] ChannelServices { get; set; }

        public bool IsChanged { get; set; }
    }
}
