/*
 * XmlSerializer model for a Livia Corsetti product feed: a produkty root holds repeated produkt
 * elements, each with scalar child elements, a wrapped list of zdjecie strings and a wrapped list
 * of variants. LiviaCorsettiConnector reads a whole file into these types and hands back the
 * produkt entries.
 */
namespace ixraLio.objekty.online.LiviaCorsetti.DuzyXML {
    
    
    /// <remarks/>
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="", IsNullable=false)]
    public partial class produkty {
        
        /// <summary>
        /// XmlElement("produkt") means the entries appear directly under the root with no wrapper
        /// element, in file order.
        /// </summary>
        private produktyProdukt[] produktField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("produkt")]
        public produktyProdukt[] produkt {
            get {
                return this.produktField;
            }
            set {
                this.produktField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    public partial class produktyProdukt {
        
        /// <summary>
        /// uint, 0 to 4294967295; a negative or non-integer id makes the whole read fail, not just
        /// this product.
        /// </summary>
        private uint idField;
        
        private string nazwaField;
        
        private string opisField;
        
        private string markaField;
        
        private string rodzajField;
        
        /// <summary>
        /// One string for the whole element text; nothing is split here, so callers must split it
        /// themselves if needed.
        /// </summary>
        private string rozmiaryField;
        
        private string materialField;
        
        /// <summary>
        /// XmlArrayItem("zdjecie") expects a zdjecia wrapper containing zdjecie children; a missing
        /// wrapper leaves null, and IsNullable=false means items are not written with xsi:nil.
        /// </summary>
        private string[] zdjeciaField;
        
        /// <summary>
        /// Same wrapper pattern: a warianty element holding wariant children, each read into
        /// produktyProduktWariant.
        /// </summary>
        private produktyProduktWariant[] wariantyField;
        
        /// <remarks/>
        public uint id {
            get {
                return this.idField;
            }
            set {
                this.idField = value;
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
        public string opis {
            get {
                return this.opisField;
            }
            set {
                this.opisField = value;
            }
        }
        
        /// <remarks/>
        public string marka {
            get {
                return this.markaField;
            }
            set {
                this.markaField = value;
            }
        }
        
        /// <remarks/>
        public string rodzaj {
            get {
                return this.rodzajField;
            }
            set {
                this.rodzajField = value;
            }
        }
        
        /// <remarks/>
        public string rozmiary {
            get {
                return this.rozmiaryField;
            }
            set {
                this.rozmiaryField = value;
            }
        }
        
        /// <remarks/>
        public string material {
            get {
                return this.materialField;
            }
            set {
                this.materialField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlArrayItemAttribute("zdjecie", IsNullable=false)]
        public string[] zdjecia {
            get {
                return this.zdjeciaField;
            }
            set {
                this.zdjeciaField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlArrayItemAttribute("wariant", IsNullable=false)]
        public produktyProduktWariant[] warianty {
            get {
                return this.wariantyField;
            }
            set {
                this.wariantyField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    public partial class produktyProduktWariant {
        
        /// <summary>
        /// ushort, narrower than the product id: a variant id of 70000 fits in a product id but
        /// aborts deserialization here.
        /// </summary>
        private ushort idField;
        
        /// <summary>
        /// kod is text, so leading zeros and letters are kept exactly.
        /// </summary>
        private string kodField;
        
        private string nazwaField;
        
        /// <summary>
        /// Parsed as invariant xs:decimal, so "129.99" loads and "129,99" fails.
        /// </summary>
        private decimal cenaField;
        
        /// <summary>
        /// Kept as raw text rather than bool, so any value the feed sends loads and its meaning is
        /// left to the caller.
        /// </summary>
        private string dostepnyField;
        
        /// <remarks/>
        public ushort id {
            get {
                return this.idField;
            }
            set {
                this.idField = value;
            }
        }
        
        /// <remarks/>
        public string kod {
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
        public string dostepny {
            get {
                return this.dostepnyField;
            }
            set {
                this.dostepnyField = value;
            }
        }
    }
}
