/*
 * Unit record. Datum holds a short code, a name and untyped relations, and links to Extensions
 * with Foreignkeys. Translated pairs shortCode and name with a Customfields instance.
 */
using System;

namespace ixraLio.Eksport.Shops.Definitions.Shopware6.Output.Unit
{
    public class Datum
    {
        public Extensions extensions { get; set; }
        public string _uniqueIdentifier { get; set; }
        public object versionId { get; set; }
        public DateTime? createdAt { get; set; }
        public DateTime? updatedAt { get; set; }
        public string shortCode { get; set; }
        public string name { get; set; }
        public object translations { get; set; }
        public object products { get; set; }
        /// <summary>
        /// customFields on Datum is object, whereas Translated uses the member-less Customfields
        /// class.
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
        public string shortCode { get; set; }
        public string name { get; set; }
        public Customfields customFields { get; set; }
    }
    /// <summary>
    /// Has no members, so it carries no values of its own.
    /// </summary>
    public class Customfields
    {
    }
}
