/*
 * Groups tracking data for one carrier: each waybill has tracking details with a list of status
 * events, each with its time, code and description.
 */
using System;

namespace ixraLio.Eksport.Shops.Definitions.AllegroREST.ShipmentManagment
{
    public class LabelStatuses
    {
        public string carrierId { get; set; }
        public Waybill[] waybills { get; set; }
    }

    public class Waybill
    {
        public string waybill { get; set; }
        public Trackingdetails trackingDetails { get; set; }
    }

    public class Trackingdetails
    {
        public Status[] statuses { get; set; }
        /// <summary>
        /// Non-nullable, so a missing timestamp becomes DateTime.MinValue.
        /// </summary>
        public DateTime createdAt { get; set; }
        public DateTime updatedAt { get; set; }
    }

    public class Status
    {
        public DateTime occurredAt { get; set; }
        public string code { get; set; }
        public string description { get; set; }
    }

}
