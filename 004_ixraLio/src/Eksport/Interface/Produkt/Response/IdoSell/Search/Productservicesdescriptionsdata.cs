/*
 * Plain data holder of five string properties: shop and service ids plus a product name and two
 * descriptions.
 */
namespace ixraLio.Eksport.Interface.Produkt.Response.IdoSell.Search
{
    public class Productservicesdescriptionsdata
    {
        public string shopId { get; set; }
        public string serviceId { get; set; }
        public string productName { get; set; }
        public string productDescription { get; set; }
        public string productLongDescription { get; set; }
    }
}
