/*
 * Body of a new category: parent_id, which is 0 when unset, and a pl_PL translation with the name
 * and an active flag.
 */
namespace ixraLio.Eksport.Shops.Definitions.ShoperRest.Manage.Categories
{
    public class Category
    {
        public int parent_id { get; set; }
        public ixraLio.Eksport.Shops.Definitions.ShoperRest.Manage.Categories.Translations translations { get; set; }
    }

    public class Pl_PL
    {
        public bool active { get; set; }
        public string name { get; set; }
    }

    public class Translations
    {
        public ixraLio.Eksport.Shops.Definitions.ShoperRest.Manage.Categories.Pl_PL pl_PL { get; set; }
    }
}
