/*
 * Root type for a feed whose top element is produkty in no namespace; NattecConnector deserializes
 * it and lists its items.
 */
namespace ixraLio.objekty.online.Nattec.DuzyXML {
    using System.Xml.Serialization;
    
    
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="", IsNullable=false)]
    public partial class produkty {
        
        private produktyProdukt[] produktField;
        
        /// <summary>
        /// Items are repeated produkt elements directly under the root, with no wrapping array
        /// element.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("produkt")]
        public produktyProdukt[] produkt {
            get {
                return this.produktField;
            }
            set {
                this.produktField = value;
            }
        }
    }
}
