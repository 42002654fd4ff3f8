/*
 * Wraps one order's Data together with the reply's success flag.
 */
namespace ixraLio.Eksport.Shops.Definitions.ShopWareREST.OrdersFull
{
    [System.Reflection.Obfuscation]
    public class Response
    {
        public Data data { get; set; }
        public bool success { get; set; }
    }
}
