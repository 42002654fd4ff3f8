/*
 * Warehouse record. Datum holds a code, technical name, name, priority and timestamps, and has no
 * extensions or translated property. Extensions, Foreignkeys and Translated are declared alongside
 * it as plain shapes.
 */
using System;

namespace ixraLio.Eksport.Shops.Definitions.Shopware6.Output.Warehouse
{
    public class Datum
    {
        public string _uniqueIdentifier { get; set; }
        public object versionId { get; set; }
        public DateTime? createdAt { get; set; }
        public DateTime? updatedAt { get; set; }
        public string code { get; set; }
        public string technicalName { get; set; }
        public string name { get; set; }
        /// <summary>
        /// priority is an int and defaults to 0 when unassigned.
        /// </summary>
        public int priority { get; set; }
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
    }
}
