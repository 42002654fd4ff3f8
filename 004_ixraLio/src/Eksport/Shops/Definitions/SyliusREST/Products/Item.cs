/*
 * Models one product entry: its name, id and code, a list of Option, a decimal averageRating, a
 * list of Image, and a _Links1 whose Self1 holds the entry's href.
 */
namespace ixraLio.Eksport.Shops.Definitions.SyliusREST.Products
{
    using System.Collections.Generic;
    using System.Reflection;

    [Obfuscation(Feature = "renaming", ApplyToMembers = true)]
    public partial class Item
    {
        public string name { get; set; }

        public int id { get; set; }

        public string code { get; set; }

        public List<Option> options { get; set; }

        public decimal averageRating { get; set; }

        public List<Image> images { get; set; }

        public _Links1 _links { get; set; }
    }
}
