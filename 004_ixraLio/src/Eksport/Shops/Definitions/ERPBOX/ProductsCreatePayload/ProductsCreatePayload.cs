namespace ixraLio.Eksport.Shops.Definitions.ERPBOX.ProductsCreatePayload
{
    public class Root
    {
    }

    public class Warehouse
    {
    }
}
