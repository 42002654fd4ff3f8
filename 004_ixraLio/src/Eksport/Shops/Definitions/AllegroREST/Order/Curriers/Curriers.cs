/*
 * Body holds an array of carriers, each with an id and a name.
 */
namespace ixraLio.Eksport.Shops.Definitions.AllegroREST.Order.Curriers
{
    public class Body
    {
        public Carrier[] carriers { get; set; }
    }

    public class Carrier
    {
        public string id { get; set; }
        public string name { get; set; }
    }
}
