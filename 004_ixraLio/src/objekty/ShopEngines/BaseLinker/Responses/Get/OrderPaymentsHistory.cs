using System.Collections.Generic;

namespace ixraLio.objekty.ShopEngines.BaseLinker.Responses.Get
{
    /// <summary>
    /// Answer of getOrderPaymentsHistory: the payments of the order. Its status is read as the
    /// text the API sends.
    /// </summary>
    public class OrderPaymentsHistory : BaseLinkerResponseBaseClass
    {
        public new string status { get; set; }

        public List<Payment> payments { get; set; }

        public class Payment
        {
            public string external_payment_id { get; set; }
        }
    }
}
