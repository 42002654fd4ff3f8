/*
 * Reply listing manufacturers, each a manufacturer_id and name pair. The array stays null when the
 * reply omits the key.
 */
namespace ixraLio.Eksport.Shops.Definitions.Baselinker.Output
{
    [System.Reflection.Obfuscation]
    public class GetInventoryManufacturers : Status
    {
        public Manufacturer[] manufacturers { get; set; }

        [System.Reflection.Obfuscation]
        public class Manufacturer
        {
            public int manufacturer_id { get; set; } // ID producenta
            public string name { get; set; } // Nazwa producenta
        }
    }
}
