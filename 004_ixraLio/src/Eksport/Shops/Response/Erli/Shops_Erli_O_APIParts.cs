namespace ixraLio.Eksport.Shops.Response.Erli
{
    public class Order
    {
    }

    public class Item
    {
    }

    public class Address
    {
    }

    public class Deliveryaddress
    {
    }

    public class InvoiceAddress
    {
    }
}
