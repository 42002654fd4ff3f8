/*
 * Extensions16 wraps a Foreignkeys16 with a string apiAlias; Transaction.extensions uses it.
 */
namespace ixraLio.Eksport.Shops.Definitions.Shopware6.Output.OrderListPOST
{
    public class Extensions16
    {
        public Foreignkeys16 foreignKeys { get; set; }
    }

    public class Foreignkeys16
    {
        public string apiAlias { get; set; }
    }

}
