/*
 * Pairs a channelCode with an integer price as a plain settable data object.
 */
namespace ixraLio.Eksport.Shops.Definitions.SyliusREST.Orders
{
    [System.Reflection.Obfuscation]
    public class PL_WEB
    {
        public string channelCode { get; set; }

        public int price { get; set; }
    }
}
