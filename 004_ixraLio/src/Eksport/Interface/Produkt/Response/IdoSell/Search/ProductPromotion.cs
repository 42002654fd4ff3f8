/*
 * Same four string fields as Productdiscount; the enabled flag is a string, so it needs parsing
 * before any boolean test.
 */
namespace ixraLio.Eksport.Interface.Produkt.Response.IdoSell.Search
{
    public class Productpromotion
    {
        public string promoteItemEnabled { get; set; }
        public string promoteItemNormalPrice { get; set; }
        public string promoteItemWholesaleNormalPrice { get; set; }
        public string promoteItemEndingDate { get; set; }
    }
}
