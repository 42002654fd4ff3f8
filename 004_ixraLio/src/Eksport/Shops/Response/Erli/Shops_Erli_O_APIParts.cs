/*
 * Describes one order. It holds delivery details with an optional pickup place, tracking, a list
 * of items and the buyer, plus separate delivery and invoice address shapes, the invoice one with
 * company fields. Prices, quantities and the total are kept as strings, so any arithmetic needs
 * parsing first.
 */
using System;
using System.Collections.Generic;

namespace ixraLio.Eksport.Shops.Response.Erli
{
    public class Order
    {
        public Delivery delivery { get; set; }
        public DeliveryTracking deliveryTracking { get; set; }
        public List<Item> items { get; set; }
        public User user { get; set; }
        public string comment { get; set; }
        /// <summary>
        /// created is a non-nullable DateTime, so a missing value reads as DateTime.MinValue rather
        /// than null.
        /// </summary>
        public DateTime created { get; set; }
        public string id { get; set; }
        public string payment { get; set; }
        public string status { get; set; }
        /// <summary>
        /// totalPrice, the delivery price, quantity and unitPrice are strings; parse them with an
        /// explicit culture before using them as numbers.
        /// </summary>
        public string totalPrice { get; set; }
    }

    public class Delivery
    {
        /// <summary>
        /// pickupPlace stays null when the order carries none, so check it before reading
        /// externalId or provider.
        /// </summary>
        public PickupPlace pickupPlace { get; set; }
        public bool cod { get; set; }
        public string name { get; set; }
        public string price { get; set; }
    }

    public class PickupPlace
    {
        public string externalId { get; set; }
        public string provider { get; set; }
    }

    public class DeliveryTracking
    {
        public string trackingNumber { get; set; }
    }


    public class Item
    {
        public long id { get; set; }
        public string ean { get; set; }
        public string name { get; set; }
        public string quantity { get; set; }
        public string sku { get; set; }
        public string unitPrice { get; set; }
    }

    /// <summary>
    /// Address has no members and carries no values.
    /// </summary>
    public class Address
    {
    }

    public class Deliveryaddress
    {
        public string address { get; set; }
        public string city { get; set; }
        public string country { get; set; }
        public string firstName { get; set; }
        public string lastName { get; set; }
        public string phone { get; set; }
        public string zip { get; set; }
    }

    public class InvoiceAddress
    {
        public string address { get; set; }
        public string city { get; set; }
        public string companyName { get; set; }
        public string country { get; set; }
        public string firstName { get; set; }
        public string lastName { get; set; }
        public string nip { get; set; }
        public string type { get; set; }
        public string zip { get; set; }
    }
}
