/*
 * Shape of the product feed response: data.productsFeed gives the URL of the feed file as a
 * string.
 */
namespace ixraLio.objekty.online.Tim.Response.ProductsListNewMethod
{
    public class Rootobject
    {
        public Data data { get; set; }
    }

    public class Data
    {
        public Productsfeed productsFeed { get; set; }
    }

    public class Productsfeed
    {
        public string products_feed_file_url { get; set; }
    }

}
