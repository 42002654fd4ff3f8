/*
 * Carries a single category name as the body for adding a category.
 */
using System.Reflection;

namespace ixraLio.Eksport.Shops.Definitions.Linnworks.Inventory
{
    [Obfuscation(ApplyToMembers = true, Exclude = true)]
    public class AddCategory
    {
        public string categoryName { get; set; }
    }
}
