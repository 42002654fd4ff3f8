/*
 * Describes, for XmlSerializer, a product feed whose products root carries date and currency
 * attributes and a flat run of product elements, each read into a productsProduct. Every product
 * value is held as a string, so numeric text is never parsed while loading and a badly formatted
 * number cannot abort deserialization. Converting these values is left to whoever reads the
 * objects. Four price values each have a companion Specified flag that records whether the element
 * appeared at all. This separates an absent price (flag false, value null) from an empty one (flag
 * true, value an empty string).
 */
namespace ixraLio.objekty.online.MotorLand.DuzyXML
{

    /// <remarks/>
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="", IsNullable=false)]
    public partial class products {
        
        /// <summary>
        /// Filled from the product elements that sit directly under the root. XmlElement on an
        /// array means repeated siblings with no wrapping element, so product elements nested
        /// inside an extra element would not land here.
        /// </summary>
        private productsProduct[] productField;
        
        /// <summary>
        /// Taken from the root's date attribute as raw text. No date format is checked on load, so
        /// any parsing, and any failure on odd input, happens in the reading code.
        /// </summary>
        private string dateField;
        
        /// <summary>
        /// Also a root attribute, so it is given once for the whole document rather than once per
        /// product.
        /// </summary>
        private string currencyField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("product")]
        public productsProduct[] product {
            get {
                return this.productField;
            }
            set {
                this.productField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string date {
            get {
                return this.dateField;
            }
            set {
                this.dateField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string currency {
            get {
                return this.currencyField;
            }
            set {
                this.currencyField = value;
            }
        }
    }

    /// <remarks/>
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    public partial class productsProduct {
        
        /// <summary>
        /// Each string field below maps to a child element of product named like its property. A
        /// missing element leaves the field null, and an empty one gives an empty string.
        /// </summary>
        private string idField;
        
        private string wareField;
        
        private string nameField;
        
        private string eanField;
        
        private string codeField;
        
        private string companyField;
        
        private string category_full_offerField;
        
        private string qtyField;
        
        private string vat_rateField;
        
        /// <summary>
        /// Kept as text with no decimal parsing, so the feed's comma or dot separator passes
        /// through unchanged.
        /// </summary>
        private string priceField;
        
        /// <summary>
        /// Set to true by the serializer when a price element is present in the input, and
        /// consulted when writing, so price is emitted only while this flag is true. Assigning
        /// price by hand without setting this flag leaves it out of serialized output.
        /// </summary>
        private bool priceFieldSpecified;
        
        private string price_grossField;
        
        /// <summary>
        /// Same presence flag as for price, here for price_gross.
        /// </summary>
        private bool price_grossFieldSpecified;
        
        private string detalField;
        
        /// <summary>
        /// Presence flag for detal, with the same read and write rules as for price.
        /// </summary>
        private bool detalFieldSpecified;
        
        private string detal_grossField;
        
        /// <summary>
        /// Presence flag for detal_gross, with the same read and write rules as for price.
        /// </summary>
        private bool detal_grossFieldSpecified;
        
        private string code2Field;
        
        /// <summary>
        /// Read from an images element whose img children become the entries, in document order.
        /// IsNullable=false means entries are never written as xsi:nil elements.
        /// </summary>
        private string[] imagesField;
        
        /// <remarks/>
        public string id {
            get {
                return this.idField;
            }
            set {
                this.idField = value;
            }
        }
        
        /// <remarks/>
        public string ware {
            get {
                return this.wareField;
            }
            set {
                this.wareField = value;
            }
        }
        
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
        public string ean {
            get {
                return this.eanField;
            }
            set {
                this.eanField = value;
            }
        }
        
        /// <remarks/>
        public string code {
            get {
                return this.codeField;
            }
            set {
                this.codeField = value;
            }
        }
        
        /// <remarks/>
        public string company {
            get {
                return this.companyField;
            }
            set {
                this.companyField = value;
            }
        }
        
        /// <remarks/>
        public string category_full_offer {
            get {
                return this.category_full_offerField;
            }
            set {
                this.category_full_offerField = value;
            }
        }
        
        /// <remarks/>
        public string qty {
            get {
                return this.qtyField;
            }
            set {
                this.qtyField = value;
            }
        }
        
        /// <remarks/>
        public string vat_rate {
            get {
                return this.vat_rateField;
            }
            set {
                this.vat_rateField = value;
            }
        }
        
        /// <remarks/>
        public string price {
            get {
                return this.priceField;
            }
            set {
                this.priceField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool priceSpecified {
            // XmlIgnore stops the flag from being read or written as its own element. The
            // serializer still links it to price through the Specified naming pattern.
            get {
                return this.priceFieldSpecified;
            }
            set {
                this.priceFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public string price_gross {
            get {
                return this.price_grossField;
            }
            set {
                this.price_grossField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool price_grossSpecified {
            get {
                return this.price_grossFieldSpecified;
            }
            set {
                this.price_grossFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public string detal {
            get {
                return this.detalField;
            }
            set {
                this.detalField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool detalSpecified {
            get {
                return this.detalFieldSpecified;
            }
            set {
                this.detalFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public string detal_gross {
            get {
                return this.detal_grossField;
            }
            set {
                this.detal_grossField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool detal_grossSpecified {
            get {
                return this.detal_grossFieldSpecified;
            }
            set {
                this.detal_grossFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public string code2 {
            get {
                return this.code2Field;
            }
            set {
                this.code2Field = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlArrayItemAttribute("img", IsNullable=false)]
        public string[] images {
            get {
                return this.imagesField;
            }
            set {
                this.imagesField = value;
            }
        }
    }
}
