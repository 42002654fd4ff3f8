/*
 * Property-only classes shaped like one product record and its nested categories, attributes and
 * media, with text fields in _en, _nl and _de variants; nothing here parses or checks values, so
 * every price, stock and id stays the raw string it was given.
 */
using System;

namespace ixraLio.objekty.online.QUASANIA.Produkty2
{
    /// <summary>
    /// Wrapper whose only content is the array of product records in Property1.
    /// </summary>
    public class Rootobject
    {
        public Class1[] Property1 { get; set; }
    }

    public class Class1
    {
        public string id { get; set; }
        public string name_en { get; set; }
        public string name_nl { get; set; }
        public string name_de { get; set; }
        public string brand { get; set; }
        public string ean { get; set; }
        /// <summary>
        /// Price, consumer_price and stock are strings, so any arithmetic or comparison needs a
        /// parse by the caller.
        /// </summary>
        public string price { get; set; }
        public string consumer_price { get; set; }
        public Category[] categories { get; set; }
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
        public string[] related { get; set; }
    }

    public class Category
    {
        public string id { get; set; }
        public string name_en { get; set; }
        public string name_nl { get; set; }
        public string name_de { get; set; }
        public string parent_id { get; set; }
        /// <summary>
        /// The only non-string member of Category; when it is never assigned it stays 0.
        /// </summary>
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
