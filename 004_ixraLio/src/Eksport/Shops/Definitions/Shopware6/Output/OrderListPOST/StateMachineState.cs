/*
 * Data holder for a state machine state: display and technical names, the id of its state machine,
 * timestamps, a translated name and many untyped relation fields. Extensions18 groups a
 * Foreignkeys18 and an Internal_Mapping_Storage11, and Translated10 holds only the translated
 * name. Transaction.stateMachineState uses Statemachinestate2.
 */
using System;

namespace ixraLio.Eksport.Shops.Definitions.Shopware6.Output.OrderListPOST
{
    public class Statemachinestate2
    {
        public Extensions18 extensions { get; set; }
        public string _uniqueIdentifier { get; set; }
        public object versionId { get; set; }
        public Translated10 translated { get; set; }
        public DateTime? createdAt { get; set; }
        public DateTime? updatedAt { get; set; }
        public string name { get; set; }
        public string technicalName { get; set; }
        public string stateMachineId { get; set; }
        public object stateMachine { get; set; }
        /// <summary>
        /// The transition, history and order relation fields are object, so their contents stay
        /// untyped and must be cast or inspected before use.
        /// </summary>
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
        public string id { get; set; }
        public string apiAlias { get; set; }
    }

    public class Extensions18
    {
        public Foreignkeys18 foreignKeys { get; set; }
        public Internal_Mapping_Storage11 internal_mapping_storage { get; set; }
    }

    public class Foreignkeys18
    {
        public string apiAlias { get; set; }
    }

    public class Internal_Mapping_Storage11
    {
        /// <summary>
        /// Typed object, not string as in Foreignkeys18.
        /// </summary>
        public object apiAlias { get; set; }
    }

    /// <summary>
    /// Holds the same single name field as Translated8, kept as its own class.
    /// </summary>
    public class Translated10
    {
        public string name { get; set; }
    }

}
