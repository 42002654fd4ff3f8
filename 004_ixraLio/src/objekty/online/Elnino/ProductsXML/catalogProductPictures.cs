/*
 * Holds a product's pictures element for XmlSerializer: its flask_front and shade children are
 * each read as one string, and a missing child leaves its property null.
 */
using System.Xml.Serialization;

namespace ixraLio.objekty.online.Elnino.ProductsXML
{
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true)]
    public class catalogProductPictures
    {
        private string flask_frontField;
        /// <summary>
        /// Separate from catalogProduct.shade; this one is the shade element inside pictures.
        /// </summary>
        private string shadeField;

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("flask_front", typeof(string))]
        public string flask_front { get {return this.flask_frontField;} set{this.flask_frontField = value;} }
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("shade", typeof(string))]
        public string shade { get{return this.shadeField;} set{this.shadeField = value;} }
    }
}
