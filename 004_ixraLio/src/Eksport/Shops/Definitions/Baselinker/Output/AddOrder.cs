/*
 * Reply to adding an order. order_id is nullable, so it stays null when the reply has none.
 */
namespace ixraLio.Eksport.Shops.Definitions.Baselinker.Output
{
    [System.Reflection.Obfuscation]
    public class AddOrder : Status
    {
        public int? order_id { get; set; }
    }
}
