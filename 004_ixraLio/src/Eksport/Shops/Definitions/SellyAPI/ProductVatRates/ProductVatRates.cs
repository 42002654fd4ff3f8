/*
 * VAT rate list reply: a status code, metadata with allowed methods and a list of rates, each with
 * an id, a name and a position.
 */
using System.Collections.Generic;

namespace ixraLio.Eksport.Shops.Definitions.SellyAPI.ProductVatRates
{
    public class VatRates
    {
        public int statuscode { get; set; }
        public __Metadata __metadata { get; set; }
        public List<VatRate> data { get; set; }
    }

    public class __Metadata
    {
        public string[] methods { get; set; }
    }

    public class VatRate
    {
        public int id { get; set; }
        /// <summary>
        /// Nullable decimal, so a rate sent as null stays null rather than becoming 0.
        /// </summary>
        public decimal? rate { get; set; }
        public string name { get; set; }
        public int position { get; set; }
    }
}
