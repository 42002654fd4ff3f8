namespace ixraLio.Eksport.Shops.Definitions.ERPBOX.ProductsUpdate
{
    public class Produkt
    {
    }
}
