/*
 * Models a page of eBay order-search results for JSON deserialization, with no logic of its own.
 * OrderSearchPagedCollection holds the Orders list and a Total, and each Order nests its buyer,
 * fulfillment instructions, line items, payment summary and pricing summary. Money everywhere goes
 * through the shared Amount type, and addresses and phones go through Address and Phone. Optional
 * values are nullable or reference types, so a key missing from the reply leaves them null rather
 * than defaulting.
 */
using System;
using System.Collections.Generic;

namespace ixraLio.Eksport.Shops.Response.Ebay.Orders
{
    public class OrderSearchPagedCollection
    {
        public List<Order> Orders { get; set; }
        /// <summary>
        /// Total is a separate number from the Orders list, and nothing here checks one against the
        /// other.
        /// </summary>
        public int Total { get; set; }
    }

    public class Order
    {
        public Buyer Buyer { get; set; }
        /// <summary>
        /// DateTimeOffset keeps the timestamp's offset, and being nullable it stays null when the
        /// key is absent, not MinValue.
        /// </summary>
        public DateTimeOffset? CreationDate { get; set; }
        /// <summary>
        /// Each entry carries its own delivery window and ShippingStep, so code reading the
        /// recipient must pick an entry and check for null at each level.
        /// </summary>
        public List<FulfillmentStartInstructions> FulfillmentStartInstructions { get; set; }
        public List<LineItem> LineItems { get; set; }
        public PaymentSummary PaymentSummary { get; set; }
        public PricingSummary PricingSummary { get; set; }
        public string BuyerCheckoutNotes { get; set; }
        public DateTimeOffset? ModifiedDate { get; set; }
        public string OrderFulfillmentStatus { get; set; }
        public string OrderId { get; set; }
        public string OrderPaymentStatus { get; set; }
        public string SellerId { get; set; }
    }

    public class Buyer
    {
        public BuyerRegistrationAddress BuyerRegistrationAddress { get; set; }
        public string Username { get; set; }
    }

    public class BuyerRegistrationAddress
    {
        public Phone PrimaryPhone { get; set; }
        public Phone SecondaryPhone { get; set; }
        public string CompanyName { get; set; }
        public string Email { get; set; }
        public string FullName { get; set; }
    }

    public class FulfillmentStartInstructions
    {
        /// <summary>
        /// These are plain DateTime, unlike the Order dates, so any offset in the reply is not kept
        /// here.
        /// </summary>
        public DateTime? MaxEstimatedDeliveryDate { get; set; }
        public DateTime? MinEstimatedDeliveryDate { get; set; }
        public ShippingStep ShippingStep { get; set; }
    }

    public class ShippingStep
    {
        public ShipTo ShipTo { get; set; }
        public string ShippingCarrierCode { get; set; }
        public string ShippingServiceCode { get; set; }
    }

    public class LineItem
    {
        public DeliveryCost DeliveryCost { get; set; }
        public string LineItemId { get; set; }
        /// <summary>
        /// Quantity is nullable: a missing key gives null, not 0, so a sum over line items must
        /// handle null.
        /// </summary>
        public int? Quantity { get; set; }
        public Amount LineItemCost { get; set; }
        public string PurchaseMarketplaceId { get; set; }
        public string Title { get; set; }
        public string Sku { get; set; }
        public List<VariationAspect> VariationAspect { get; set; }
        /// <summary>
        /// Per-line ship-by data sits here, apart from the order-level
        /// FulfillmentStartInstructions.
        /// </summary>
        public LineItemFulfillmentInstructions LineItemFulfillmentInstructions { get; set; }
    }

    public class DeliveryCost
    {
        /// <summary>
        /// DeliveryCost is reused both per line item and in PricingSummary, so both carry their
        /// cost as an Amount.
        /// </summary>
        public Amount ShippingCost { get; set; }
    }

    public class PaymentSummary
    {
        public List<Payments> Payments { get; set; }
    }

    public class Payments
    {
        public Amount Amount { get; set; }
        public DateTime? PaymentDate { get; set; }
        public string PaymentMethod { get; set; }
        public string PaymentReferenceId { get; set; }
        public string PaymentStatus { get; set; }
    }

    public class PricingSummary
    {
        public Amount PriceDiscount { get; set; }
        public Amount Total { get; set; }
        public DeliveryCost DeliveryCost { get; set; }
    }

    public class Address
    {
        public string AddressLine1 { get; set; }
        public string AddressLine2 { get; set; }
        public string City { get; set; }
        public string PostalCode { get; set; }
        public string CountryCode { get; set; }
        public string StateOrProvince { get; set; }
    }

    public class Amount
    {
        /// <summary>
        /// The value arrives as text and must be parsed, for example with a fixed culture, before
        /// any arithmetic. GrossAmount and Currency are independent fields and can each be null.
        /// </summary>
        public string Value { get; set; }
        public int? GrossAmount { get; set; }
        public string Currency { get; set; }
    }

    /// <summary>
    /// Recipient of a shipping step: name, address, phone and e-mail.
    /// </summary>
    public class ShipTo
    {
        public string FullName { get; set; }
        public string CompanyName { get; set; }
        public string Email { get; set; }
        /// <summary>
        /// ShipTo's address is the shared Address type, whose CountryCode and StateOrProvince are
        /// plain strings with no format check.
        /// </summary>
        public Address ContactAddress { get; set; }
        public Phone PrimaryPhone { get; set; }
    }

    /// <summary>
    /// A phone number as eBay sends it (phoneNumber).
    /// </summary>
    public class Phone
    {
        /// <summary>
        /// The same Phone type backs the buyer's primary and secondary phones and the ShipTo phone,
        /// so this one mapping serves all three.
        /// </summary>
        [Newtonsoft.Json.JsonProperty("phoneNumber")]
        public string Value { get; set; }
    }

    /// <summary>
    /// One variation attribute of a line item (name and value).
    /// </summary>
    public class VariationAspect
    {
        public string Name { get; set; }
        public string Value { get; set; }
    }

    /// <summary>
    /// Shipping instructions of a line item; ShipByDate is the date it must be sent by.
    /// </summary>
    public class LineItemFulfillmentInstructions
    {
        public DateTime? ShipByDate { get; set; }
    }
}
