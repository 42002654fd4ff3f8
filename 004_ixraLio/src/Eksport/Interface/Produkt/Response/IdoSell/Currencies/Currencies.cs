/*
 * Currency list as read from JSON: one shared rounding value plus each currency's rate, scale and
 * display data.
 */
namespace ixraLio.Eksport.Interface.Produkt.Response.IdoSell.Currencies
{
    public class Currencies
    {
        public int currency_round { get; set; }
        public Currency[] currencies { get; set; }
    }

    public class Currency
    {
        public decimal rate { get; set; }
        public string id { get; set; }
        public int scale { get; set; }
        public string symbol { get; set; }
        public string country_code { get; set; }
        /// <summary>
        /// Held as a string, so test its text rather than treat it as a bool.
        /// </summary>
        public string active { get; set; }
    }
}
