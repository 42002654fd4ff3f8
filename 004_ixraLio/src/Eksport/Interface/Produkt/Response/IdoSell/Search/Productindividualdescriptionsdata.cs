/*
 * Holds a name and descriptions for one shop and language pair; finding the right one means
 * matching both shopId and langId.
 */
namespace ixraLio.Eksport.Interface.Produkt.Response.IdoSell.Search
{
    public class Productindividualdescriptionsdata
    {
        public string shopId { get; set; }
        public string langId { get; set; }
        public string productName { get; set; }
        public string productDescription { get; set; }
        public string productLongDescription { get; set; }
    }
}
