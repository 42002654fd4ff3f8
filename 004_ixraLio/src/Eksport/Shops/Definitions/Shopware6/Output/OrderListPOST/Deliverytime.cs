/*
 * Data holder for a delivery time record with id, timestamps, name, a min-max range and a unit,
 * while its relation fields are untyped objects.
 */
using System;

namespace ixraLio.Eksport.Shops.Definitions.Shopware6.Output.OrderListPOST
{
    public class Deliverytime
    {
        public string _uniqueIdentifier { get; set; }
        public object versionId { get; set; }
        public DateTime? createdAt { get; set; }
        public DateTime? updatedAt { get; set; }
        public string name { get; set; }
        /// <summary>
        /// Nullable, so a missing bound stays null rather than 0.
        /// </summary>
        public decimal? min { get; set; }
        public decimal? max { get; set; }
        public string unit { get; set; }
        public object shippingMethods { get; set; }
        public object translations { get; set; }
        public object products { get; set; }
        public object customFields { get; set; }
        public string id { get; set; }
        public string apiAlias { get; set; }
    }

}
