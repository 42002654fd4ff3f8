/*
 * XmlSerializer model for a Karo offers file: an offers root with a byte version attribute holds
 * one group, and the group holds repeated o elements whose four values are all attributes rather
 * than child elements. KaroConnector reads a file into these types and keeps only the o entries.
 */
namespace ixraLio.objekty.online.Karo.DuzyXML {
    
    
    /// <remarks/>
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="", IsNullable=false)]
    public partial class offers {
        
        private offersGroup groupField;
        
        /// <summary>
        /// byte, so a version attribute outside 0 to 255 aborts the read.
        /// </summary>
        private byte versionField;
        
        /// <remarks/>
        public offersGroup group {
            get {
                return this.groupField;
            }
            set {
                this.groupField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public byte version {
            get {
                return this.versionField;
            }
            set {
                this.versionField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    public partial class offersGroup {
        
        /// <summary>
        /// Mapped with XmlElement("o"), so o elements sit directly under group with no wrapper;
        /// their order in the file is the order in the array.
        /// </summary>
        private offersGroupO[] oField;
        
        /// <summary>
        /// Read but not checked by KaroConnector, so a group of any name is accepted.
        /// </summary>
        private string nameField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("o")]
        public offersGroupO[] o {
            get {
                return this.oField;
            }
            set {
                this.oField = value;
            }
        }
        
        /// <remarks/>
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
    
    /// <remarks/>
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    public partial class offersGroupO {
        
        /// <summary>
        /// An absent name or indexCatalogue attribute leaves the string null, not empty.
        /// </summary>
        private string nameField;
        
        private string indexCatalogueField;
        
        /// <summary>
        /// Attribute text is parsed as xs:decimal in invariant form: priceNet="12.50" gives 12.50,
        /// while "12,50" makes deserialization fail.
        /// </summary>
        private decimal priceNetField;
        
        /// <summary>
        /// decimal rather than an integer type, so a fractional count such as "2.5" loads; a
        /// missing attribute reads as 0.
        /// </summary>
        private decimal availabilityCountField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string name {
            get {
                return this.nameField;
            }
            set {
                this.nameField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string indexCatalogue {
            get {
                return this.indexCatalogueField;
            }
            set {
                this.indexCatalogueField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public decimal priceNet {
            get {
                return this.priceNetField;
            }
            set {
                this.priceNetField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public decimal availabilityCount {
            get {
                return this.availabilityCountField;
            }
            set {
                this.availabilityCountField = value;
            }
        }
    }
}
