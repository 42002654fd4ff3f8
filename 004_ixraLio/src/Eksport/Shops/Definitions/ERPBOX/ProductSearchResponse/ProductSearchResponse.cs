namespace ixraLio.Eksport.Shops.Definitions.ERPBOX.ProductSearchResponse
{
    public class Product
    {
    }

    public class Rootobject
    {
    }
}
