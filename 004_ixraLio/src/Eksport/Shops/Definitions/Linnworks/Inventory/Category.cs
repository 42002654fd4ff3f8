/*
 * Describes a category by Guid and name. Both integer ids are nullable, so either may be absent.
 */
using System;
using System.Reflection;

namespace ixraLio.Eksport.Shops.Definitions.Linnworks.Inventory
{
    [Obfuscation(ApplyToMembers = true, Exclude = true)]
    public class Category
    {
        public Guid CategoryId { get; set; }

        public string CategoryName { get; set; }

        public int? StructureCategoryId { get; set; }

        public int? ProductCategoryId { get; set; }
    }
}
