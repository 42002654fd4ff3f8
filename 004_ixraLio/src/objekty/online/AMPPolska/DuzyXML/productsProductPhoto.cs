/*
 * Holds one photo entry of a product: two numeric attributes plus the element's own text, which
 * XmlText places in Value.
 */
using System.Xml.Serialization;

namespace ixraLio.objekty.online.AMPPolska.DuzyXML
{
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    public class productsProductPhoto {
        
        private int idField;
        
        private byte mainField;
        
        private string valueField;
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public int id {
            get {
                return this.idField;
            }
            set {
                this.idField = value;
            }
        }
        
        /// <summary>
        /// main is a byte, so its attribute must be a whole number from 0 to 255.
        /// </summary>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public byte main {
            get {
                return this.mainField;
            }
            set {
                this.mainField = value;
            }
        }
        
        /// <summary>
        /// Value receives the text between the element's tags rather than a child element.
        /// </summary>
        [System.Xml.Serialization.XmlTextAttribute()]
        public string Value {
            get {
                return this.valueField;
            }
            set {
                this.valueField = value;
            }
        }
    }
}
