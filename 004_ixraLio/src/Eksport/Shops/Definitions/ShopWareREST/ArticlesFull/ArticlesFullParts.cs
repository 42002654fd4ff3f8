namespace ixraLio.Eksport.Shops.Definitions.ShopWareREST.ArticlesFull
{
    public class Data
    {
    }
}
