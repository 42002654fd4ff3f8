/*
 * Reads every scent child found directly under its element into the scent list, keeping document
 * order.
 */
using System.Xml.Serialization;
using System.Collections.Generic;

namespace ixraLio.objekty.online.Elnino.ProductsXML
{
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true)]
    public class catalogProductScentsTop
    {
        private List<string> scentField;

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("scent")]
        public List<string> scent { get {return this.scentField;} set {this.scentField = value;} }
    }
}
