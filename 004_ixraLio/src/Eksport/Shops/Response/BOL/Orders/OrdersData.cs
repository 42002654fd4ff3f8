/*
 * Models the BOL order list: Get wraps an array of short Order records. Each record's items are
 * reduced to id, EAN, fulfilment method and status, quantities, cancellation flag and change time.
 */
using System;

namespace ixraLio.Eksport.Shops.Response.BOL.Orders
{
    public class Get
    {
        public Order[] orders { get; set; }
    }

    public class Order
    {
        public string orderId { get; set; }
        public DateTime orderPlacedDateTime { get; set; }
        public Orderitem[] orderItems { get; set; }
    }

    public class Orderitem
    {
        public string orderItemId { get; set; }
        public string ean { get; set; }
        public string fulfilmentMethod { get; set; }
        public string fulfilmentStatus { get; set; }
        public int quantity { get; set; }
        public int quantityShipped { get; set; }
        public int quantityCancelled { get; set; }
        public bool cancellationRequest { get; set; }
        /// <summary>
        /// Non-nullable, so it stays DateTime.MinValue if unset.
        /// </summary>
        public DateTime latestChangedDateTime { get; set; }
    }


}
