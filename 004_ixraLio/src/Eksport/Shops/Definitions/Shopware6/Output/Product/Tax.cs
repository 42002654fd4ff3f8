/*
 * Tax entry carried in product data. Tax holds the rate, name, position and untyped relations. Its
 * Extensions1 groups Foreignkeys1 and Internal_Mapping_Storage, and each of those holds an untyped
 * extensions array and an apiAlias.
 */
using System;

namespace ixraLio.Eksport.Shops.Definitions.Shopware6.Output.Product
{
    public class Tax
    {
        public Extensions1 extensions { get; set; }
        public string _uniqueIdentifier { get; set; }
        public object versionId { get; set; }
        public object[] translated { get; set; }
        public DateTime? createdAt { get; set; }
        public DateTime? updatedAt { get; set; }
        /// <summary>
        /// taxRate is an int, so the rate holds whole numbers only.
        /// </summary>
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

    public class Extensions1
    {
        public Foreignkeys1 foreignKeys { get; set; }
        public Internal_Mapping_Storage internal_mapping_storage { get; set; }
    }

    public class Foreignkeys1
    {
        public object[] extensions { get; set; }
        public string apiAlias { get; set; }
    }

    public class Internal_Mapping_Storage
    {
        public object[] extensions { get; set; }
        /// <summary>
        /// apiAlias is object here, whereas Foreignkeys1 types it as string.
        /// </summary>
        public object apiAlias { get; set; }
    }
}
