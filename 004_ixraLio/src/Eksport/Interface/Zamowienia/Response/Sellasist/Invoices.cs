/*
 * Defines two invoice shapes nested in Invoices. GetInvoice is a short record of id, number and
 * date text. GetInvoiceId is a full invoice with seller, buyer, typed dates, money totals and a
 * Line array, plus EmoOrder for carrying a related document alongside the invoice data. Amounts
 * are nullable decimals, so null stays distinct from zero.
 */
using System;

namespace ixraLio.Eksport.Interface.Zamowienia.Response.Sellasist
{
    public class Invoices
    {

        public class GetInvoice
        {

            public int id { get; set; }

            public string number { get; set; }

            /// <summary>
            /// date is a string here, while GetInvoiceId keeps its dates in DateTime fields, so the
            /// two shapes need different date handling.
            /// </summary>
            public string date { get; set; }
        }

        public class GetInvoiceId
        {

            /// <summary>
            /// Not read from the service response; it holds the related bralaVik.web.dok so the
            /// invoice travels with it through the import.
            /// </summary>
            public bralaVik.web.dok EmoOrder { get; set; }

            public int id { get; set; }

            public string number { get; set; }

            /// <summary>
            /// issue_date, sale_date and payment_date are non-nullable, so an unset one is
            /// DateTime.MinValue.
            /// </summary>
            public System.DateTime issue_date { get; set; }

            public System.DateTime sale_date { get; set; }

            public System.DateTime payment_date { get; set; }

            public Seller seller { get; set; }

            public Buyer buyer { get; set; }

            public string bdo_number { get; set; }

            public string payment_method { get; set; }

            public Nullable<int> order_id { get; set; }

            public string package_number { get; set; }

            public Nullable<decimal> paid { get; set; }

            public Nullable<decimal> total { get; set; }

            public string currency { get; set; }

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

        public class Buyer
        {

            public string name { get; set; }

            public string address { get; set; }

            public string city { get; set; }

            public string postcode { get; set; }

            public string country { get; set; }

            public string email { get; set; }

            public string phone { get; set; }

            public string nip { get; set; }
        }

        /// <summary>
        /// One invoice line. Quantity, both prices, vat and discount are decimal? and nothing here
        /// derives one from another, so price_gross is stored as given, not computed from price_net
        /// and vat.
        /// </summary>
        public class Line
        {

            public Nullable<int> id { get; set; }

            public string name { get; set; }

            public string ean { get; set; }

            public string symbol { get; set; }

            public Nullable<decimal> quantity { get; set; }

            public Nullable<decimal> price_net { get; set; }

            public Nullable<decimal> price_gross { get; set; }

            public Nullable<decimal> vat { get; set; }

            public Nullable<decimal> discount { get; set; }

            public Nullable<int> product_id { get; set; }

            public Nullable<int> cart_id { get; set; }


        }
    }
}
