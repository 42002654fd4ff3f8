/*
 * Shopify order reply wrappers: a single order under "order", or a list under "orders".
 */
namespace ixraLio.Eksport.Shops.Definitions.Shopify.Orders
{
    using System.Collections.Generic;

    using Newtonsoft.Json;

    public class OrderResponse
    {
        [JsonProperty("order")]
        public Order Order { get; set; }
    }

    public class OrdersListResponse
    {
        [JsonProperty("orders")]
        public List<Order> Orders { get; set; }
    }
}
