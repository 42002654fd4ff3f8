/*
 * Maps one o element of the SoundStation offers feed for XmlSerializer. Category, name, images,
 * description and the attribute list come from child elements. Identifiers, URL, price, flags,
 * weight and stock are read from attributes of the o element itself. SoundStationConnector returns
 * these objects as a list. Numeric attributes are converted during loading, so one malformed value
 * fails the whole feed, while price and stock stay strings for the caller.
 */
namespace ixraLio.objekty.online.SoundStation.DuzyXML {
    using System.Xml.Serialization;

    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    public class offersO {
        
        private string catField;
        
        private string nameField;
        
        /// <summary>
        /// Holds the main image and the repeated i images; null when the offer has no imgs element.
        /// </summary>
        private offersOImgs imgsField;
        
        private string descField;
        
        /// <summary>
        /// Loaded from an attrs wrapper with repeated a items: null when the wrapper is missing,
        /// and an empty array when it has no items.
        /// </summary>
        private offersOA[] attrsField;
        
        private string idField;
        
        private string new_idField;
        
        private string urlField;
        
        /// <summary>
        /// Price keeps the attribute's text, so both 99.90 and 99,90 load unchanged.
        /// </summary>
        private string priceField;
        
        /// <summary>
        /// avail, set and basket are bytes, so only whole numbers from 0 to 255 load. A value such
        /// as 1.0 or an empty attribute aborts the load, and a missing attribute leaves 0.
        /// </summary>
        private byte availField;
        
        private byte setField;
        
        /// <summary>
        /// Weight is parsed with invariant rules: 0.75 loads, while 0,75 fails the whole file.
        /// </summary>
        private decimal weightField;
        
        private byte basketField;
        
        /// <summary>
        /// Stock is text, so any value, empty included, passes through unparsed.
        /// </summary>
        private string stockField;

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
        
        public offersOImgs imgs {
            get {
                return this.imgsField;
            }
            set {
                this.imgsField = value;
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
        
        [System.Xml.Serialization.XmlArrayItemAttribute("a", IsNullable=false)]
        public offersOA[] attrs {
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
        public string new_id {
            get {
                return this.new_idField;
            }
            set {
                this.new_idField = value;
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
        public string price {
            get {
                return this.priceField;
            }
            set {
                this.priceField = value;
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
        /// A property named set compiles because set is a keyword only inside accessor positions,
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
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public decimal weight {
            get {
                return this.weightField;
            }
            set {
                this.weightField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public byte basket {
            get {
                return this.basketField;
            }
            set {
                this.basketField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string stock {
            get {
                return this.stockField;
            }
            set {
                this.stockField = value;
            }
        }
    }
}
