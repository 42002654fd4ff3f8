/*
 * Reads an article's id, as a long, from a reply's data.
 */
namespace ixraLio.Eksport.Shops.Definitions.ShopWareREST.Manage.Articles.Response
{
    public class Data
    {
        public long id { get; set; }
    }
}
