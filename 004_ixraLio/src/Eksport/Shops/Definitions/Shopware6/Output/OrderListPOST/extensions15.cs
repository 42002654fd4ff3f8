/*
 * Extensions15 wraps only a Foreignkeys15, which holds a single string apiAlias.
 */
namespace ixraLio.Eksport.Shops.Definitions.Shopware6.Output.OrderListPOST
{
    public class Extensions15
    {
        public Foreignkeys15 foreignKeys { get; set; }
    }

    public class Foreignkeys15
    {
        public string apiAlias { get; set; }
    }

}
