namespace ixraLio.Eksport.Shops.Response.Shopify.Retrieve
{
    public class Product
    {
    }
}
