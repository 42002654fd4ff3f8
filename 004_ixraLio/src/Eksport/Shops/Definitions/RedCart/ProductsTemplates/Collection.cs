/*
 * Holds product template shapes: a counted list of templates, each with an id, name and ordering
 * settings.
 */
using Newtonsoft.Json;
using System.Collections.Generic;
using System.Reflection;

namespace ixraLio.Eksport.Shops.Definitions.RedCart.ProductsTemplates
{
    [Obfuscation]
    public class Collection
    {
        public int count { get; set; }
        public List<Products_Templates> products_templates { get; set; }

    }

    [Obfuscation]
    public class Products_Templates
    {
        public int id { get; set; }
        public string name { get; set; }
        public string ordering_type { get; set; }
        public int ordering { get; set; }

    }

    /// <summary>
    /// Response carries only a count and bare int ids, not full template records.
    /// </summary>
    [Obfuscation]
    public class Response
    {
        public int count { get; set; }
        public List<int> id { get; set; }
    }
}
