/*
 * One attribute entry of a product: name comes from the name attribute of an a element and Value
 * from its text, so an a element with name x and text y gives name x and Value y.
 */
namespace ixraLio.objekty.online.Gatito.NowyDuzyXML {
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true)]
    public class offersOA {

        private string nameField;

        private string valueField;

        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string name {
            get {
                return this.nameField;
            }
            set {
                this.nameField = value;
            }
        }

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
