/*
 * Response lists currencies as Datum entries, each with id, name, code and price_name; the
 * currency_id in DALVOBEXFast prices must be one of these ids.
 */
namespace ixraLio.Eksport.Interface.Produkt.DALVOBEXCurrency
{
    public class Response
    {
        public Datum[] data { get; set; }
    }

    public class Datum
    {
        public int id { get; set; }
        public string name { get; set; }
        public string code { get; set; }
        public string price_name { get; set; }
    }

}
