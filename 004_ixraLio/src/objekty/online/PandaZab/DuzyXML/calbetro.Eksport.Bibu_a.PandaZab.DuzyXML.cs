/*
 * Maps one product entry for XmlSerializer. The description and image URLs are child elements, and
 * every other value is an attribute of the product element. NET_PRICE and VAT are the only typed
 * values, so they are the only attributes whose text can make deserialization fail. Quantity,
 * unit, codes, category path and brand stay as raw strings. The type is marked anonymous, so the
 * serializer reaches it through the element that encloses it rather than as a named schema type.
 */
namespace ixraLio.objekty.online.PandaZab.DuzyXML {
    using System.Xml.Serialization;

    /// <remarks/>
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    public class PRODUCTSPRODUCT {
        
        /// <summary>
        /// Read from a PRODUCTS_DESCRIPTION child element, unlike the attribute-based fields below.
        /// </summary>
        private string pRODUCTS_DESCRIPTIONField;
        
        /// <summary>
        /// Each PRODUCTS_IMAGE child element adds one string in document order, with no wrapper
        /// element around them.
        /// </summary>
        private System.Collections.Generic.List<string> pRODUCTS_IMAGEField;
        
        private string pRODUCTS_NAMEField;

        private string eANField;

        /// <summary>
        /// Kept as a string, so a quantity written in any number format passes through unparsed,
        /// and conversion with its culture rules is left to the caller.
        /// </summary>
        private string pRODUCTS_QUANTITYField;

        private string jmField;

        /// <summary>
        /// Both decimal attributes use invariant parsing, so 19.99 is read while 19,99 throws; a
        /// missing attribute reads as 0.
        /// </summary>
        private decimal nET_PRICEField;

        private decimal vATField;

        private string kODField;

        /// <summary>
        /// Kept as one raw string; any splitting into levels is left to the caller.
        /// </summary>
        private string cATEGORY_TREEField;

        private string kOD_PRODUCENTField;

        private string pRODUCENTField;

        private string mARKAField;

        /// <remarks/>
        public string PRODUCTS_DESCRIPTION {
            get {
                return this.pRODUCTS_DESCRIPTIONField;
            }
            set {
                this.pRODUCTS_DESCRIPTIONField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("PRODUCTS_IMAGE")]
        public System.Collections.Generic.List<string> PRODUCTS_IMAGE {
            get {
                return this.pRODUCTS_IMAGEField;
            }
            set {
                this.pRODUCTS_IMAGEField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string PRODUCTS_NAME {
            get {
                return this.pRODUCTS_NAMEField;
            }
            set {
                this.pRODUCTS_NAMEField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string EAN {
            get {
                return this.eANField;
            }
            set {
                this.eANField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string PRODUCTS_QUANTITY {
            get {
                return this.pRODUCTS_QUANTITYField;
            }
            set {
                this.pRODUCTS_QUANTITYField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string JM {
            get {
                return this.jmField;
            }
            set {
                this.jmField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public decimal NET_PRICE {
            get {
                return this.nET_PRICEField;
            }
            set {
                this.nET_PRICEField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public decimal VAT {
            get {
                return this.vATField;
            }
            set {
                this.vATField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string KOD {
            get {
                return this.kODField;
            }
            set {
                this.kODField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string CATEGORY_TREE {
            get {
                return this.cATEGORY_TREEField;
            }
            set {
                this.cATEGORY_TREEField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string KOD_PRODUCENT {
            get {
                return this.kOD_PRODUCENTField;
            }
            set {
                this.kOD_PRODUCENTField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string PRODUCENT {
            get {
                return this.pRODUCENTField;
            }
            set {
                this.pRODUCENTField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string MARKA {
            get {
                return this.mARKAField;
            }
            set {
                this.mARKAField = value;
            }
        }
    }
}
