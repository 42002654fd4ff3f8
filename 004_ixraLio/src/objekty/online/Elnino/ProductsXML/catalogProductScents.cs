/*
 * Maps a product's scents element into three string lists for XmlSerializer. Each of top, middle
 * and base is a wrapper element whose scent children become the list entries, and an absent
 * wrapper leaves its list null.
 */
using System.Xml.Serialization;
using System.Collections.Generic;

namespace ixraLio.objekty.online.Elnino.ProductsXML
{
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true)]
    public class catalogProductScents
    {
        private List<string> topField;
        private List<string> middleField;
        private List<string> baseField;

        /// <remarks/>
        [System.Xml.Serialization.XmlArrayItemAttribute("scent", IsNullable = false)]
        public List<string> top { get{return this.topField;} set{this.topField = value;} }
        /// <remarks/>
        [System.Xml.Serialization.XmlArrayItemAttribute("scent", IsNullable = false)]
        public List<string> middle { get{return this.middleField;} set{this.middleField = value;} }
        /// <remarks/>
        [System.Xml.Serialization.XmlArrayItemAttribute("scent", IsNullable = false)]
        public List<string> @base { get{return this.baseField;} set{this.baseField = value;} }
    }
}
