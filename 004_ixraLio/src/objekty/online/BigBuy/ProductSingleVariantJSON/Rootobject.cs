namespace ixraLio.objekty.online.BigBuy.ProductSingleVariantJSON
{
    /// <summary>
    /// Prices and measurements are int here, so Json.NET cannot read JSON values with a fractional
    /// part into them and deserialization throws.
    /// </summary>
    public class Rootobject
    {
        public int id { get; set; }
        public string sku { get; set; }
        public string ean13 { get; set; }
        public int extraWeight { get; set; }
        public int product { get; set; }
        public int wholesalePrice { get; set; }
        public int retailPrice { get; set; }
        public int inShopsPrice { get; set; }
        public int width { get; set; }
        public int height { get; set; }
        public int depth { get; set; }
        /// <summary>
        /// A null or empty array means the variant has no quantity price breaks.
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
        public int price { get; set; }
    }

}
