/*
 * Holds a category's SEO data as read from JSON; the alias carries only a pol string, while the
 * other three stay untyped arrays.
 */
using Newtonsoft.Json;

namespace ixraLio.Eksport.Interface.Kategorie.Response.AtomStoreREST.AddCategories
{
    public class Seo
    {
        public Alias alias { get; set; }
        public object[] title { get; set; }
        public object[] keywords { get; set; }
        public object[] description { get; set; }
    }

    public class Alias
    {
        public string pol { get; set; }
    }

}
