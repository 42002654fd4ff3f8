/*
 * Group record shapes. Datum carries one entry with its groupId, name, position and untyped
 * relations. Extensions holds a Foreignkeys, and Translated keeps a subset made of name and
 * position. Only plain properties exist, with no behaviour.
 */
using System;

namespace ixraLio.Eksport.Shops.Definitions.Shopware6.Output.Group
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
        /// position is int? here and in Translated, so a missing position stays null and differs
        /// from 0.
        /// </summary>
        public int? position { get; set; }
        public object colorHexCode { get; set; }
        public object mediaId { get; set; }
        public object group { get; set; }
        public object translations { get; set; }
        public object productConfiguratorSettings { get; set; }
        public object productProperties { get; set; }
        public object productOptions { get; set; }
        public object media { get; set; }
        /// <summary>
        /// customFields is object, so no typed custom-field class applies to this record.
        /// </summary>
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
