/*
 * Body of the html root for XmlSerializer; its products wrapper element is read as an array with
 * one entry per product child element.
 */
namespace ixraLio.objekty.online.Gatito.DuzyXML {
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    public class htmlBody {
        
        private htmlBodyProduct[] productsField;
        
        [System.Xml.Serialization.XmlArrayItemAttribute("product", IsNullable=false)]
        public htmlBodyProduct[] products {
            get {
                return this.productsField;
            }
            set {
                this.productsField = value;
            }
        }
    }
}
