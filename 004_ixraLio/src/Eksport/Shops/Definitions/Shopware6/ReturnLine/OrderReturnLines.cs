/*
 * Describes a page of order return lines. Lines holds total, an array of Datum and untyped
 * aggregations. Each Datum links a return to an order line item by id and carries the quantity,
 * the restock quantity, the refund amount and a price with its taxes. Unlike the return header,
 * all money here is decimal.
 */
using System;

namespace ixraLio.Eksport.Shops.Definitions.Shopware6.ReturnLine
{
    public class Lines
    {
        public int total { get; set; }
        /// <summary>
        /// Stays null when the key is absent, so check it before iterating.
        /// </summary>
        public Datum[] data { get; set; }
        public object[] aggregations { get; set; }
    }

    public class Datum
    {
        public Extensions extensions { get; set; }
        public string _uniqueIdentifier { get; set; }
        public string versionId { get; set; }
        public object[] translated { get; set; }
        public DateTime? createdAt { get; set; }
        public DateTime? updatedAt { get; set; }
        public string orderReturnId { get; set; }
        /// <summary>
        /// _return, lineItem, reason and state are untyped object, so only orderReturnId,
        /// orderLineItemId, reasonId and stateId are available as typed strings.
        /// </summary>
        public object _return { get; set; }
        public string orderLineItemId { get; set; }
        public object lineItem { get; set; }
        public string reasonId { get; set; }
        public object reason { get; set; }
        /// <summary>
        /// quantity and restockQuantity are separate ints; nothing in this type ties one to the
        /// other.
        /// </summary>
        public int quantity { get; set; }
        public object internalComment { get; set; }
        public Price price { get; set; }
        /// <summary>
        /// decimal, so a refund with cents such as 12.50 converts.
        /// </summary>
        public decimal refundAmount { get; set; }
        public int restockQuantity { get; set; }
        public string stateId { get; set; }
        public object state { get; set; }
        public object customFields { get; set; }
        public string id { get; set; }
        public string orderReturnVersionId { get; set; }
        public string orderLineItemVersionId { get; set; }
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
        /// <summary>
        /// Prices here are decimal, so a fractional price in the response deserializes.
        /// </summary>
        public decimal unitPrice { get; set; }
        public int quantity { get; set; }
        /// <summary>
        /// Decimal, so the total is kept exactly as the reply wrote it, with no binary rounding.
        /// </summary>
        public decimal totalPrice { get; set; }
        public Calculatedtax[] calculatedTaxes { get; set; }
        public Taxrule[] taxRules { get; set; }
        public object referencePrice { get; set; }
        public object listPrice { get; set; }
        public object regulationPrice { get; set; }
        public string apiAlias { get; set; }
    }

    public class Calculatedtax
    {
        public object[] extensions { get; set; }
        /// <summary>
        /// Non-nullable decimal, so a null fails conversion and a missing key leaves 0.
        /// </summary>
        public decimal tax { get; set; }
        public decimal taxRate { get; set; }
        public decimal price { get; set; }
        public string apiAlias { get; set; }
    }

    public class Taxrule
    {
        public object[] extensions { get; set; }
        public decimal taxRate { get; set; }
        /// <summary>
        /// percentage is int, unlike the decimal taxRate.
        /// </summary>
        public int percentage { get; set; }
        public string apiAlias { get; set; }
    }
}
