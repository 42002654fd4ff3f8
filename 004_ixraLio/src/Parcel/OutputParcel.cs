/*
 * Carries the result of a shipment operation back to the caller: a success flag, status and
 * messages, label bytes, tracking and order identifiers, and lists of delivery events and
 * waybills. The collections start as empty lists, so callers can add to them or iterate them
 * without null checks.
 */
using static ixraLio.Parcel.Shipping;
using System;
using System.Collections.Generic;
using System.Linq;

namespace ixraLio.Parcel
{
    public class OutputParcel
    {
        public AuthParcel Auth { get; set; }                           
        public string Extension { get; set; }                             
        public string Status { get; set; }  
        public bool Result { get; set; }
        public DateTime? Created { get; set; }
        public byte[] ContentLabel { get; set; }
        /// <summary>
        /// This is a public field rather than a property, so Type.GetProperties, which ObjectWalker
        /// uses, does not list it.
        /// </summary>
        public string TrackingNumber = string.Empty;
        public string ErrMsg { get; set; } = string.Empty;
        public string Message { get; set; }   = string.Empty;    
        public List<DeliveryType> ShiperTypes { get; set; } = new List<DeliveryType>();    
        public List<DeliveryEvent> DeliveryEvents { get; set; } = new List<DeliveryEvent>(); 
        /// <summary>
        /// Each WayBill carries its own tracking number, shipment id and content bytes, separate
        /// from the single ContentLabel above.
        /// </summary>
        public List<WayBill> WallBils { get; set; } = new List<WayBill>();
        public string OrderId { get; set; } = string.Empty;
    }


    public class DeliveryEvent
    {
        public string   Code { get; set; }   //InTransit
        public string   Description { get; set; }  // obsługiwane przez oddział docelowy / operated from the destination branch
        public string   Depot { get; set; } //    "Częstochowa III",
        public DateTime? Date { get; set; }
    }

    public class WayBill 
    {
        public string TrackingNumber = string.Empty;
        public string ShipmentId { get; set;  } = string.Empty;
        public string Extension { get; set; }
        public byte[] Content { get; set; }
    }
}
