/*
 * Describes one order line: SKU, product id, name, unit, quantity, price and a separate string ID.
 * Qty is decimal, so fractional amounts fit.
 */
namespace ixraLio.DropShipping
{
    public class Line
    {
        public string SKU { get; set; }
        public decimal Qty { get; set; }
        public string Name { get; set; }
        public decimal Price { get; set; }
        public long ProduktId { get; set; }
        public string Unit { get; set; }


        public string ID { get; set; }


        public Line()
        {

        }
    }
}
