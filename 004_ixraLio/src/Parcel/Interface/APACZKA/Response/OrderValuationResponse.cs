using System.Collections.Generic;

namespace ixraLio.Parcel.Interface.APACZKA.Response
{
    /// <summary>
    /// Odpowiedź order_valuation/: cena każdej usługi, kluczem jest service_id. Kwoty w groszach.
    /// </summary>
    public class OrderValuationResponse
    {
        public Dictionary<string, PriceTableItem> price_table { get; set; }
    }

    public class PriceTableItem
    {
        public string price { get; set; }
        public string price_gross { get; set; }
    }
}
