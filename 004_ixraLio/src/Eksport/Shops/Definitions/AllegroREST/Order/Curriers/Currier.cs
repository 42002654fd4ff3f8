/*
 * Holds an id and a name as plain settable strings, with no logic or validation.
 */
namespace ixraLio.Eksport.Shops.Definitions.AllegroREST.Order.Curriers
{
    public class Currier
    {
        public string id { get; set; }
        public string name { get; set; }

    }
}
