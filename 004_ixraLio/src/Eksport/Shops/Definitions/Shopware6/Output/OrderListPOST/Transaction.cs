/*
 * Data holder for a payment transaction on an order: ids, an Amount, the Paymentmethod, its
 * Statemachinestate2 state and an Extensions16 with foreign keys.
 */
using System;

namespace ixraLio.Eksport.Shops.Definitions.Shopware6.Output.OrderListPOST
{
    public class Transaction
    {
        public Extensions16 extensions { get; set; }
        public string _uniqueIdentifier { get; set; }
        public string versionId { get; set; }
        public DateTime? createdAt { get; set; }
        public DateTime? updatedAt { get; set; }
        public string orderId { get; set; }
        public string orderVersionId { get; set; }
        public string paymentMethodId { get; set; }
        /// <summary>
        /// Holds price, quantity, total and taxes; paymentMethod and stateMachineState sit beside
        /// their ids paymentMethodId and stateId.
        /// </summary>
        public Amount amount { get; set; }
        public Paymentmethod paymentMethod { get; set; }
        public object order { get; set; }
        public Statemachinestate2 stateMachineState { get; set; }
        public string stateId { get; set; }
        public object captures { get; set; }
        public object customFields { get; set; }
        public string id { get; set; }
        public string apiAlias { get; set; }
    }
}
