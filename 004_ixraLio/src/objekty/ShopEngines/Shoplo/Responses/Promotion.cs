/*
 * Describes one promotion with an active window, a creation time and integer-coded type, value and
 * target. The dates are DateTime, unlike the string dates in Promotion2.
 */
using System;

namespace ixraLio.objekty.ShopEngines.Shoplo.Responses
{
    public class Promotion
    {
        public int id { get; set; }
        public string title { get; set; }
        public DateTime start_at { get; set; }
        public DateTime finish_at { get; set; }
        public int promotion_type { get; set; }
        public int promotion_value { get; set; }
        public int promotion_on_type { get; set; }
        public string promotion_on_value { get; set; }
        public int activate { get; set; }
        public DateTime created_at { get; set; }
    }
}
