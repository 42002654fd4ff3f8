using System;
using System.Collections.Generic;

namespace ixraLio.Eksport.Shops.Response.Ebay.Orders
{
    public class OrderSearchPagedCollection
    {
        public List<Order> Orders { get; set; }
        public int Total { get; set; }
    }

    public class Order
    {
        public Buyer Buyer { get; set; }
        public DateTimeOffset? CreationDate { get; set; }
        public List<FulfillmentStartInstructions> FulfillmentStartInstructions { get; set; }
        public List<LineItems> LineItems { get; set; }
        public PaymentSummary PaymentSummary { get; set; }
        public PricingSummary PricingSummary { get; set; }
        public string BuyerCheckoutNotes { get; set; }
        public string ModifiedDate { get; set; }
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
        public int? PrimaryPhone { get; set; }
        public int? SecondaryPhone { get; set; }
        public string CompanyName { get; set; }
        public string Email { get; set; }
        public string FullName { get; set; }
    }

    public class FulfillmentStartInstructions
    {
        public DateTime? MaxEstimatedDeliveryDate { get; set; }
        public DateTime? MinEstimatedDeliveryDate { get; set; }
        public ShippingStep ShippingStep { get; set; }
    }

    public class ShippingStep
    {
        public string ShipTo { get; set; }
        public string ShippingCarrierCode { get; set; }
        public string ShippingServiceCode { get; set; }
    }

    public class LineItems
    {
        public DeliveryCost DeliveryCost { get; set; }
        public string LineItemId { get; set; }
        public string Quantity { get; set; }
    }

    public class DeliveryCost
    {
        public string ShippingCost { get; set; }
    }

    public class PaymentSummary
    {
        public List<Payments> Payments { get; set; }
    }

    public class Payments
    {
        public Amount Amount { get; set; }
        public int? PaymentDate { get; set; }
        public string PaymentMethod { get; set; }
        public string PaymentReferenceId { get; set; }
        public string PaymentStatus { get; set; }
    }

    public class PricingSummary
    {
        public string PriceDiscount { get; set; }
        public string Total { get; set; }
    }

    public class Address
    {
        public string AddressLine1 { get; set; }
        public string AddressLine2 { get; set; }
    }

    public class Amount
    {
        public string Value { get; set; }
        public int? GrossAmount { get; set; }
        public string Currency { get; set; }
    }
}
