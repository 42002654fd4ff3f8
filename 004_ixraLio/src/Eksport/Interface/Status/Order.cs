/*
 * Holds an order id, a state id and a date; GetChanges returns lists of it.
 */
using System;


namespace ixraLio.Eksport.Interface.Status
{
    public class Order
    {
        public int OrderId { get; set; }
        public int StatusId { get; set; }
        public DateTime Data { get; set; }
    }
}
