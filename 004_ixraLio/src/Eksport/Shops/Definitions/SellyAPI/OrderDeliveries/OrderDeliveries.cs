/*
 * Shapes the delivery-methods reply: a status code, metadata listing methods, and a list of
 * OrderDelivery entries.
 */
using System.Collections.Generic;

namespace ixraLio.Eksport.Shops.Definitions.SellyAPI.OrderDeliveries
{
    public class DeliveryOrder
    {
        public int statuscode { get; set; }
        public __Metadata __metadata { get; set; }
        public List<OrderDelivery> data { get; set; }
    }

    public class __Metadata
    {
        public string[] methods { get; set; }
    }

    public class OrderDelivery
    {
        public int delivery_id { get; set; }
        public string name { get; set; }
        public string description { get; set; }
        public string cost_by { get; set; }
        /// <summary>
        /// The value and weight limits are nullable, so a delivery with no such limit deserializes
        /// with null rather than 0.
        /// </summary>
        public decimal? products_min_value { get; set; }
        public decimal? products_max_value { get; set; }
        public decimal? max_weight { get; set; }
        public string parametr { get; set; }
    }
}
