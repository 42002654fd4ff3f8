/*
 * Shape of a single JSON variant: identifiers, decimal prices and sizes, optional per-quantity
 * prices and several code fields.
 */
namespace ixraLio.objekty.online.BigBuy.ProductSingleVariantJSON
{
    /// <summary>
    /// Prices and measurements are decimal, so JSON values with a fractional part are read.
    /// </summary>
    public class Rootobject
    {
        public int id { get; set; }
        public string sku { get; set; }
        /// <summary>
        /// ean13, ean13Packaging and intrastat are strings, so leading zeros survive, and
        /// 0123456789012 keeps all 13 digits.
        /// </summary>
        public string ean13 { get; set; }
        public decimal extraWeight { get; set; }
        public int product { get; set; }
        public decimal wholesalePrice { get; set; }
        public decimal retailPrice { get; set; }
        public decimal inShopsPrice { get; set; }
        public decimal width { get; set; }
        public decimal height { get; set; }
        public decimal depth { get; set; }
        /// <summary>
        /// Each entry pairs an integer quantity with a decimal price.
        /// </summary>
        public Pricelargequantity[] priceLargeQuantities { get; set; }
        public string logisticClass { get; set; }
        public string ean13Packaging { get; set; }
        public string intrastat { get; set; }
    }

    public class Pricelargequantity
    {
        public int id { get; set; }
        public int quantity { get; set; }
        public decimal price { get; set; }
    }

}
