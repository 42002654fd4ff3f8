/*
 * Maps one offer element of the offers document for XmlSerializer;
 * ProMediaConnector.PrzetworzDuzyXML returns a list of these. name, desc and cat are child
 * elements, imgs is a nested group, and attrs is a wrapped list. id, url, price, stock, set and
 * basket are attributes of the offer element itself.
 */
using System.Xml.Serialization;

namespace ixraLio.objekty.online.ProMedia.DuzyXML {

    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true)]
    public partial class offersO {

        /// <remarks/>
        private string nameField;

        /// <remarks/>
        private offersOImgs imgsField;

        /// <remarks/>
        private string descField;

        /// <remarks/>
        private string catField;

        /// <remarks/>
        private offersOA[] attrsField;

        /// <remarks/>
        private ushort idField;

        /// <remarks/>
        private string urlField;

        /// <remarks/>
        private decimal priceField;

        /// <remarks/>
        private ushort stockField;

        /// <remarks/>
        private string setField;

        /// <remarks/>
        private string basketField;


        /// <remarks/>
        public string name {
            get {
                return this.nameField;
            }
            set {
                this.nameField = value;
            }
        }

        /// <remarks/>
        public offersOImgs imgs {
            get {
                return this.imgsField;
            }
            set {
                this.imgsField = value;
            }
        }

        /// <remarks/>
        public string desc {
            get {
                return this.descField;
            }
            set {
                this.descField = value;
            }
        }

        /// <remarks/>
        public string cat {
            get {
                return this.catField;
            }
            set {
                this.catField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlArrayItemAttribute("a", IsNullable = false)]
        public offersOA[] attrs {
            // XmlArrayItem("a") makes attrs a wrapper element holding repeated <a> items.
            // IsNullable=false means null items are not written as nil elements.
            get {
                return this.attrsField;
            }
            set {
                this.attrsField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public ushort id {
            // id is a ushort attribute, so only whole numbers from 0 to 65535 load; a larger id
            // makes the whole document fail to deserialize.
            get {
                return this.idField;
            }
            set {
                this.idField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string url {
            // url is kept as text, and nothing here checks its form.
            get {
                return this.urlField;
            }
            set {
                this.urlField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public decimal price {
            // price is a decimal attribute parsed with XML number rules, so it needs a dot as the
            // decimal separator; a missing attribute leaves 0.
            get {
                return this.priceField;
            }
            set {
                this.priceField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public ushort stock {
            // stock is also a ushort, so a negative or fractional stock value fails the load, and
            // a missing one reads as 0.
            get {
                return this.stockField;
            }
            set {
                this.stockField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string set {
            // set and basket stay strings, so their values are kept as text with no parsing.
            get {
                return this.setField;
            }
            set {
                this.setField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string basket {
            get {
                return this.basketField;
            }
            set {
                this.basketField = value;
            }
        }
    }
}
