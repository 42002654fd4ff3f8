using System.Collections.Generic;

namespace ixraLio.Eksport.Shops.Definitions.Ceneo.OutPut.Parcel
{
    /// <summary>
    /// Answer of BasketService.svc/ParcelCarriers: the carriers sit in d.
    /// </summary>
    public class ParcelCarriers
    {
        public List<ParcelCarrier> d { get; set; }
    }

    public class ParcelCarrier
    {
        public int Id { get; set; }
        public string Name { get; set; }
    }
}
