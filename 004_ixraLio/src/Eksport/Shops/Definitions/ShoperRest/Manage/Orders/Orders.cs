/*
 * Holds an order's status id and a billing address with first and last name, each a plain settable
 * property.
 */
namespace ixraLio.Eksport.Shops.Definitions.ShoperRest.Manage.Orders
{
    public class Order
    {
        public int status_id { get; set; }
        public ixraLio.Eksport.Shops.Definitions.ShoperRest.Manage.Orders.Billing_Address billing_address { get; set; }
    }

    public class Billing_Address
    {
        public string firstname { get; set; }
        public string lastname { get; set; }
    }
}
