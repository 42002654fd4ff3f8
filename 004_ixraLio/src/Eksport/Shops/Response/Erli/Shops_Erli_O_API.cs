/*
 * Models several marketplace replies: a category node with its breadcrumb and leaf flag, an error
 * body, a payment record, a buyer with delivery and invoice addresses, delivery tracking, a return
 * request and the seller's own account. The types hold data only. Me is also declared in the BRW
 * namespace with a different shape, so the namespace decides which one a reply binds to.
 */
using System;
using ixraLio.Eksport.Shops.Request.Erli;

namespace ixraLio.Eksport.Shops.Response.Erli {

    public class Category
    {
        public int id { get; set; }
        public string name { get; set; }
        public bool leaf { get; set; }
        public Breadcrumb[] breadcrumb { get; set; }
    }

    /// <summary>
    /// Besides the messages and failureType, the body carries spanId and traceId as plain strings,
    /// which can be logged to tie a failure to one request.
    /// </summary>
    public class Error
    {
        public string name { get; set; }
        public string message { get; set; }
        public string failureType { get; set; }
        public string polishMessage { get; set; }
        public Payload payload { get; set; }
        public string spanId { get; set; }
        public string traceId { get; set; }
    }

    public class Payload
    {
        public Details details { get; set; }
    }

    public class Details
    {
        /// <summary>
        /// The property name is one flattened word, so it binds only to a JSON key spelled the same
        /// way, letter case aside.
        /// </summary>
        public string descriptionsections0items0content { get; set; }
        public string images { get; set; }
    }

    public class GetPayment
    {
        public int id { get; set; }
        /// <summary>
        /// orderIds is an array, so one payment record can cover several orders, while Payment
        /// below carries only an id.
        /// </summary>
        public string[] orderIds { get; set; }
        public float amount { get; set; }
        public string status { get; set; }
        public DateTime createdAt { get; set; }
        /// <summary>
        /// Non-nullable. A null in the reply, for a payment that has not completed yet, is skipped and leaves the default value.
        /// </summary>
        [Newtonsoft.Json.JsonProperty(NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public DateTime completedAt { get; set; }
        /// <summary>
        /// operator is a C# keyword, so the property is named _operator and the attribute maps it
        /// back to the JSON key operator.
        /// </summary>
        [Newtonsoft.Json.JsonProperty("operator")]
        public string _operator { get; set; }
        public string externalPaymentId { get; set; }
        public string methodCode { get; set; }
        public string methodName { get; set; }
    }

    public class User
    {
        public string email { get; set; }
        public Deliveryaddress deliveryAddress { get; set; }
        public InvoiceAddress invoiceAddress { get; set; }
    }

    public class Deliverytracking
    {
        public string vendor { get; set; }
        public string trackingNumber { get; set; }
        public string trackingUrl { get; set; }
        public string status { get; set; }
    }

    public class Payment
    {
        public int id { get; set; }
    }

    public class Return
    {
        /// <summary>
        /// Each item holds an index, a quantity and its own return terms, while bankAccount and
        /// reason apply to the whole return.
        /// </summary>
        public Item1[] items { get; set; }
        public Bankaccount bankAccount { get; set; }
        public string reason { get; set; }
        public DateTime created { get; set; }
    }

    public class Bankaccount
    {
        public string number { get; set; }
        public string name { get; set; }
    }

    public class Item1
    {
        public int index { get; set; }
        public int quantity { get; set; }
        public Returnterms returnTerms { get; set; }
    }

    public class Returnterms
    {
        public Duration duration { get; set; }
        public Address address { get; set; }
        public string costsCoveredBy { get; set; }
        public string returnUnavailabilityReasonId { get; set; }
    }

    public class Duration
    {
        /// <summary>
        /// amount is a count read together with unit, as in a return period; no conversion happens
        /// here.
        /// </summary>
        public int amount { get; set; }
        public string unit { get; set; }
    }

    public class Me
    {
        public int id { get; set; }
        public string name { get; set; }
        public bool active { get; set; }
        public Company company { get; set; }
        public string externalMatchingPolicy { get; set; }
    }

    public class Company
    {
        public string nip { get; set; }
        public string name { get; set; }
    }
}
