/*
 * Invoice pairs the three auth_ fields with invoice data: identifiers, a number, a nip, dates, an
 * amount and a file string.
 */
using System.Reflection;

namespace ixraLio.Eksport.Interface.Produkt.ASPShops.Invoices
{
    [Obfuscation]
    public class Invoice
    {
        public string auth_user { get; set; }

        public string auth_pwd { get; set; }

        public string auth_token { get; set; }

        public int invoice { get; set; }

        public int order_id { get; set; }

        public string invoice_number { get; set; }

        public string nip { get; set; }

        /// <summary>
        /// Both dates are plain strings, so their format is whatever the caller puts in; no parsing
        /// happens here.
        /// </summary>
        public string invoice_date { get; set; }

        public string invoice_paid_date { get; set; }

        public decimal invoice_amount { get; set; }

        public string file { get; set; }

    }
}
