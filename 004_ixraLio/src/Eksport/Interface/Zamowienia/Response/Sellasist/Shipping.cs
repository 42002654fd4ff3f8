/*
 * Pairs a numeric id with a title string; an absent id reads as 0.
 */
namespace ixraLio.Eksport.Interface.Zamowienia.Response.Sellasist
{
    public class Shipping
    {

        public int id { get; set; }

        public string title { get; set; }
    }
}
