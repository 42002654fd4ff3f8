/*
 * Maps the product elements of the large product feed onto classes that XmlSerializer fills. Each
 * product carries scalar child elements named exactly like the upper-case properties, nested
 * objects for price, firm and package, and lists for categories and image addresses. The package
 * splits into dimensions and weight, both stored as XML attributes together with their own unit
 * string. EcoandmoreConnector returns lists of PRODUCTSPRODUCT read this way.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;

namespace ixraLio.objekty.online.Ecoandmore.DuzyXML
{
    [XmlTypeAttribute(AnonymousType=true)]
    public class PRODUCTSPRODUCT {
    
        private uint idField;
    
        private string nAMEField;
    
        private PRODUCTSPRODUCTPRICE pRICEField;
    
        private string sYMBOLField;
    
        /// <summary>
        /// DISCOUNT and VAT are bytes, so the element text must be a whole number from 0 to 255. A
        /// value such as 23 loads, while 7.5 or 300 makes deserialization throw.
        /// </summary>
        private byte dISCOUNTField;
    
        private byte vATField;
    
        /// <summary>
        /// STOCK is unsigned, so a negative stock value in the feed makes deserialization throw
        /// rather than loading as a number below zero.
        /// </summary>
        private uint sTOCKField;
    
        private string eANField;
    
        private List<PRODUCTSPRODUCTCATEGORY> cATEGORIESField;
    
        private PRODUCTSPRODUCTFIRMS fIRMSField;
    
        private System.DateTime dATEField;
    
        private string dESCRIPTIONField;
    
        private List<string> iMAGESField;
    
        private string uRL_PRODUCTField;
    
        private PRODUCTSPRODUCTPACKAGE pACKAGEField;
    
        public uint ID {
            get {
                return this.idField;
            }
            set {
                this.idField = value;
            }
        }
    
        public string NAME {
            get {
                return this.nAMEField;
            }
            set {
                this.nAMEField = value;
            }
        }
    
        public PRODUCTSPRODUCTPRICE PRICE {
            get {
                return this.pRICEField;
            }
            set {
                this.pRICEField = value;
            }
        }
    
        public string SYMBOL {
            get {
                return this.sYMBOLField;
            }
            set {
                this.sYMBOLField = value;
            }
        }
    
        public byte DISCOUNT {
            get {
                return this.dISCOUNTField;
            }
            set {
                this.dISCOUNTField = value;
            }
        }
    
        public byte VAT {
            get {
                return this.vATField;
            }
            set {
                this.vATField = value;
            }
        }
    
        public uint STOCK {
            get {
                return this.sTOCKField;
            }
            set {
                this.sTOCKField = value;
            }
        }
    
        public string EAN {
            get {
                return this.eANField;
            }
            set {
                this.eANField = value;
            }
        }
    
        /// <summary>
        /// Reads a CATEGORIES wrapper with one CATEGORY child per list item. The field has no
        /// initialiser, so the list stays null when the wrapper is missing.
        /// </summary>
        [XmlArrayItemAttribute("CATEGORY", IsNullable=false)]
        public List<PRODUCTSPRODUCTCATEGORY> CATEGORIES {
            get {
                return this.cATEGORIESField;
            }
            set {
                this.cATEGORIESField = value;
            }
        }
    
        public PRODUCTSPRODUCTFIRMS FIRMS {
            get {
                return this.fIRMSField;
            }
            set {
                this.fIRMSField = value;
            }
        }
    
        /// <summary>
        /// DataType date means the element holds an xs:date, a day with no time of day, so the
        /// loaded DateTime has its time set to midnight.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(DataType="date")]
        public System.DateTime DATE {
            get {
                return this.dATEField;
            }
            set {
                this.dATEField = value;
            }
        }
    
        public string DESCRIPTION {
            get {
                return this.dESCRIPTIONField;
            }
            set {
                this.dESCRIPTIONField = value;
            }
        }
    
        /// <summary>
        /// Each IMAGE child becomes one string, in document order. As with CATEGORIES, a missing
        /// IMAGES wrapper leaves the list null.
        /// </summary>
        [XmlArrayItemAttribute("IMAGE", IsNullable=false)]
        public List<string> IMAGES {
            get {
                return this.iMAGESField;
            }
            set {
                this.iMAGESField = value;
            }
        }
    
        public string URL_PRODUCT {
            get {
                return this.uRL_PRODUCTField;
            }
            set {
                this.uRL_PRODUCTField = value;
            }
        }
    
        public PRODUCTSPRODUCTPACKAGE PACKAGE {
            get {
                return this.pACKAGEField;
            }
            set {
                this.pACKAGEField = value;
            }
        }
    }
    
    /// <summary>
    /// Wraps the single FIRM child of the FIRMS element, so a firm is reached through FIRMS.FIRM,
    /// and either level can be null when the feed omits it.
    /// </summary>
    [XmlTypeAttribute(AnonymousType=true)]
    public class PRODUCTSPRODUCTFIRMS {
    
        private PRODUCTSPRODUCTFIRMSFIRM fIRMField;
    
        public PRODUCTSPRODUCTFIRMSFIRM FIRM {
            get {
                return this.fIRMField;
            }
            set {
                this.fIRMField = value;
            }
        }
    }
    
    /// <summary>
    /// Groups the package measurements. DIMENSIONS and WEIGHT are child elements, and either may be
    /// null when the feed omits it.
    /// </summary>
    [XmlTypeAttribute(AnonymousType=true)]
    public class PRODUCTSPRODUCTPACKAGE {
    
        private PRODUCTSPRODUCTPACKAGEDIMENSIONS dIMENSIONSField;
    
        private PRODUCTSPRODUCTPACKAGEWEIGHT wEIGHTField;
    
        public PRODUCTSPRODUCTPACKAGEDIMENSIONS DIMENSIONS {
            get {
                return this.dIMENSIONSField;
            }
            set {
                this.dIMENSIONSField = value;
            }
        }
    
        public PRODUCTSPRODUCTPACKAGEWEIGHT WEIGHT {
            get {
                return this.wEIGHTField;
            }
            set {
                this.wEIGHTField = value;
            }
        }
    }
    
    /// <summary>
    /// Height, width and depth are attributes parsed in the invariant XML number format, so 12.5
    /// loads while 12,5 makes deserialization throw. A missing attribute leaves 0. The single unit
    /// string applies to all three values and is kept as given.
    /// </summary>
    [XmlTypeAttribute(AnonymousType=true)]
    public class PRODUCTSPRODUCTPACKAGEDIMENSIONS {
    
        private decimal heightField;
    
        private decimal widthField;
    
        private decimal depthField;
    
        private string unitField;
    
        [XmlAttributeAttribute()]
        public decimal height {
            get {
                return this.heightField;
            }
            set {
                this.heightField = value;
            }
        }
    
        [XmlAttributeAttribute()]
        public decimal width {
            get {
                return this.widthField;
            }
            set {
                this.widthField = value;
            }
        }
    
        [XmlAttributeAttribute()]
        public decimal depth {
            get {
                return this.depthField;
            }
            set {
                this.depthField = value;
            }
        }
    
        [XmlAttributeAttribute()]
        public string unit {
            get {
                return this.unitField;
            }
            set {
                this.unitField = value;
            }
        }
    }
    
    /// <summary>
    /// The weight is the value attribute expressed in the unit named by the unit attribute; no
    /// conversion between units happens here.
    /// </summary>
    [XmlTypeAttribute(AnonymousType=true)]
    public class PRODUCTSPRODUCTPACKAGEWEIGHT {
    
        private decimal valueField;
    
        private string unitField;
    
        [XmlAttributeAttribute()]
        public decimal value {
            get {
                return this.valueField;
            }
            set {
                this.valueField = value;
            }
        }
    
        [XmlAttributeAttribute()]
        public string unit {
            get {
                return this.unitField;
            }
            set {
                this.unitField = value;
            }
        }
    }
}
