/*
 * Maps an element whose scent children sit directly inside it, with no wrapper, into one string
 * list through XmlElement("scent").
 */
using System.Xml.Serialization;
using System.Collections.Generic;

namespace ixraLio.objekty.online.Elnino.ProductsXML
{
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true)]
    public class catalogProductScentsBase
    {
        private List<string> scentField;

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("scent")]
        public List<string> scent{ get{return this.scentField;} set{this.scentField = value;} }
    }
}
