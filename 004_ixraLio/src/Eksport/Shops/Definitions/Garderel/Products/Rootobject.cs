/*
 * Products reply whose data is an array of Datum arrays. Each Datum is a product with ids,
 * indexes, supplier details, prices, stock and asset links.
 */
namespace ixraLio.Eksport.Shops.Definitions.Garderel.Products
{
    [System.Reflection.Obfuscation]
    public class Rootobject
    {
        public object[] meta { get; set; }
        public Datum[][] data { get; set; }
    }

    [System.Reflection.Obfuscation]
    public class Datum
    {
        public int id { get; set; }
        public string externalId { get; set; }
        public string name { get; set; }
        public string garderelIndex { get; set; }
        public string externalIndex { get; set; }
        public string supplierName { get; set; }
        public string supplierLogo { get; set; }
        /// <summary>
        /// Prices stay strings while inStock is a decimal, so callers must parse the prices
        /// themselves.
        /// </summary>
        public string priceNet { get; set; }
        public string priceGross { get; set; }
        public decimal inStock { get; set; }
        public Assets assets { get; set; }
    }

    [System.Reflection.Obfuscation]
    public class Assets
    {
        public string photo { get; set; }
        public string uri { get; set; }
    }
}
