/*
 * Describes the status of a BOL process: its ids, event type, description, status text, any error
 * message, its creation time and an array of Link values.
 */
using System;

namespace ixraLio.Eksport.Shops.Response.BOL.SetOrderTracking
{
    public class OrderTracking
    {
        public string processStatusId { get; set; }
        public string entityId { get; set; }
        public string eventType { get; set; }
        public string description { get; set; }
        public string status { get; set; }
        public string errorMessage { get; set; }
        public DateTime createTimestamp { get; set; }
        public Link[] links { get; set; }
    }

}
