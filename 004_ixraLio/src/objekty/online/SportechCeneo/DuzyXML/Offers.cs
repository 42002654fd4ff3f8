/*
 * Maps the group and offer elements of the Sportech Ceneo feed for XmlSerializer. A group has a
 * name attribute and any number of o offers as direct children. Each offer takes category, name,
 * images, pictures, description and attributes from child elements. Its identifiers, two
 * name/value feature pairs, URL, price, VAT, flags and stock come from its own attributes. The
 * main image is an element whose address is in its url attribute. SportechCeneoConnector reads
 * only the o list of the group.
 */
using System.Xml.Serialization;

namespace ixraLio.objekty.online.SportechCeneo.DuzyXML
{
    /// <summary>
    /// No Serializable attribute is needed, because XmlSerializer only requires public types with
    /// public properties and a parameterless constructor, which the implicit one provides.
    /// </summary>
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    public class offersGroup {
        
        private offersGroupO[] oField;
        
        private string nameField;

        /// <summary>
        /// XmlElement("o") maps the array to o elements placed directly inside the group, with no
        /// wrapping element.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("o")]
        public offersGroupO[] o {
            get {
                return this.oField;
            }
            set {
                this.oField = value;
            }
        }
        
        /// <summary>
        /// Read from the name attribute of the group element, not from a child element.
        /// </summary>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string name {
            get {
                return this.nameField;
            }
            set {
                this.nameField = value;
            }
        }
    }

    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    public class offersGroupO {
        
        private string catField;
        
        private string nameField;
        
        /// <summary>
        /// imgs holds only the main image here; pics carries the additional pictures.
        /// </summary>
        private offersGroupOImgs imgsField;
        
        private offersGroupOPic[] picsField;
        
        private string descField;
        
        private offersGroupOA[] attrsField;
        
        private string idField;
        
        /// <summary>
        /// numer_kat and the feature pairs are free-text attributes, and each offer can hold only
        /// two name/value pairs.
        /// </summary>
        private string numer_katField;
        
        private string nazwa_cechy_1Field;
        
        private string wartosc_cechy_1Field;
        
        private string nazwa_cechy_2Field;
        
        private string wartosc_cechy_2Field;
        
        private string urlField;
        
        /// <summary>
        /// Price is parsed with invariant rules during loading: 149.99 loads, while 149,99 or an
        /// empty attribute fails the whole file. A missing attribute leaves 0.
        /// </summary>
        private decimal priceField;
        
        /// <summary>
        /// vat, avail and set are bytes, so any value outside 0–255, or a fractional or empty one,
        /// makes the whole file fail to load.
        /// </summary>
        private byte vatField;
        
        private byte availField;
        
        private byte setField;
        
        /// <summary>
        /// A fractional or empty stock stops deserialization.
        /// </summary>
        private int stockField;

        public string cat {
            get {
                return this.catField;
            }
            set {
                this.catField = value;
            }
        }
        
        public string name {
            get {
                return this.nameField;
            }
            set {
                this.nameField = value;
            }
        }
        
        public offersGroupOImgs imgs {
            get {
                return this.imgsField;
            }
            set {
                this.imgsField = value;
            }
        }
        
        /// <summary>
        /// pics is a wrapper element with repeated pic children. Without the wrapper the array
        /// stays null, and with an empty wrapper it is an empty array.
        /// </summary>
        [System.Xml.Serialization.XmlArrayItemAttribute("pic", IsNullable=false)]
        public offersGroupOPic[] pics {
            get {
                return this.picsField;
            }
            set {
                this.picsField = value;
            }
        }

        public string desc {
            get {
                return this.descField;
            }
            set {
                this.descField = value;
            }
        }
        
        /// <summary>
        /// attrs is a wrapper of repeated a items and is handled the same way as pics.
        /// </summary>
        [System.Xml.Serialization.XmlArrayItemAttribute("a", IsNullable=false)]
        public offersGroupOA[] attrs {
            get {
                return this.attrsField;
            }
            set {
                this.attrsField = value;
            }
        }
        
        /// <summary>
        /// XmlAttribute makes id and each property after it come from attributes of o rather than
        /// from child elements.
        /// </summary>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string id {
            get {
                return this.idField;
            }
            set {
                this.idField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string numer_kat {
            get {
                return this.numer_katField;
            }
            set {
                this.numer_katField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string nazwa_cechy_1 {
            get {
                return this.nazwa_cechy_1Field;
            }
            set {
                this.nazwa_cechy_1Field = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string wartosc_cechy_1 {
            get {
                return this.wartosc_cechy_1Field;
            }
            set {
                this.wartosc_cechy_1Field = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string nazwa_cechy_2 {
            get {
                return this.nazwa_cechy_2Field;
            }
            set {
                this.nazwa_cechy_2Field = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string wartosc_cechy_2 {
            get {
                return this.wartosc_cechy_2Field;
            }
            set {
                this.wartosc_cechy_2Field = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string url {
            get {
                return this.urlField;
            }
            set {
                this.urlField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public decimal price {
            get {
                return this.priceField;
            }
            set {
                this.priceField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public byte vat {
            get {
                return this.vatField;
            }
            set {
                this.vatField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public byte avail {
            get {
                return this.availField;
            }
            set {
                this.availField = value;
            }
        }
        
        /// <summary>
        /// A property named set is allowed because set is a keyword only inside accessor positions,
        /// and XmlSerializer maps it to the set attribute.
        /// </summary>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public byte set {
            get {
                return this.setField;
            }
            set {
                this.setField = value;
            }
        }
        
        /// <summary>
        /// int accepts negatives and values up to 2147483647, so a stock of -1 loads.
        /// </summary>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public int stock {
            get {
                return this.stockField;
            }
            set {
                this.stockField = value;
            }
        }
    }

    /// <summary>
    /// Wraps the single main image element of an offer.
    /// </summary>
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    public class offersGroupOImgs {
        
        private offersGroupOImgsMain mainField;

        public offersGroupOImgsMain main {
            get {
                return this.mainField;
            }
            set {
                this.mainField = value;
            }
        }
    }

    /// <summary>
    /// No text content of the main image is mapped; its address comes only from the url attribute.
    /// </summary>
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    public class offersGroupOImgsMain {
        
        private string urlField;
        
        /// <summary>
        /// A missing url attribute leaves null rather than failing.
        /// </summary>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string url {
            get {
                return this.urlField;
            }
            set {
                this.urlField = value;
            }
        }
    }
}
