/*
 * Shapes an order return read from Shopware 6. It holds the return's id, number and creation time,
 * the creation time of its order, and the returned lines with each product's name and number.
 */
using System;
using System.Collections.Generic;

namespace ixraLio.Eksport.Shops.Definitions.Shopware6
{
    public class OrderReturn
    {
        public DateTimeOffset? CreatedAt { get; set; }
        public List<OrderReturnLineItem> Items { get; set; }
        public Order Order { get; set; }
        public string Id { get; set; }
        public string? ReturnNumber { get; set; }
    }

    public class Order
    {
        public DateTimeOffset? CreatedAt { get; set; }
    }

    public class OrderReturnLineItem
    {
        /// <summary>
        /// Prices and quantity are nullable ints and read as null when absent.
        /// </summary>
        public int? TotalPrice { get; set; }
        public string Comment { get; set; }
        public string Reason { get; set; }
        public Product Product { get; set; }
        public int? Quantity { get; set; }
        public int? UnitPrice { get; set; }
    }

    public class Product
    {
        public string Name { get; set; }
        public string ProductNumber { get; set; }
    }
}
