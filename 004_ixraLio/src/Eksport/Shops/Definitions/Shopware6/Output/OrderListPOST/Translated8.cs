/*
 * Holds a single translated name string and nothing else.
 */
namespace ixraLio.Eksport.Shops.Definitions.Shopware6.Output.OrderListPOST
{
    public class Translated8
    {
        public string name { get; set; }
    }

}
