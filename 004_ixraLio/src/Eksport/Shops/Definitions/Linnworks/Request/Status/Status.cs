/*
 * Defines the payloads for order status calls: marking picking lists printed, fetching an order by
 * id, setting general information and changing a tag, plus the general-information shape itself.
 * Each type is a plain property bag that the caller fills and a JSON serializer turns into a
 * request.
 */
using System;

namespace ixraLio.Eksport.Shops.Definitions.Linnworks.Request.Status
{
    /// <summary>
    /// The whole payload is one string, so any structured content must be serialized into it before
    /// assignment.
    /// </summary>
    [System.Reflection.Obfuscation]
    public class SetPickListPrinted
    {
        public string request { get; set; }
    }

    public class SetPickListPrintedReq
    {
        public Guid[] OrderIds { get; set; }
        public int BatchAssignmentMode { get; set; }
    }

    [System.Reflection.Obfuscation]
    public class GetOrderById
    {
        public Guid pkOrderId { get; set; }
    }

    [System.Reflection.Obfuscation]
    public class SetOrderGeneralInfo
    {
        public Guid orderId { get; set; }
        public string info { get; set; }
        public bool wasDraft { get; set; }
    }

    [System.Reflection.Obfuscation]
    public class ChangeOrderTag
    {
        /// <summary>
        /// Order ids are one string, not an array, so several ids must be combined into it before
        /// sending.
        /// </summary>
        public string orderIds { get; set; }
        /// <summary>
        /// When tag is null, the key is left out of the JSON entirely instead of being sent as
        /// null.
        /// </summary>
        [Newtonsoft.Json.JsonProperty(NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public int? tag { get; set; }
    }

    /// <summary>
    /// Has the same member names and types as Generalinfo in the response namespace, so values can
    /// be copied across member by member.
    /// </summary>
    [System.Reflection.Obfuscation]
    public class OrderGeneralInfo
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
}
