/*
 * Defines the shapes for an order status read. Order holds the order's identity, processed state
 * and fulfilment location, with Generalinfo nested for flags, references, dates and counts.
 * Customerinfo and Binrack are defined alongside as separate shapes.
 */
using System;

namespace ixraLio.Eksport.Shops.Definitions.Linnworks.Response.Status
{
    /// <summary>
    /// OrderId is a non-nullable Guid, so a JSON null or a non-Guid string for it fails
    /// deserialization. NumOrderId and Processed are nullable and read as null when absent.
    /// </summary>
    [System.Reflection.Obfuscation]
    public class Order
    {
        public Guid OrderId { get; set; }
        public int? NumOrderId { get; set; }
        public bool? Processed { get; set; }
        public string FulfilmentLocationId { get; set; }
        public Generalinfo GeneralInfo { get; set; }
    }

    /// <summary>
    /// Status is the only non-nullable member, and the rest read as null when their keys are
    /// absent. Notes is an int?, so it arrives as a number rather than as note text.
    /// </summary>
    [System.Reflection.Obfuscation]
    public class Generalinfo
    {
        public int Status { get; set; }
        public bool? LabelPrinted { get; set; }
        public string LabelError { get; set; }
        public bool? InvoicePrinted { get; set; }
        public bool? PickListPrinted { get; set; }
        public bool? IsRuleRun { get; set; }
        public int? Notes { get; set; }
        public bool? PartShipped { get; set; }
        public bool? IsParked { get; set; }
        public string ReferenceNum { get; set; }
        public string SecondaryReference { get; set; }
        public string ExternalReferenceNum { get; set; }
        public DateTime? ReceivedDate { get; set; }
        public string Source { get; set; }
        public string SubSource { get; set; }
        public bool? HoldOrCancel { get; set; }
        public DateTime? DespatchByDate { get; set; }
        public bool? HasScheduledDelivery { get; set; }
        public string Location { get; set; }
        public int? NumItems { get; set; }
    }

    [System.Reflection.Obfuscation]
    public class Customerinfo
    {
        public string ChannelBuyerName { get; set; }
        public Address Address { get; set; }
        public Billingaddress BillingAddress { get; set; }
    }

    /// <summary>
    /// Quantity is non-nullable here, so a missing quantity reads as 0. Unlike the Binrack used by
    /// order items, this one has no batch fields.
    /// </summary>
    [System.Reflection.Obfuscation]
    public class Binrack
    {
        public int Quantity { get; set; }
        public string BinRack { get; set; }
        public string Location { get; set; }
    }
}
