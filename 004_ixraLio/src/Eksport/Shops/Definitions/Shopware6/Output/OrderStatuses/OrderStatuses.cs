/*
 * Describes the JSON of a list of order states: a total, the OrderStatus array and untyped
 * aggregations. Each state carries its name, technical name, state machine id and translated name,
 * with related records left as untyped object members.
 */
using System;

namespace ixraLio.Eksport.Shops.Definitions.Shopware6.Output.OrderStatuses
{
    public class OrderStatuses
    {
        public int total { get; set; }
        public OrderStatus[] data { get; set; }
        public object[] aggregations { get; set; }
    }

    public class OrderStatus
    {
        public Extensions extensions { get; set; }
        public string _uniqueIdentifier { get; set; }
        public object versionId { get; set; }
        public Translated translated { get; set; }
        /// <summary>
        /// createdAt is a non-nullable DateTime, unlike updatedAt: an absent key leaves
        /// DateTime.MinValue, and under Json.NET's default settings a JSON null cannot be read into
        /// it.
        /// </summary>
        public DateTime createdAt { get; set; }
        public DateTime? updatedAt { get; set; }
        public string name { get; set; }
        public string technicalName { get; set; }
        public string stateMachineId { get; set; }
        public object stateMachine { get; set; }
        public object fromStateMachineTransitions { get; set; }
        public object toStateMachineTransitions { get; set; }
        public object translations { get; set; }
        public object orders { get; set; }
        public object orderTransactionCaptures { get; set; }
        public object orderTransactionCaptureRefunds { get; set; }
        public object orderTransactions { get; set; }
        public object orderDeliveries { get; set; }
        public object fromStateMachineHistoryEntries { get; set; }
        public object toStateMachineHistoryEntries { get; set; }
        public object customFields { get; set; }
        public string id { get; set; }
        public string apiAlias { get; set; }
    }

    public class Extensions
    {
        public Foreignkeys foreignKeys { get; set; }
    }

    public class Foreignkeys
    {
        public object[] extensions { get; set; }
        public string apiAlias { get; set; }
    }

    public class Translated
    {
        public string name { get; set; }
        public Customfields customFields { get; set; }
    }

    /// <summary>
    /// Customfields has no members, so under Json.NET's default settings any custom-fields object
    /// maps to an empty instance and its keys are discarded.
    /// </summary>
    public class Customfields
    {
    }

}
