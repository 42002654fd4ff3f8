namespace ixraLio.Eksport.Shops.Definitions.ERPBOX.Orders
{
    public class Orders
    {
    }

    public class Orderitem
    {
    }

    public class Ordernote
    {
    }
}
