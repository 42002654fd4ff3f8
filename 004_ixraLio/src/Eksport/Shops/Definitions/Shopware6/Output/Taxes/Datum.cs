/*
 * Tax listing record. Datum has the same members as the Product namespace's Tax class, and its
 * Extensions holds only Foreignkeys. The classes are separate types, so a Datum cannot stand in
 * for a Tax without copying.
 */
using System;

namespace ixraLio.Eksport.Shops.Definitions.Shopware6.Output.Taxes
{
    public class Datum
    {
        public Extensions extensions { get; set; }
        public string _uniqueIdentifier { get; set; }
        public object versionId { get; set; }
        /// <summary>
        /// translated is an untyped object array here, not a Translated class.
        /// </summary>
        public object[] translated { get; set; }
        public DateTime? createdAt { get; set; }
        public DateTime? updatedAt { get; set; }
        public int taxRate { get; set; }
        public string name { get; set; }
        public int position { get; set; }
        public object products { get; set; }
        public object rules { get; set; }
        public object shippingMethods { get; set; }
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
}
