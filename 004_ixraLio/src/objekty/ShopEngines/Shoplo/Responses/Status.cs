/*
 * Data shapes for order statuses: Statuses matches a response whose order_statuses key holds a
 * list, and each entry becomes a Status.
 */
using System;
using System.Collections.Generic;

namespace ixraLio.objekty.ShopEngines.Shoplo.Responses
{
    public class Status
    {
        public int id { get; set; }
        public string name { get; set; }
        public string url { get; set; }
        public string color { get; set; }
        /// <summary>
        /// Plain ints, so a JSON null here throws rather than reading as 0.
        /// </summary>
        public int send_mail { get; set; }
        public int mail_template { get; set; }
        public int change_type { get; set; }
        public DateTime created_at { get; set; }
        public DateTime updated_at { get; set; }
    }

    public class Statuses
    {
        public IList<Status> order_statuses {  get; set; }
    }
}
