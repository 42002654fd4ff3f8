/*
 * Data holder for a payment method: names and description in both plain and translated form,
 * handler identifiers, position, active and capability flags, and untyped relation fields.
 * Extensions17 nests a Foreignkeys17 and an Internal_Mapping_Storage10, and each of those holds
 * only an apiAlias.
 */
using System;

namespace ixraLio.Eksport.Shops.Definitions.Shopware6.Output.OrderListPOST
{
    public class Paymentmethod
    {
        public Extensions17 extensions { get; set; }
        public string _uniqueIdentifier { get; set; }
        public object versionId { get; set; }
        /// <summary>
        /// Translated9 repeats name, distinguishableName and description, so the same text can
        /// appear twice on one object.
        /// </summary>
        public Translated9 translated { get; set; }
        public DateTime? createdAt { get; set; }
        public DateTime? updatedAt { get; set; }
        public string pluginId { get; set; }
        public string handlerIdentifier { get; set; }
        public string name { get; set; }
        public string distinguishableName { get; set; }
        public string description { get; set; }
        /// <summary>
        /// Non-nullable int, so it defaults to 0 when unset.
        /// </summary>
        public int position { get; set; }
        public bool active { get; set; }
        public bool afterOrderEnabled { get; set; }
        public object plugin { get; set; }
        public object translations { get; set; }
        public object orderTransactions { get; set; }
        public object customers { get; set; }
        public object salesChannelDefaultAssignments { get; set; }
        public object salesChannels { get; set; }
        public object availabilityRule { get; set; }
        public string availabilityRuleId { get; set; }
        public string mediaId { get; set; }
        public object media { get; set; }
        public string formattedHandlerIdentifier { get; set; }
        public string shortName { get; set; }
        public string technicalName { get; set; }
        public object appPaymentMethod { get; set; }
        /// <summary>
        /// Plain bools default to false when unset, so an absent flag reads the same as an explicit
        /// false.
        /// </summary>
        public bool synchronous { get; set; }
        public bool asynchronous { get; set; }
        public bool prepared { get; set; }
        public bool refundable { get; set; }
        public bool recurring { get; set; }
        public string id { get; set; }
        public string apiAlias { get; set; }
    }

    public class Extensions17
    {
        public Foreignkeys17 foreignKeys { get; set; }
        public Internal_Mapping_Storage10 internal_mapping_storage { get; set; }
    }

    public class Foreignkeys17
    {
        public string apiAlias { get; set; }
    }

    public class Internal_Mapping_Storage10
    {
        /// <summary>
        /// Typed object, unlike the string apiAlias in Foreignkeys17, so a value of any type can be
        /// held here.
        /// </summary>
        public object apiAlias { get; set; }
    }

}
