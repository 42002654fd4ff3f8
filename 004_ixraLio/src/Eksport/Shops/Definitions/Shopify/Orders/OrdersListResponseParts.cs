/*
 * Shapes an order read from Shopify with its buyer, addresses, line items, shipping lines and
 * totals. Most amounts come twice: as text (TotalPrice, Price) and as decimals under the *Set
 * types. Each of those types wraps one PresentmentMoney whose Amount is in the presentment
 * currency. Every step of such a chain is a reference, so any of them can be null.
 */
using System.Collections.Generic;
using System;

namespace ixraLio.Eksport.Shops.Definitions.Shopify.Orders
{
    public class Order
    {
        public BillingAddress BillingAddress { get; set; }
        public Customer Customer { get; set; }
        /// <summary>
        /// CreatedAt is nullable, so an order without a date still binds.
        /// </summary>
        public DateTime? CreatedAt { get; set; }
        public List<LineItems> LineItems { get; set; }
        public List<NoteAttributes> NoteAttributes { get; set; }
        public List<PaymentGatewayNames> PaymentGatewayNames { get; set; }
        public List<ShippingLines> ShippingLines { get; set; }
        public ShippingAddress ShippingAddress { get; set; }
        public TotalPriceSet TotalPriceSet { get; set; }
        public CurrentTotalDiscountsSet CurrentTotalDiscountsSet { get; set; }
        public int? CurrentTotalDiscounts { get; set; }
        public long Id { get; set; }
        public string Currency { get; set; }
        public string Email { get; set; }
        public string FinancialStatus { get; set; }
        public string Name { get; set; }
        public string PresentmentCurrency { get; set; }
        public string SourceName { get; set; }
        public string TotalPrice { get; set; }
        public string? Note { get; set; }
    }

    /// <summary>
    /// Only the billing address keeps Address2; ShippingAddress has no such field.
    /// </summary>
    public class BillingAddress
    {
        public string Address2 { get; set; }
        public string Company { get; set; }
        public string FirstName { get; set; }
        public string? Address1 { get; set; }
        public string? City { get; set; }
        public string? CountryCode { get; set; }
        public string? LastName { get; set; }
        public string? Phone { get; set; }
        public string? Zip { get; set; }
    }

    public class Customer
    {
        public string Email { get; set; }
        public long? Id { get; set; }
    }

    /// <summary>
    /// Quantity is a decimal. Tax rates come as a list of TaxLines, so a line can carry several
    /// rates.
    /// </summary>
    public class LineItems
    {
        public List<TaxLines> TaxLines { get; set; }
        public PriceSet PriceSet { get; set; }
        public decimal Quantity { get; set; }
        public long Id { get; set; }
        public string Price { get; set; }
        public string Sku { get; set; }
        public string Title { get; set; }
        public string VariantTitle { get; set; }
    }

    /// <summary>
    /// A free name/value pair attached to the order; Order holds a list of them.
    /// </summary>
    public class NoteAttributes
    {
        public string Name { get; set; }
        public string Value { get; set; }
    }

    public class PaymentGatewayNames
    {
    }

    public class ShippingAddress
    {
        public string Company { get; set; }
        public string FirstName { get; set; }
        public string? Address1 { get; set; }
        public string? City { get; set; }
        public string? CountryCode { get; set; }
        public string? LastName { get; set; }
        public string? Phone { get; set; }
        public string? Zip { get; set; }
    }

    /// <summary>
    /// A shipping charge is priced like a line item: Price as text, PriceSet as a decimal, and its
    /// own TaxLines.
    /// </summary>
    public class ShippingLines
    {
        public List<TaxLines> TaxLines { get; set; }
        public PriceSet PriceSet { get; set; }
        public string Price { get; set; }
        public string? Title { get; set; }
    }

    public class PriceSet
    {
        public PresentmentMoney PresentmentMoney { get; set; }
    }

    public class TaxLines
    {
        /// <summary>
        /// Rate is nullable, so a tax line without a rate reads as null, not 0.
        /// </summary>
        public decimal? Rate { get; set; }
    }

    public class TotalPriceSet
    {
        public PresentmentMoney PresentmentMoney { get; set; }
    }

    public class CurrentTotalDiscountsSet
    {
        public PresentmentMoney PresentmentMoney { get; set; }
    }

    public class PresentmentMoney
    {
        /// <summary>
        /// Amount is nullable: a missing amount reads as null rather than 0, so sums must handle
        /// it.
        /// </summary>
        public decimal? Amount { get; set; }
    }
}
