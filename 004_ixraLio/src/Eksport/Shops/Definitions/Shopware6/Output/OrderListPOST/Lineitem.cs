/*
 * Data holder for one order line item: ids linking it to its order, product and parent, quantity
 * and prices, a Price1 breakdown, and a Payload with product details. Several relation fields are
 * left as untyped object, states is a plain string array, and no logic is attached.
 */
using System;

namespace ixraLio.Eksport.Shops.Definitions.Shopware6.Output.OrderListPOST
{
    public class Lineitem
    {
        public string _uniqueIdentifier { get; set; }
        public string versionId { get; set; }
        public DateTime? createdAt { get; set; }
        public DateTime? updatedAt { get; set; }
        public string orderId { get; set; }
        public string identifier { get; set; }
        public string referencedId { get; set; }
        public string productId { get; set; }
        public object promotionId { get; set; }
        /// <summary>
        /// quantity is a nullable decimal, while unitPrice and totalPrice are non-nullable floats
        /// that default to 0 when unset.
        /// </summary>
        public decimal? quantity { get; set; }
        public float unitPrice { get; set; }
        public float totalPrice { get; set; }
        public string label { get; set; }
        public object description { get; set; }
        public bool good { get; set; }
        public bool removable { get; set; }
        public string coverId { get; set; }
        public bool stackable { get; set; }
        public int position { get; set; }
        /// <summary>
        /// Carries the nested unit price, quantity, total and tax arrays, beside the flat unitPrice
        /// and totalPrice above.
        /// </summary>
        public Price1 price { get; set; }
        public Payload payload { get; set; }
        public object parentId { get; set; }
        public object parent { get; set; }
        public string type { get; set; }
        public object order { get; set; }
        public object orderDeliveryPositions { get; set; }
        public object cover { get; set; }
        public object product { get; set; }
        public string[] states { get; set; }
        public object downloads { get; set; }
        public object promotion { get; set; }
        public string orderVersionId { get; set; }
        public string productVersionId { get; set; }
        public string parentVersionId { get; set; }
        public string id { get; set; }
        public string apiAlias { get; set; }
    }

}
