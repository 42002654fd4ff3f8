/*
 * Holds a label's content as Base64 text, which callers must decode.
 */
namespace ixraLio.Eksport.Shops.Definitions.AllegroREST.ShipmentManagment
{
    public class Label
    {
        public string base64Content { get; set; }
    }
}
