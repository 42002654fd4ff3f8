/*
 * Shape of JSON variant stock data: each Property1 entry has an id, a sku and a stocks array with
 * quantity, handling days and warehouse.
 */
namespace ixraLio.objekty.online.BigBuy.ProductVariantsStockJSON
{
    public class Rootobject
    {
        public Class1[] Property1 { get; set; }
    }

    public class Class1
    {
        public int id { get; set; }
        public string sku { get; set; }
        public Stock[] stocks { get; set; }
    }

    public class Stock
    {
        public int quantity { get; set; }
        public int minHandlingDays { get; set; }
        public int maxHandlingDays { get; set; }
        public int warehouse { get; set; }
    }

}
