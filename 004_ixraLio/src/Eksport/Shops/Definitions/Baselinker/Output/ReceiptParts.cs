/*
 * Answers for a receipt and for a list of document series. A receipt holds its line items, typed
 * with the shared Interface.Documents.Product class, plus its numbers, payment method and status.
 * The series answer carries its own error_code and error_message instead of inheriting them.
 */
using System.Collections.Generic;

namespace ixraLio.Eksport.Shops.Definitions.Baselinker.Output
{
    public class GetReceipt
    {
        public ixraLio.Eksport.Interface.Documents.Product[] items { get; set; }
        public int date_add { get; set; }
        public int order_id { get; set; }
        public int receipt_id { get; set; }
        public string nip { get; set; }
        public string payment_method { get; set; }
        public string receipt_full_nr { get; set; }
        public string status { get; set; }
    }

    public class GetSeries
    {
        public List<Series> series { get; set; }
        public string error_code { get; set; }
        public string error_message { get; set; }

        public class Series
        {
            public int id { get; set; }
            public string name { get; set; }
            public string type { get; set; }
        }
    }
}
