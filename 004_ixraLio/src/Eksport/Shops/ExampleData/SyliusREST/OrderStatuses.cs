/*
 * Supplies a fixed set of three order statuses. Each pairs a numeric Id and a display Name with
 * the RealName text that serves as the status value itself. The constructor builds the list, and
 * the get-only Statuses property returns that same instance, so a caller that changes it changes
 * it for this object.
 */
using Newtonsoft.Json;
using System.Collections.Generic;

namespace ixraLio.Eksport.Shops.ExampleData.SyliusREST
{
    [System.Reflection.Obfuscation]
    public class OrderStatuses
    {
        private List<OrderStatusDefinition> statuses { get; set; }
        public List<OrderStatusDefinition> Statuses => statuses;

        public OrderStatuses()
        {
            statuses = new List<OrderStatusDefinition>();
            statuses.Add(new OrderStatusDefinition() { Id = 1, Name = "Nowe", RealName = "new" });
            statuses.Add(new OrderStatusDefinition() { Id = 2, Name = "Anulowane", RealName = "cancelled" });
            statuses.Add(new OrderStatusDefinition() { Id = 3, Name = "Zrealizowane", RealName = "fulfilled" });
        }

        /// <summary>
        /// Ids run from 1 to 3 in the order they are added, and RealName holds the lowercase state
        /// text.
        /// </summary>
        public class OrderStatusDefinition
        {
            public int Id { get; set; }
            public string Name { get; set; }
            public string RealName { get; set; }
        }
    }
}
