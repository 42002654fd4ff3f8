/*
 * Product update shape; quantity is nullable so it can stay unset, and price and tax travel as
 * strings.
 */
namespace ixraLio.Eksport.Shops.Definitions.ERPBOX.ProductsUpdate
{
    public class Produkt
    {
        public int id { get; set; }
        public int status { get; set; }
        public int? quantity { get; set; }
        public string originalCode { get; set; }
        public string priceWithTax { get; set; }
        public string sku { get; set; }
        public string tax { get; set; }
    }
}
