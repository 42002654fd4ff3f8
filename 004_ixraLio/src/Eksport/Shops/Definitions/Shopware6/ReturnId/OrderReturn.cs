/*
 * Describes the reply for one order return. OrderReturn wraps a single Data record with the return
 * number, the order link, the state id, a price breakdown and shipping costs. Amounts here are
 * float rather than the nullable decimal used for orders. createdAt is a non-nullable DateTime,
 * while updatedAt and requestedAt may be null. The related order, state and lineItems are untyped
 * object.
 */
using System;

namespace ixraLio.Eksport.Shops.Definitions.Shopware6.ReturnId
{
    public class OrderReturn
    {
        /// <summary>
        /// A single Data object, not an array; it is null when the key is absent.
        /// </summary>
        public Data data { get; set; }
    }

    public class Data
    {
        public Extensions extensions { get; set; }
        public string _uniqueIdentifier { get; set; }
        public string versionId { get; set; }
        public object[] translated { get; set; }
        /// <summary>
        /// Non-nullable, so a null createdAt fails conversion and a missing key leaves
        /// DateTime.MinValue.
        /// </summary>
        public DateTime createdAt { get; set; }
        public DateTime? updatedAt { get; set; }
        public string orderId { get; set; }
        public object order { get; set; }
        public string stateId { get; set; }
        public object state { get; set; }
        public string returnNumber { get; set; }
        public DateTime? requestedAt { get; set; }
        public object internalComment { get; set; }
        public Price price { get; set; }
        public Shippingcosts shippingCosts { get; set; }
        /// <summary>
        /// amountTotal and amountNet are non-nullable float that read as 0 when the key is missing,
        /// so a zero cannot be told apart from an absent value.
        /// </summary>
        public float amountTotal { get; set; }
        public float amountNet { get; set; }
        public string createdById { get; set; }
        public object createdBy { get; set; }
        public string updatedById { get; set; }
        public object updatedBy { get; set; }
        public object lineItems { get; set; }
        public string id { get; set; }
        public string orderVersionId { get; set; }
        public string apiAlias { get; set; }
    }

    public class Extensions
    {
        public Foreignkeys foreignKeys { get; set; }
    }

    public class Foreignkeys
    {
        public object[] extensions { get; set; }
        public string apiAlias { get; set; }
    }

    public class Price
    {
        public object[] extensions { get; set; }
        public float netPrice { get; set; }
        public float totalPrice { get; set; }
        /// <summary>
        /// Types its taxes as Calculatedtax[], whereas Shippingcosts keeps calculatedTaxes untyped
        /// as object[].
        /// </summary>
        public Calculatedtax[] calculatedTaxes { get; set; }
        public Taxrule[] taxRules { get; set; }
        public float positionPrice { get; set; }
        public string taxStatus { get; set; }
        public float rawTotal { get; set; }
        public string apiAlias { get; set; }
    }

    public class Calculatedtax
    {
        public object[] extensions { get; set; }
        public float tax { get; set; }
        /// <summary>
        /// float here, so a fractional rate such as 7.5 in the JSON is read as is.
        /// </summary>
        public float taxRate { get; set; }
        public float price { get; set; }
        public string apiAlias { get; set; }
    }

    public class Taxrule
    {
        public object[] extensions { get; set; }
        public float taxRate { get; set; }
        /// <summary>
        /// percentage is int, unlike the float taxRate beside it.
        /// </summary>
        public int percentage { get; set; }
        public string apiAlias { get; set; }
    }

    public class Shippingcosts
    {
        public object[] extensions { get; set; }
        /// <summary>
        /// Shipping amounts are float, so a JSON value with a fractional part such as 4.99 is read
        /// as is.
        /// </summary>
        public float unitPrice { get; set; }
        /// <summary>
        /// quantity is int, while unitPrice and totalPrice are float.
        /// </summary>
        public int quantity { get; set; }
        public float totalPrice { get; set; }
        /// <summary>
        /// Entries stay untyped here, unlike Price.calculatedTaxes.
        /// </summary>
        public object[] calculatedTaxes { get; set; }
        public Taxrule1[] taxRules { get; set; }
        public object referencePrice { get; set; }
        public object listPrice { get; set; }
        public object regulationPrice { get; set; }
        public string apiAlias { get; set; }
    }

    /// <summary>
    /// Repeats the members and types of Taxrule.
    /// </summary>
    public class Taxrule1
    {
        public object[] extensions { get; set; }
        public float taxRate { get; set; }
        public int percentage { get; set; }
        public string apiAlias { get; set; }
    }

}
