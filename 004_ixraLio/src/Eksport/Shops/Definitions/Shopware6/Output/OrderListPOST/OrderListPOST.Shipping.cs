/*
 * Shipping parts of an order in the Shopware 6 order list: the shipping method's technical name
 * and the delivery address with its country and custom fields.
 */
namespace ixraLio.Eksport.Shops.Definitions.Shopware6.Output.OrderListPOST
{
    public class Shippingmethod
    {
        public string technicalName { get; set; }
    }

    public class Shippingorderaddress
    {
        public CustomFieldsAddress customFields { get; set; }
        public Country country { get; set; }
        public string city { get; set; }
        public string company { get; set; }
        public string firstName { get; set; }
        public string lastName { get; set; }
        public string phoneNumber { get; set; }
        public string street { get; set; }
        public string vatId { get; set; }
        public string zipcode { get; set; }
    }

}
