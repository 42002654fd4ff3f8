namespace ixraLio.Eksport.Shops.Definitions.ERPBOX.SimpleOrders
{
    public class Order
    {
    }

    public class Orders
    {
    }
}
