/*
 * Reply listing payment history entries. Each entry has the paid-before, paid-after and total
 * amounts as decimals, plus the currency, external id, comment and date.
 */
namespace ixraLio.Eksport.Shops.Definitions.Baselinker.Output
{
    [System.Reflection.Obfuscation]
    public class GetOrderPaymentsHistory : Status
    {
        public Payments[] payments { get; set; }

        [System.Reflection.Obfuscation]
        public class Payments
        {
            public decimal paid_before { get; set; }
            public decimal paid_after { get; set; }
            public decimal total_price { get; set; }
            public string currency { get; set; }
            public string external_payment_id { get; set; }
            /// <summary>
            /// The date is a plain int, not a DateTime, so any conversion is left to callers.
            /// </summary>
            public int date { get; set; }
            public string comment { get; set; }
        }
    }
}
