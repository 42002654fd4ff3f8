namespace ixraLio.Eksport.Shops.Response.Ebay.Orders
{
    public class OrderSearchPagedCollection
    {
    }

    public class Order
    {
    }

    public class Address
    {
    }

    public class Amount
    {
    }
}
