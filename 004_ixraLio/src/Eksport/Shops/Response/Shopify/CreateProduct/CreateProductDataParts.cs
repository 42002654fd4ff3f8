namespace ixraLio.Eksport.Shops.Response.Shopify.CreateProduct
{
    public class Product
    {
    }
}
