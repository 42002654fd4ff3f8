/*
 * Defines an order document with a type, a branch, two comment fields and articles, each an
 * article id string with an integer quantity.
 */
namespace ixraLio.DropShipping.Dystrybutorzy.Orders.Hermon
{
    public class Order
    {
        public string DocumentTypeId { get; set; }
        public string BranchId { get; set; }

        public string Comments { get; set; }
        public string CustomerComment { get; set; }
        public Article[] Articles { get; set; }

    }
    public class Article
    {
        public string ArticleId { get; set; }
        public int Quantity { get; set; }
    }



}
