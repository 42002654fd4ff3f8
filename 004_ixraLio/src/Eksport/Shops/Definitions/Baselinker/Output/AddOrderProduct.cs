/*
 * Reply to adding an order product. It declares its own status and error fields instead of
 * deriving from Status, so it is not a Status.
 */
namespace ixraLio.Eksport.Shops.Definitions.Baselinker.Output
{
    [System.Reflection.Obfuscation]
    public class AddOrderProduct
    {
        public string status { get; set; }
        public string error_message { get; set; }
        public string error_code { get; set; }

        public int order_product_id { get; set; }
    }
}
