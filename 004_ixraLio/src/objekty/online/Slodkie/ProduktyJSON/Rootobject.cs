/*
 * Shapes for the Slodkie product JSON. data holds products with tiered prices and attributes keyed
 * by string. The file written by PobierzProdukty has only data, so meta stays null when that file
 * is read.
 */
using System.Collections.Generic;

namespace ixraLio.objekty.online.Slodkie.ProduktyJSON
{
    public class Rootobject
    {
        public Product[] data { get; set; }
        public Meta meta { get; set; }
    }

    public class Product
    {
        public string sku { get; set; }
        public string name { get; set; }
        public string category { get; set; }
        public string description_html { get; set; }
        public string thumbnail { get; set; }
        public Dictionary<string, Atrybut> attributes { get; set; }
        public string[] images { get; set; }
        /// <summary>
        /// Each Cena is one price tier with its min_qty. The price stays a string, so callers must
        /// parse it.
        /// </summary>
        public Cena[] prices { get; set; }
        /// <summary>
        /// Nullable, so a missing key reads as null instead of false.
        /// </summary>
        public bool? price_disabled { get; set; }
        public string price_label { get; set; }
    }

    public class Atrybut
    {
        public int id { get; set; }
        public string name { get; set; }
        public string slug { get; set; }
        public int position { get; set; }
        public bool visible { get; set; }
        public bool variation { get; set; }
        public string[] options { get; set; }
    }

    public class Cena
    {
        public int min_qty { get; set; }
        public string price { get; set; }
        public string currency { get; set; }
    }

    public class Meta
    {
        public int count { get; set; }
        public int page { get; set; }
        public int per_page { get; set; }
    }
}
