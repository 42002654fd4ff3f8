/*
 * Plain property bags that match the JSON of a single product fetched by id: price blocks, tax,
 * attributes with localized values, and images. No attribute renames or guards any property, so
 * each one must match its JSON key by name. The non-nullable int, bool and float fields have no
 * way to hold a null.
 */
using System;

namespace ixraLio.Eksport.Interface.Produkt.Response.AtomStoreREST.GetProductById
{
    /// <summary>
    /// Types in this namespace share names with those in the GetProducts namespace but not their
    /// shapes. Here prices are float and nothing is nullable, so the two sets are not
    /// interchangeable.
    /// </summary>
    public class Price1
    {
        /// <summary>
        /// A float keeps about seven significant digits, so 19.99 is stored as roughly 19.9899998.
        /// Round before comparing these values or summing them with decimal prices.
        /// </summary>
        public float netto { get; set; }
        /// <summary>
        /// Typed float like netto, so brutto keeps its fractional part.
        /// </summary>
        public float brutto { get; set; }
    }

    public class Default
    {
        public float netto { get; set; }
        public float brutto { get; set; }
    }

    public class Special
    {
        /// <summary>
        /// netto and brutto are typed object, so they hold whatever the JSON gives, such as a
        /// number or null. Readers must convert them before doing arithmetic.
        /// </summary>
        public object netto { get; set; }
        public object brutto { get; set; }
        public bool no_return { get; set; }
    }

    public class Suggested
    {
        public float netto { get; set; }
        public float brutto { get; set; }
    }

    public class Tax
    {
        /// <summary>
        /// rate is an int, so it holds whole percentages only.
        /// </summary>
        public int rate { get; set; }
        public bool excluded { get; set; }
        public bool released { get; set; }
    }

    public class Purchase
    {
        public float netto { get; set; }
        public float brutto { get; set; }
    }

   
    public class Service
    {
        public object id { get; set; }
        public object code { get; set; }
    }

    public class Attribute
    {
        public int id { get; set; }
        public string code { get; set; }
        public string type { get; set; }
        public Name2 name { get; set; }
        /// <summary>
        /// values is an array, and the text of each entry sits at values[i].value.pol.
        /// </summary>
        public Value[] values { get; set; }
    }

    public class Name2
    {
        public string pol { get; set; }
    }

    public class Value
    {
        public int id { get; set; }
        public string code { get; set; }
        public Value1 value { get; set; }
    }

    public class Value1
    {
        public string pol { get; set; }
    }

    public class Image
    {
        public int id { get; set; }
        public object[] externals { get; set; }
        public string url { get; set; }
        public Title1 title { get; set; }
        public Description2 description { get; set; }
        public string hash { get; set; }
        public string type { get; set; }
        public object[] stores_exclusions { get; set; }
    }

    public class Title1
    {
        public string pol { get; set; }
    }

    public class Description2
    {
        public string pol { get; set; }
    }

    public class External
    {
        public string module { get; set; }
        public string external_id { get; set; }
        public string name { get; set; }
    }
}
