/*
 * The enabled flag and ending date are strings, and no parsing or validation happens here, so an
 * empty value passes through.
 */
namespace ixraLio.Eksport.Interface.Produkt.Response.IdoSell.Search
{
    public class Productspecial
    {
        public string promoteItemEnabled { get; set; }
        public string promoteItemNormalPrice { get; set; }
        public string promoteItemWholesaleNormalPrice { get; set; }
        public string promoteItemEndingDate { get; set; }
    }
}
