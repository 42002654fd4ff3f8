/*
 * Reads only one custom field, a string order number, from order JSON.
 */
namespace ixraLio.Eksport.Shops.Definitions.Shopware6.Output.OrderNumber
{
    public class Order
    {
        public CustomFields customFields { get; set; }
    }

    public class CustomFields
    {
        public string subiekt_order_number { get; set; }
    }
}
