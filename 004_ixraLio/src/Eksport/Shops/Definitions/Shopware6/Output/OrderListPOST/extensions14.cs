/*
 * Extensions14 groups a Foreignkeys14 with a string apiAlias and an Internal_Mapping_Storage9
 * whose apiAlias is an untyped object.
 */
namespace ixraLio.Eksport.Shops.Definitions.Shopware6.Output.OrderListPOST
{
    public class Extensions14
    {
        public Foreignkeys14 foreignKeys { get; set; }
        public Internal_Mapping_Storage9 internal_mapping_storage { get; set; }
    }

    public class Foreignkeys14
    {
        public string apiAlias { get; set; }
    }

    public class Internal_Mapping_Storage9
    {
        public object apiAlias { get; set; }
    }
}
