/*
 * Maps one shop and language pair to a URL string.
 */
namespace ixraLio.Eksport.Interface.Produkt.Response.IdoSell.Search
{
    public class Productindividualurlsdata
    {
        public string shopId { get; set; }
        public string langId { get; set; }
        public string url { get; set; }
    }
}
