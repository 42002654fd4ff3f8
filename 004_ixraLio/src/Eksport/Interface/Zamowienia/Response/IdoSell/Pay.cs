namespace ixraLio.Eksport.Interface.Zamowienia.Response.IdoSell.Pay
{
    /// <summary>
    /// Answer of payments/payments for one payment of an order.
    /// </summary>
    public class Payments
    {
        public Result result { get; set; }
    }

    public class Result
    {
        public string externalPaymentId { get; set; }
    }
}
