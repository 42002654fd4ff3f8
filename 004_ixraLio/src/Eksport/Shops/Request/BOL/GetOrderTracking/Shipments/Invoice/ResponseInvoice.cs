/*
 * Holds one process-status record as read from JSON: its event type, target entity, description,
 * status, creation time and an array of links.
 */
using System;

namespace ixraLio.Eksport.Shops.Request.BOL.GetOrderTracking.Shipments.Invoice
{
    public class ResponseInvoice
    {
        public string processStatusId { get; set; }
        public string eventType { get; set; }
        public string entityId { get; set; }
        public string description { get; set; }
        public string status { get; set; }
        public DateTime createTimestamp { get; set; }
        public Link[] links { get; set; }
    }
}
