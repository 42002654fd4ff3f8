namespace ixraLio.Eksport.Shops.Definitions.ShopWareREST.OrdersFull
{
    public class Billing
    {
    }

    public class Orderstatus
    {
    }

    public class Paymentstatus
    {
    }
}
