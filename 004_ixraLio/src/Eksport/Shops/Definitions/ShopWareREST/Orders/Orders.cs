/*
 * Models an order list reply as classes with only settable properties, filled by JSON binding.
 * Collection wraps a list of Datum records together with a total and a success flag. Each Datum
 * nests one Attribute and one Customer. No class holds logic or shares state, so each value is
 * what the deserializer wrote.
 */
using System;
using System.Collections.Generic;
using System.Reflection;

namespace ixraLio.Eksport.Shops.Definitions.ShopWareREST.Orders
{
    [Obfuscation]
    public class Collection
    {
        public List<Datum> data { get; set; }
        /// <summary>
        /// total is kept as sent and is not compared with data.Count here. data stays null when the
        /// reply has no data key.
        /// </summary>
        public int total { get; set; }
        public bool success { get; set; }
    }

    [Obfuscation]
    public class Datum
    {
        public int id { get; set; }
        public string number { get; set; }
        public int customerId { get; set; }
        public int paymentId { get; set; }
        public int dispatchId { get; set; }
        public string partnerId { get; set; }
        public int shopId { get; set; }
        /// <summary>
        /// The amounts are decimal, so base-ten sums stay exact: 0.10 + 0.20 gives 0.30, where
        /// double would give 0.30000000000000004.
        /// </summary>
        public decimal invoiceAmount { get; set; }
        public decimal invoiceAmountNet { get; set; }
        public decimal invoiceShipping { get; set; }
        public decimal invoiceShippingNet { get; set; }
        public DateTime orderTime { get; set; }
        public string transactionId { get; set; }
        public string comment { get; set; }
        public string customerComment { get; set; }
        public string internalComment { get; set; }
        public int net { get; set; }
        public int taxFree { get; set; }
        public string temporaryId { get; set; }
        public string referer { get; set; }
        /// <summary>
        /// This is nullable, unlike orderTime, so a missing or null value stays null. A missing
        /// orderTime becomes DateTime.MinValue instead.
        /// </summary>
        public DateTime? clearedDate { get; set; }
        public string trackingCode { get; set; }
        public string languageIso { get; set; }
        public string currency { get; set; }
        public decimal currencyFactor { get; set; }
        public string remoteAddress { get; set; }
        public string deviceType { get; set; }
        /// <summary>
        /// Attribute here means the class in this namespace, which takes precedence over the
        /// System.Attribute brought in by using System.
        /// </summary>
        public Attribute attribute { get; set; }
        public Customer customer { get; set; }
        public int paymentStatusId { get; set; }
        public int orderStatusId { get; set; }
    }

    [Obfuscation]
    public class Attribute
    {
        public int id { get; set; }
        public int orderId { get; set; }
        public object attribute1 { get; set; }
        public object attribute2 { get; set; }
        public object attribute3 { get; set; }
        public object attribute4 { get; set; }
        public object attribute5 { get; set; }
        public object attribute6 { get; set; }
        public DateTime viisonLastChanged { get; set; }
    }

    [Obfuscation]
    public class Customer
    {
        public int id { get; set; }
        public string email { get; set; }
    }
}
