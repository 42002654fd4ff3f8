/*
 * Maps checkout-form JSON onto classes for Newtonsoft.Json. CheckoutForms wraps an array of
 * Checkoutform entries, and the other classes are the nested objects those entries reach:
 * delivery, invoice, buyer company or person, line items, tax and totals. Newtonsoft binds each
 * JSON key to the property of the same name, so renaming a property changes which key it reads.
 * Amounts are not uniform: Paidamount, Cost, Price and Price1 hold decimal, while Totaltopay and
 * Originalprice keep the amount as a string that must be parsed before any arithmetic.
 */
using System;
using System.Linq;
using Newtonsoft.Json;
using ixraLio.Eksport.Shops.Definitions.ShoperRest;

namespace ixraLio.Eksport.Shops.Definitions.AllegroREST.Order.CheckoutForms
{
    [System.Reflection.Obfuscation]
    public class CheckoutForms
    {
        /// <summary>
        /// The array and both counts are stored as received, and nothing here checks count or
        /// totalCount against the array length.
        /// </summary>
        public Checkoutform[] checkoutForms { get; set; }
        public int count { get; set; }
        public int totalCount { get; set; }
    }

    [System.Reflection.Obfuscation]
    public class Paidamount
    {
        public decimal amount { get; set; }
        public string currency { get; set; }
    }
    [System.Reflection.Obfuscation]
    public class Fulfillment
    {
        public string status { get; set; }
        public Shipmentsummary shipmentSummary { get; set; }
    }
    [System.Reflection.Obfuscation]
    public class Shipmentsummary
    {
        public string lineItemsSent { get; set; }
    }
    [System.Reflection.Obfuscation]
    public class Delivery
    {
        public Address1 address { get; set; }
        public Method method { get; set; }
        public Pickuppoint pickupPoint { get; set; }
        public Cost cost { get; set; }
        public bool smart { get; set; }
        public Time time { get; set; }
        /// <summary>
        /// Nullable, so an absent package count stays null instead of becoming 0.
        /// </summary>
        public int? calculatedNumberOfPackages { get; set; }
    }
    [System.Reflection.Obfuscation]
    public class Method
    {
        public string id { get; set; }
        public string name { get; set; }
    }
    [System.Reflection.Obfuscation]
    public class Pickuppoint
    {
        public string id { get; set; }
        public string name { get; set; }
        public string description { get; set; }
        public Address2 address { get; set; }
    }
    [System.Reflection.Obfuscation]
    public class Address2
    {
        public string street { get; set; }
        public string zipCode { get; set; }
        public string city { get; set; }
    }
    [System.Reflection.Obfuscation]
    public class Cost
    {
        public decimal amount { get; set; }
        public string currency { get; set; }
    }
    [System.Reflection.Obfuscation]
    public class Dispatch
    {
        /// <summary>
        /// The attribute hands this format string to DateFormatConverter's constructor, so reading
        /// and writing this value both go through that converter, and the nullable type lets a
        /// missing date stay null.
        /// </summary>
        [JsonConverter(typeof(DateFormatConverter), "yyyy-MM-ddTHH:mm:ssZ")]
        public DateTime? from { get; set; }
        [JsonConverter(typeof(DateFormatConverter), "yyyy-MM-ddTHH:mm:ssZ")]
        public DateTime? to { get; set; }
    }
    [System.Reflection.Obfuscation]
    public class Time
    {
        public Dispatch dispatch { get; set; }
        /// <summary>
        /// Declared as object, so whatever JSON value arrives is held without a typed shape, and
        /// callers must check its runtime type.
        /// </summary>
        public object guaranteed { get; set; }
        [JsonConverter(typeof(DateFormatConverter), "yyyy-MM-ddTHH:mm:ssZ")]
        public DateTime? from { get; set; }
        /// <summary>
        /// Unlike the other dates in this file, this one uses a date-only pattern, with no time of
        /// day in the format.
        /// </summary>
        [JsonConverter(typeof(DateFormatConverter), "yyyy-MM-dd")]
        public DateTime? to { get; set; }
    }
    [System.Reflection.Obfuscation]
    public class Invoice
    {
        public bool required { get; set; }
        public Address3 address { get; set; }
    }
    [System.Reflection.Obfuscation]
    public class TAXID
    {
        public string type { get; set; }
        public string value { get; set; }
    }
    [System.Reflection.Obfuscation]
    public class Company
    {
        /// <summary>
        /// The ids array and the single taxId string come from separate keys, and nothing here
        /// merges them.
        /// </summary>
        public TAXID[] ids { get; set; }
        public string name { get; set; }
        public string taxId { get; set; }
        public string vatPayerStatus { get; set; }
    }
    [System.Reflection.Obfuscation]
    public class Naturalperson
    {
        public string firstName { get; set; }
        public string lastName { get; set; }
    }
    [System.Reflection.Obfuscation]
    public class Summary
    {
        public Totaltopay totalToPay { get; set; }
    }
    [System.Reflection.Obfuscation]
    public class Totaltopay
    {
        public string amount { get; set; }
        public string currency { get; set; }
    }
    [System.Reflection.Obfuscation]
    public class Lineitem
    {
        public string id { get; set; }
        public Offer offer { get; set; }
        public int quantity { get; set; }
        public Originalprice originalPrice { get; set; }
        public Price price { get; set; }
        public Selectedadditionalservice[] selectedAdditionalServices { get; set; }
        /// <summary>
        /// Non-nullable, so an absent boughtAt becomes DateTime.MinValue rather than null, and a
        /// missing quantity becomes 0.
        /// </summary>
        public DateTime boughtAt { get; set; }
        public Tax tax { get; set; }
    }
    [System.Reflection.Obfuscation]
    public class Tax
    {
        public object exemption { get; set; }
        public string rate { get; set; }
        public string subject { get; set; }
    }
    [System.Reflection.Obfuscation]
    public class Selectedadditionalservice
    {
        public string definitionId { get; set; }
        public string name { get; set; }
        /// <summary>
        /// Price1 has the same fields as Price but is a separate type, so one cannot be assigned to
        /// the other without copying fields.
        /// </summary>
        public Price1 price { get; set; }
        public int quantity { get; set; }
    }
    [System.Reflection.Obfuscation]
    public class Price1
    {
        public decimal amount { get; set; }
        public string currency { get; set; }
    }
    [System.Reflection.Obfuscation]
    public class Offer
    {
        /// <summary>
        /// The offer id is a long, while External.id is a string, so the two are not
        /// interchangeable.
        /// </summary>
        public long id { get; set; }
        public string name { get; set; }
        public External external { get; set; }
    }
    [System.Reflection.Obfuscation]
    public class External
    {
        public string id { get; set; }
    }
    [System.Reflection.Obfuscation]
    public class Originalprice
    {
        public string amount { get; set; }
        public string currency { get; set; }
    }
    [System.Reflection.Obfuscation]
    public class Price
    {
        public decimal amount { get; set; }
        public string currency { get; set; }
    }
}
