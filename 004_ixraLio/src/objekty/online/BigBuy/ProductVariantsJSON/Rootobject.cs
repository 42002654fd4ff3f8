/*
 * Shape of a JSON variant list that mixes number types: wholesalePrice is decimal, while
 * retailPrice, inShopsPrice, the sizes, extraWeight and tier prices are float.
 */
namespace ixraLio.objekty.online.BigBuy.ProductVariantsJSON
{
    public class Rootobject
    {
        public Class1[] Property1 { get; set; }
    }

    public class Class1
    {
        public int id { get; set; }
        public string sku { get; set; }
        public string ean13 { get; set; }
        public float extraWeight { get; set; }
        public int product { get; set; }
        public decimal wholesalePrice { get; set; }
        /// <summary>
        /// float keeps about seven significant digits in binary, so 19.99 is stored as 19.98999977
        /// and sums of such values can drift by cents.
        /// </summary>
        public float retailPrice { get; set; }
        public float inShopsPrice { get; set; }
        public float width { get; set; }
        public float height { get; set; }
        public float depth { get; set; }
        public Pricelargequantity[] priceLargeQuantities { get; set; }
        public string logisticClass { get; set; }
    }

    public class Pricelargequantity
    {
        public int id { get; set; }
        public int quantity { get; set; }
        public float price { get; set; }
    }

}
