/*
 * Holds a counted list of template values; each entry has its own id, a pt_id, a name, help text
 * and an int ordering.
 */
using Newtonsoft.Json;
using System.Collections.Generic;
using System.Reflection;

namespace ixraLio.Eksport.Shops.Definitions.RedCart.ProductsTemplatesValues
{
	[Obfuscation]
	public class Collection
    {
        public int count { get; set; }
        public List<Products_Templates_Values> products_templates_values { get; set; }
    }

    [Obfuscation]
    public class Products_Templates_Values
    {

        public int id { get; set; }
        public int pt_id { get; set; }
        public string name { get; set; }
        public string help { get; set; }
        public int ordering { get; set; }

    }
}
