/*
 * Root type for XmlSerializer when reading the older product XML: an unnamespaced html element
 * whose body holds the product list.
 */
namespace ixraLio.objekty.online.Gatito.DuzyXML {    
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true)]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="", IsNullable=false)]
    public class html {
        
        private htmlBody bodyField;
        
        public htmlBody body {
            get {
                return this.bodyField;
            }
            set {
                this.bodyField = value;
            }
        }
    }
}
