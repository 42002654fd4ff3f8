/*
 * JSON order detail read from a reply: the order id and its lines, each with an id, a SKU, a
 * quantity and a status string. A line without a quantity reads as 0, since Quantity is a plain
 * int.
 */
using System.Collections.Generic;
using Newtonsoft.Json;

namespace ixraLio.Eksport.Interface.Status.Request.Response.Status
{
    public class OrderLine
    {
        [JsonProperty("id")]
        public string Id { get; set; }

        [JsonProperty("product_sku")]
        public string ProductSku { get; set; }

        [JsonProperty("quantity")]
        public int Quantity { get; set; }

        [JsonProperty("status")]
        public string Status { get; set; }
    }

    public class OrderDetail
    {
        [JsonProperty("order_id")]
        public string OrderId { get; set; }

        [JsonProperty("order_lines")]
        public List<OrderLine> OrderLines { get; set; }
    }
}
