/*
 * Pairs a numeric code with its error message text.
 */
namespace ixraLio.Eksport.Interface.Zamowienia.Response.Sellasist
{
    public class Error
    {
        public int code { get; set; }

        public string error { get; set; }
    }
}
