/*
 * Carries an advance as a price and a percent, both kept as strings.
 */
namespace ixraLio.Eksport.Interface.Produkt.Response.IdoSell.Search
{
    public class Productadvance
    {
        public string productAdvancePrice { get; set; }
        public string productAdvancePercent { get; set; }
    }
}
