/*
 * Describes an order reply: reserved and ordered quantities per article as floats, an error
 * message for the whole order, and an untyped message per article.
 */
namespace ixraLio.DropShipping.Dystrybutorzy.Response.Hermon
{
    public class Order
    {
        public Orderedarticle[] orderedArticles { get; set; }

        public string errorMessage { get; set; }
    }

    public class Orderedarticle
    {
        public string articleId { get; set; }
        public float quantityReserved { get; set; }
        public float quantityOrdered { get; set; }

        public object errorMessage { get; set; }
    }
}
