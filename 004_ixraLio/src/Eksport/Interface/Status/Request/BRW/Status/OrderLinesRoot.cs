/*
 * JSON body for BRW that lists order lines under "order_lines", each with its id and whether it is
 * accepted.
 */
using System.Collections.Generic;
using Newtonsoft.Json;

namespace ixraLio.Eksport.Interface.Status.Request.BRW.Status
{
    public class OrderLine
    {
        [JsonProperty("accepted")]
        public bool Accepted { get; set; }

        [JsonProperty("id")]
        public string Id { get; set; }
    }

    public class OrderLinesRoot
    {
        [JsonProperty("order_lines")]
        public List<OrderLine> OrderLines { get; set; }
    }
}
