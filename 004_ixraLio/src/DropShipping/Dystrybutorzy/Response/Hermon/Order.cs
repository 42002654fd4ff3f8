/*
 * Shapes a list of order documents, each with ids, a price block, a creation date, an optional
 * payment date, a correction flag, a document type and a buyer.
 */
using System;

namespace ixraLio.DropShipping.Dystrybutorzy.Response.Hermon
{
    public class OrderDocuments
    {

        public Document[] DocumentOrder { get; set; }
    }

    public class Document
    {
        public string id { get; set; }
        public string displayId { get; set; }
        public Totalprice totalPrice { get; set; }
        public DateTime creationDate { get; set; }
        /// <summary>
        /// Nullable, so a document without a payment date leaves this null instead of a default
        /// date.
        /// </summary>
        public DateTime? paymentDate { get; set; }
        public bool isCorrection { get; set; }
        public string documentType { get; set; }
        public Buyer buyer { get; set; }
    }

    public class Totalprice
    {
        public float netPrice { get; set; }
        public float grossPrice { get; set; }
        public string currencyCode { get; set; }
        public float taxRate { get; set; }
    }
}
