/*
 * AtomStore REST reply listing payment methods, with a total. In each method, active, cod and tax
 * are integers, not flags, and both handling fees arrive as strings, so any arithmetic needs
 * parsing first.
 */
namespace ixraLio.Eksport.Interface.Status.Response.AtomStoreREST.GetPayments
{
    public class GetPayments
    {
        public string status { get; set; }
        public int total { get; set; }
        public Payment_Methods[] payment_methods { get; set; }
    }

    public class Payment_Methods
    {
        public int id { get; set; }
        public string external_id { get; set; }
        public string name { get; set; }
        public int active { get; set; }
        public int cod { get; set; }
        public string handling_fee_price { get; set; }
        public string handling_fee_percentage { get; set; }
        public int tax { get; set; }
    }
}
