/*
 * Serves as the XmlSerializer root for a Document element in no namespace, holding the
 * DocumentProdukt records read from or written to it.
 */
using System.Xml.Serialization;

namespace ixraLio.objekty.online.Sollux.DuzyXML
{
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [XmlRootAttribute(Namespace = "", IsNullable = false)]
    [XmlTypeAttribute(AnonymousType = true)]
    public class Document
    {

        private DocumentProdukt[] produktField;

        /// <summary>
        /// Each product is a bare, repeated Produkt child of the root, with no element wrapping the
        /// array.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("Produkt")]
        public DocumentProdukt[] Produkt
        {
            get
            {
                return this.produktField;
            }
            set
            {
                this.produktField = value;
            }
        }
    }
}
