namespace ixraLio.Eksport.Shops.Definitions.MindGroupREST.Orders
{
    /// <summary>
    /// Paging data of a list answer; pageCount drives the paging in DoCollectionRequest.
    /// </summary>
    public class _Meta
    {
        public int totalCount { get; set; }
        public int pageCount { get; set; }
        public int currentPage { get; set; }
        public int perPage { get; set; }
    }

    /// <summary>
    /// One line of an order, pointing at the product by product_id.
    /// </summary>
    public class Orderproduct
    {
        public int product_id { get; set; }
        public decimal quantity { get; set; }
        public decimal net_price { get; set; }
        public decimal gross_price { get; set; }
    }

    /// <summary>
    /// A product named in an order.
    /// </summary>
    public class Product
    {
        public int id { get; set; }
        public string name { get; set; }
        public string code { get; set; }
        public decimal tax_rate { get; set; }
    }
}

namespace ixraLio.Eksport.Shops.Definitions.MindGroupREST.ProductCategory
{
    /// <summary>
    /// Paging data of a list answer; pageCount drives the paging in DoCollectionRequest.
    /// </summary>
    public class _Meta
    {
        public int totalCount { get; set; }
        public int pageCount { get; set; }
        public int currentPage { get; set; }
        public int perPage { get; set; }
    }

    /// <summary>
    /// One category; parent_id is empty for a top-level one.
    /// </summary>
    public class Item
    {
        public int id { get; set; }
        public string name { get; set; }
        public int? parent_id { get; set; }
    }
}

namespace ixraLio.Eksport.Shops.Definitions.MindGroupREST.Products
{
    /// <summary>
    /// Paging data of a list answer; pageCount drives the paging in DoCollectionRequest.
    /// </summary>
    public class _Meta
    {
        public int totalCount { get; set; }
        public int pageCount { get; set; }
        public int currentPage { get; set; }
        public int perPage { get; set; }
    }
}

namespace ixraLio.Eksport.Shops.Definitions.MindGroupREST.Set
{
    /// <summary>
    /// Paging data of a list answer; pageCount drives the paging in DoCollectionRequest.
    /// </summary>
    public class _Meta
    {
        public int totalCount { get; set; }
        public int pageCount { get; set; }
        public int currentPage { get; set; }
        public int perPage { get; set; }
    }

    /// <summary>
    /// One set (producer) of the shop.
    /// </summary>
    public class Item
    {
        public int id { get; set; }
        public string name { get; set; }
    }
}

namespace ixraLio.Eksport.Shops.Definitions.MindGroupREST.Statuses
{
    /// <summary>
    /// Paging data of a list answer; pageCount drives the paging in DoCollectionRequest.
    /// </summary>
    public class _Meta
    {
        public int totalCount { get; set; }
        public int pageCount { get; set; }
        public int currentPage { get; set; }
        public int perPage { get; set; }
    }

    /// <summary>
    /// One order status of the shop.
    /// </summary>
    public class Item
    {
        public int id { get; set; }
        public string name { get; set; }
    }
}
