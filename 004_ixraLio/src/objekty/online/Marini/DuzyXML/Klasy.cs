/*
 * XmlSerializer model for a Marini export: a MARINI root with a timestamp attribute holds repeated
 * b2b elements, and each b2b maps its child elements by exact, case-sensitive name onto typed
 * properties. MariniConnector loads a document into these types and returns the b2b entries.
 */
namespace ixraLio.objekty.online.Marini.DuzyXML {
    
    
    /// <remarks/>
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="", IsNullable=false)]
    public partial class MARINI {
        
        /// <summary>
        /// Entries sit directly under MARINI with no wrapper element; a root without b2b children
        /// leaves this array null.
        /// </summary>
        private MARINIB2b[] b2bField;
        
        /// <summary>
        /// Parsed as xs:dateTime, an ISO 8601 value with a T between date and time; other layouts
        /// abort the read.
        /// </summary>
        private System.DateTime timestampField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("b2b")]
        public MARINIB2b[] b2b {
            get {
                return this.b2bField;
            }
            set {
                this.b2bField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public System.DateTime timestamp {
            get {
                return this.timestampField;
            }
            set {
                this.timestampField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    public partial class MARINIB2b {
        
        /// <summary>
        /// int, so the kod text must be a whole number in the 32-bit signed range; leading zeros
        /// are dropped on load, "00123" becoming 123.
        /// </summary>
        private int kodField;
        
        private string nazwaField;
        
        /// <summary>
        /// cena and VAT are decimals parsed in invariant form: "23.00" loads as 23.00, "23,00"
        /// fails.
        /// </summary>
        private decimal cenaField;
        
        /// <summary>
        /// Backing field for VAT; the element itself must be spelled VAT in capitals to match.
        /// </summary>
        private decimal vATField;
        
        /// <summary>
        /// stan is text, not a number, so it loads whatever the file holds.
        /// </summary>
        private string stanField;
        
        /// <summary>
        /// EAN is kept as a string, unlike kod, so leading zeros survive.
        /// </summary>
        private string eANField;
        
        private string grupaField;
        
        private string opisField;
        
        /// <summary>
        /// A single string, not an array: the zdjecia element's text is stored whole.
        /// </summary>
        private string zdjeciaField;
        
        /// <remarks/>
        public int kod {
            get {
                return this.kodField;
            }
            set {
                this.kodField = value;
            }
        }
        
        /// <remarks/>
        public string nazwa {
            get {
                return this.nazwaField;
            }
            set {
                this.nazwaField = value;
            }
        }
        
        /// <remarks/>
        public decimal cena {
            get {
                return this.cenaField;
            }
            set {
                this.cenaField = value;
            }
        }
        
        /// <remarks/>
        public decimal VAT {
            get {
                return this.vATField;
            }
            set {
                this.vATField = value;
            }
        }
        
        /// <remarks/>
        public string stan {
            get {
                return this.stanField;
            }
            set {
                this.stanField = value;
            }
        }
        
        /// <remarks/>
        public string EAN {
            get {
                return this.eANField;
            }
            set {
                this.eANField = value;
            }
        }
        
        /// <remarks/>
        public string grupa {
            get {
                return this.grupaField;
            }
            set {
                this.grupaField = value;
            }
        }
        
        /// <remarks/>
        public string opis {
            get {
                return this.opisField;
            }
            set {
                this.opisField = value;
            }
        }
        
        /// <remarks/>
        public string zdjecia {
            get {
                return this.zdjeciaField;
            }
            set {
                this.zdjeciaField = value;
            }
        }
    }
}
