/*
 * Image list of a product: main and o child elements both land in Items as strings, in document
 * order. XmlChoiceIdentifier records in the parallel ItemsElementName array which of the two names
 * each entry came from. ItemsElementName is not read from the XML itself, so index i in both
 * arrays describes the same element.
 */
namespace ixraLio.objekty.online.Gatito.NowyDuzyXML {
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true)]
    public class offersOImgs {

        private string[] itemsField;

        private ItemsChoiceType[] itemsElementNameField;

        [System.Xml.Serialization.XmlElementAttribute("main", typeof(string))]
        [System.Xml.Serialization.XmlElementAttribute("o", typeof(string))]
        [System.Xml.Serialization.XmlChoiceIdentifierAttribute("ItemsElementName")]
        public string[] Items {
            get {
                return this.itemsField;
            }
            set {
                this.itemsField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute("ItemsElementName")]
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public ItemsChoiceType[] ItemsElementName {
            get {
                return this.itemsElementNameField;
            }
            set {
                this.itemsElementNameField = value;
            }
        }
    }

}
