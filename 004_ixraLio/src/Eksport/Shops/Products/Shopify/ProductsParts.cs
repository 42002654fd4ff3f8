namespace ixraLio.Eksport.Shops.Products.Shopify
{
    public class Product
    {
    }
}
