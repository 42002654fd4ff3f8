namespace ixraLio.Eksport.Shops.Definitions.ShopWareREST.Manage.Articles.Response
{
    public class Data
    {
        public string id { get; set; }
    }
}
