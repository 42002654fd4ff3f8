/*
 * Mirrors the JSON product record that GetProductDescription deserializes with Json.NET: a root
 * with text fields, an EAN list, media with photos, and attributes whose values may carry an
 * explanation. Nested objects and arrays stay null when the reply omits them.
 */
namespace ixraLio.objekty.online.Profisell.ProductInfo
{
    public partial class Rootobject
    {
        /// <summary>
        /// An int here, while the EAN lookup reply carries the product id as a string.
        /// </summary>
        public int productId { get; set; }
        public string type { get; set; }
        public string brand { get; set; }
        public string name { get; set; }
        public string tradeName { get; set; }
        public string model { get; set; }
        public string partNumber { get; set; }
        public string categoryPath { get; set; }
        public string shortDescription { get; set; }
        public Multimediadescription multimediaDescription { get; set; }
        public string verify { get; set; }
        public string[] eans { get; set; }
        public Media media { get; set; }
        /// <summary>
        /// The description builder reads only the name and the first entry of values of each
        /// attribute.
        /// </summary>
        public Attribute[] attributes { get; set; }
    }

    public partial class Multimediadescription
    {
        public string content { get; set; }
        public string dedicated { get; set; }
        public string stylesheetlink { get; set; }
    }

    public partial class Media
    {
        public Photo[] photos { get; set; }
        public string[] pressReleases { get; set; }
    }

    public partial class Photo
    {
        public Details details { get; set; }
        public string link { get; set; }
        public string type { get; set; }
    }

    public partial class Details
    {
        public string md5 { get; set; }
    }

    public partial class Attribute
    {
        public string description { get; set; }
        public string group { get; set; }
        public string name { get; set; }
        /// <summary>
        /// Non-nullable, so a reply without this key leaves it false.
        /// </summary>
        public bool primary { get; set; }
        public Value[] values { get; set; }
    }

    public partial class Value
    {
        public Explanation explanation { get; set; }
        public string value { get; set; }
    }

    public partial class Explanation
    {
        public string description { get; set; }
        public string logo { get; set; }
    }
}
