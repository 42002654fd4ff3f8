/*
 * Property-only classes shaped like one page of a paged product listing: data holds the product
 * records, links holds the first, last, prev and next page addresses, and meta holds the paging
 * counters. Nothing here follows links or moves between pages; that is left to callers. Records
 * match the Produkty2 shape except that categories is a List rather than an array.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace ixraLio.objekty.online.QUASANIA.ProduktyJSON
{
    public class Rootobject
    {
        public Datum[] data { get; set; }
        public Links links { get; set; }
        public Meta meta { get; set; }
    }

    public class Links
    {
        public string first { get; set; }
        public string last { get; set; }
        public string prev { get; set; }
        public string next { get; set; }
    }

    public class Meta
    {
        /// <summary>
        /// All paging counters are strings; a caller comparing current_page with last_page must
        /// parse both first, since as text "10" sorts before "9".
        /// </summary>
        public string current_page { get; set; }
        public string from { get; set; }
        public string last_page { get; set; }
        public string path { get; set; }
        public string per_page { get; set; }
        public string to { get; set; }
        public string total { get; set; }
    }

    public class Datum
    {
        public string id { get; set; }
        public string name_en { get; set; }
        public string name_nl { get; set; }
        public string name_de { get; set; }
        public string brand { get; set; }
        public string ean { get; set; }
        public string price { get; set; }
        public string consumer_price { get; set; }
        /// <summary>
        /// A List, unlike attributes and media, so callers can add or remove categories after the
        /// record is built.
        /// </summary>
        public List<Category> categories { get; set; }
        public Attribute[] attributes { get; set; }
        public string product_family { get; set; }
        public string size_family { get; set; }
        public string description_en { get; set; }
        public string description_nl { get; set; }
        public string description_de { get; set; }
        public string image_1 { get; set; }
        public string image_2 { get; set; }
        public Medium[] media { get; set; }
        public string shipping_size { get; set; }
        public string stock { get; set; }
        /// <summary>
        /// related holds plain strings rather than nested records.
        /// </summary>
        public string[] related { get; set; }
    }

    public class Category
    {
        public string id { get; set; }
        public string name_en { get; set; }
        public string name_nl { get; set; }
        public string name_de { get; set; }
        public string parent_id { get; set; }
        public int parent_segment { get; set; }
        public string parent_name_en { get; set; }
        public string parent_name_nl { get; set; }
        public string parent_name_de { get; set; }
    }

    public class Attribute
    {
        public string id { get; set; }
        public string name_en { get; set; }
        public string name_nl { get; set; }
        public string name_de { get; set; }
        public string value_en { get; set; }
        public string value_nl { get; set; }
        public string value_de { get; set; }
    }

    public class Medium
    {
        public string url { get; set; }
        public string type { get; set; }
    }



}
