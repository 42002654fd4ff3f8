/*
 * Shape of JSON stock data: Property1 lists variants by id and sku, each with a stocks array of
 * quantity, handling-day range and warehouse entries.
 */
namespace ixraLio.objekty.online.BigBuy.ProductStocksJSON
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
