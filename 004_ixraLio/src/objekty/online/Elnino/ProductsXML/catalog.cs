/*
 * Maps the root catalog element, which has no namespace, for XmlSerializer: each product child
 * sits directly under the root and fills the product array, and the lang attribute is kept as raw
 * text. ElninoConnector.SerializeProductsXML returns only product from it.
 */
using System.Xml.Serialization;

namespace ixraLio.objekty.online.Elnino.ProductsXML
{
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true)]
    [System.Xml.Serialization.XmlRootAttribute(Namespace = "", IsNullable = false)]
    public class catalog
    {
        private catalogProduct[] productField;
        private string langField;

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("product")]
        public catalogProduct[] product { get { return this.productField;} set {this.productField = value;} }
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string lang { get  {return this.langField;} set {this.langField = value;} }
    }
}
