using System.Collections.Generic;

namespace ixraLio.Eksport.Shops.Definitions.Ceneo.OutPut.Parcel
{
    /// <summary>
    /// Answer of BasketService.svc/ParcelCarriers: the carriers under d.
    /// </summary>
    public class ParcelCarriers
    {
        public List<Carrier> d { get; set; }
    }

    public class Carrier
    {
        public int Id { get; set; }
        public string Name { get; set; }
    }
}
