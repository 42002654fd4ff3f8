/*
 * Group option record shapes, member for member the same as those in the Group namespace but
 * declared as separate types. Values from one therefore cannot be assigned to the other without
 * copying each property. Datum links to Extensions, which holds Foreignkeys, and to Translated.
 */
using System;

namespace ixraLio.Eksport.Shops.Definitions.Shopware6.Output.GroupOption
{
    public class Datum
    {
        public Extensions extensions { get; set; }
        public string _uniqueIdentifier { get; set; }
        public object versionId { get; set; }
        public Translated translated { get; set; }
        public DateTime? createdAt { get; set; }
        public DateTime? updatedAt { get; set; }
        public string groupId { get; set; }
        public string name { get; set; }
        /// <summary>
        /// Nullable int, so null means no position was set, which is distinct from position 0.
        /// </summary>
        public int? position { get; set; }
        public object colorHexCode { get; set; }
        public object mediaId { get; set; }
        /// <summary>
        /// group is an untyped object, so any nested group data needs casting.
        /// </summary>
        public object group { get; set; }
        public object translations { get; set; }
        public object productConfiguratorSettings { get; set; }
        public object productProperties { get; set; }
        public object productOptions { get; set; }
        public object media { get; set; }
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
        public int? position { get; set; }
    }
}
