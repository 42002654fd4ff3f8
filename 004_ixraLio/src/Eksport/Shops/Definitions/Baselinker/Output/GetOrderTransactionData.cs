/*
 * Reply with an order's fulfillment shipments and its ship and delivery date windows, each bound
 * given as an int.
 */
namespace ixraLio.Eksport.Shops.Definitions.Baselinker.Output
{
    [System.Reflection.Obfuscation]
    public class GetOrderTransactionData : Status
    {
        public Fulfillment_shipments[] fulfillment_shipments { get; set; }
        public int ship_date_from { get; set; }
        public int ship_date_to { get; set; }
        public int delivery_date_from { get; set; }
        public int delivery_date_to { get; set; }

        public class Fulfillment_shipments
        {
            public string product_sku { get; set; }
            public string product_name { get; set; }
            /// <summary>
            /// Quantity and fba are both strings, not numbers or flags.
            /// </summary>
            public string quantity { get; set; }
            public string fba { get; set; }
        }
    }
}
