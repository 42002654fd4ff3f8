/*
 * IdoSell list of payment forms: a result object holding an id and a name per form.
 */
namespace ixraLio.Eksport.Interface.Status.Response.IdoSell.Payments
{
    public class Payments
    {
        public Result result { get; set; }
    }

    public class Result
    {
        public Payment_Forms[] payment_forms { get; set; }
    }

    public class Payment_Forms
    {
        public int id { get; set; }
        public string name { get; set; }
    }
}
