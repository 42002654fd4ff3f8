/*
 * Models used to read receipt data: GetSeries describes a numbering series, and the classes nested
 * in Receipts describe a receipt list entry and a full receipt with its seller, buyer and lines.
 * The nested types are reached as Receipts.GetReceipts, Receipts.ReceiptId and so on.
 */
using bralaVik.web;
using System;

namespace ixraLio.Eksport.Interface.Zamowienia.Response.Sellasist
{
    public class GetSeries
    {
        public int id { get; set; }
        public string name { get; set; }
        public string document_type { get; set; }
        public string number_type { get; set; }
        public string prefix { get; set; }
        /// <summary>
        /// The JSON key is default, a C# keyword, so the attribute maps it onto _default.
        /// </summary>
        [Newtonsoft.Json.JsonProperty("default")]
        public bool? _default { get; set; }
        public bool? status { get; set; }
    }
    public class Receipts
    {

        public class GetReceipts
        {
            public int id { get; set; }
            public string number { get; set; }
            /// <summary>
            /// Non-nullable, so a missing date is left at DateTime.MinValue rather than null;
            /// printed and print_suspended likewise stay 0.
            /// </summary>
            public DateTime date { get; set; }
            public Int32 printed { get; set; }
            public Int32 print_suspended { get; set; }
        }

        public class ReceiptId
        {
            /// <summary>
            /// Typed dok, the only member here that is neither a plain value nor one of the receipt
            /// classes, so a receipt can carry that object alongside its fields.
            /// </summary>
            public dok EmoOrder { get; set; }
            public int id { get; set; }
            public string number { get; set; }
            public DateTime issue_date { get; set; }
            public DateTime sale_date { get; set; }
            public Seller seller { get; set; }
            public Buyer buyer { get; set; }
            public string bdo_number { get; set; }
            public string payment_method { get; set; }
            public int? order_id { get; set; }
            public string package_number { get; set; }
            /// <summary>
            /// Paid and total are nullable, so an absent amount stays null and can be told apart
            /// from zero.
            /// </summary>
            public decimal? paid { get; set; }
            public decimal? total { get; set; }
            public string currency { get; set; }
            public Int32 printed { get; set; }
            public Int32 print_suspended { get; set; }
            public Line[] lines { get; set; }
        }

        public class Seller
        {
            public string name { get; set; }
            public string address { get; set; }
            public string city { get; set; }
            public string postcode { get; set; }
            public string country { get; set; }
            public string bank_name { get; set; }
            public string bank_number { get; set; }
            public string nip { get; set; }
            public string iban { get; set; }
            public string bic { get; set; }
        }

        /// <summary>
        /// Every field starts as an empty string, so a buyer with absent keys yields empty text
        /// rather than null; an explicit null value in the input can still replace it.
        /// </summary>
        public class Buyer
        {
            public string name { get; set; } = String.Empty;

            public string name2 { get; set; } = String.Empty;

            public string address { get; set; } = String.Empty;

            public string city { get; set; } = String.Empty;

            public string postcode { get; set; } = String.Empty;

            public string country { get; set; } = String.Empty;

            public string email { get; set; } = String.Empty;
            public string phone { get; set; } = String.Empty;
            public string nip { get; set; } = String.Empty;
        }

        public class Line
        {
            public int id { get; set; }
            public string name { get; set; }
            public string ean { get; set; }
            public string symbol { get; set; }
            /// <summary>
            /// Numeric line values are nullable, so a missing value stays null rather than 0; only
            /// id always holds a number.
            /// </summary>
            public decimal? quantity { get; set; }
            public decimal? price_net { get; set; }
            public decimal? price_gross { get; set; }
            public decimal? vat { get; set; }
            public decimal? discount { get; set; }
            public int? product_id { get; set; }
            public int? cart_id { get; set; }
        }
    }

}
