/*
 * Shape of a JSON stock reply for one variant, where stocks is a single object with quantity,
 * handling days and warehouse.
 */
namespace ixraLio.objekty.online.BigBuy.ProductSingleVariantStockJSON
{
    public class Rootobject
    {
        public int id { get; set; }
        public string sku { get; set; }
        public Stock stocks { get; set; }
    }

    public class Stock
    {
        public int quantity { get; set; }
        public int minHandlingDays { get; set; }
        public int maxHandlingDays { get; set; }
        public int warehouse { get; set; }
    }
}
