/*
 * Shape holding a product's EAN and SKU, both as strings.
 */
namespace ixraLio.Eksport.Shops.Definitions.ERPBOX.ProductListPayload
{
    public class Rootobject
    {
        public string ean { get; set; }
        public string sku { get; set; }
    }
}
