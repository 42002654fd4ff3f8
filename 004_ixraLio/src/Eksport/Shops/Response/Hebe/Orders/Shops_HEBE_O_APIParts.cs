namespace ixraLio.Eksport.Shops.Response.Hebe.Orders
{
    public class Billing_Address
    {
    }

    public class Shipping_Address
    {
    }

    public class User
    {
    }
}
