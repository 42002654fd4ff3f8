/*
 * Maps a product's set element, whose only mapped child, composition, is read as one string by
 * XmlSerializer.
 */
using System.Xml.Serialization;

namespace ixraLio.objekty.online.Elnino.ProductsXML
{
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true)]
    public class catalogProductSet
    {
        private string compositionField;

        /// <remarks/>
        public string composition { get {return this.compositionField;} set {this.compositionField = value;} }
    }
}
