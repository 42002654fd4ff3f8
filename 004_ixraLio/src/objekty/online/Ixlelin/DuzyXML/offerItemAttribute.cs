/*
 * One named attribute of an offer item, in the form <attribute name="...">text</attribute>.
 */
using System.Xml.Serialization;

namespace ixraLio.objekty.online.Ixlelin.DuzyXML
{
    [System.Serializable]
    [System.ComponentModel.DesignerCategory("code")]
    [System.Xml.Serialization.XmlType(AnonymousType=true)]
    public class offerItemAttribute {
        
        private string nameField;
        
        private string valueField;
        
        /// <summary>
        /// XmlAttribute makes name an attribute of the element rather than a child element.
        /// </summary>
        [System.Xml.Serialization.XmlAttribute()]
        public string name {
            get {
                return this.nameField;
            }
            set {
                this.nameField = value;
            }
        }
        
        /// <summary>
        /// XmlText maps Value to the element's inner text; when reading, an element with no text
        /// leaves Value null.
        /// </summary>
        [System.Xml.Serialization.XmlText()]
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
