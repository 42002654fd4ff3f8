/*
 * Recursive category tree: Main holds the top-level nodes, and each Child nests its own list of
 * children to any depth.
 */
using System.Collections.Generic;

namespace ixraLio.Eksport.Shops.Definitions.ShoperRest.CategoriesTree
{
	 [System.Reflection.Obfuscation]
    public class Main
    {
        public List<Child> Tree { get; set; }
    }
	 [System.Reflection.Obfuscation]
    public class Child
    {
        public int id { get; set; }
        public List<Child> children { get; set; }
    }
}
