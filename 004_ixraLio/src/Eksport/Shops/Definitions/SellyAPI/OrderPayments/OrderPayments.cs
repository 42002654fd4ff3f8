/*
 * Shapes the payment-methods reply: a status code, metadata with method names, and a list of
 * OrderPayment entries whose cost is a string rather than a number.
 */
using System.Collections.Generic;

namespace ixraLio.Eksport.Shops.Definitions.SellyAPI.OrderPayments
{
    public class PaymentOrder
    {
        public int statuscode { get; set; }
        public __Metadata __metadata { get; set; }
        public List<OrderPayment> data { get; set; }
    }

    public class __Metadata
    {
        public string[] methods { get; set; }
    }

    public class OrderPayment
    {
        public int payment_id { get; set; }
        public string name { get; set; }
        public string name_long { get; set; }
        public string description { get; set; }
        public string cost { get; set; }
    }
}
