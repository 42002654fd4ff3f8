namespace ixraLio.objekty.online.Distri.DuzyXML {
    using System.Xml.Serialization;
    
    
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    public class ofertaProdukt {
        
        private string nazwaField;
        
        private decimal vatField;
        
        private decimal cenanettoField;
        
        private decimal cenabruttoField;
        
        private string opisField;

        private string kodkatalogowyField;

        private string kodkreskowyField;

        private System.Collections.Generic.List<string> zdjeciaField;

        private string kategoriaField;
        
        private string statusField;
        
        private string preorderField;
        
        private string producentField;
        
        public string nazwa {
            get {
                return this.nazwaField;
            }
            set {
                this.nazwaField = value;
            }
        }
        
        public decimal vat {
            get {
                return this.vatField;
            }
            set {
                this.vatField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("cena-netto")]
        public decimal cenanetto {
            get {
                return this.cenanettoField;
            }
            set {
                this.cenanettoField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("cena-brutto")]
        public decimal cenabrutto {
            get {
                return this.cenabruttoField;
            }
            set {
                this.cenabruttoField = value;
            }
        }
        
        public string opis {
            get {
                return this.opisField;
            }
            set {
                this.opisField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("kod-katalogowy")]
        public string kodkatalogowy {
            get {
                return this.kodkatalogowyField;
            }
            set {
                this.kodkatalogowyField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("kod-kreskowy")]
        public string kodkreskowy {
            get {
                return this.kodkreskowyField;
            }
            set {
                this.kodkreskowyField = value;
            }
        }
        
        [System.Xml.Serialization.XmlArrayItemAttribute("zdjecie", IsNullable=false)]
        public System.Collections.Generic.List<string> zdjecia {
            get {
                return this.zdjeciaField;
            }
            set {
                this.zdjeciaField = value;
            }
        }
        
        public string kategoria {
            get {
                return this.kategoriaField;
            }
            set {
                this.kategoriaField = value;
            }
        }
        
        public string status {
            get {
                return this.statusField;
            }
            set {
                this.statusField = value;
            }
        }
        
        public string preorder {
            get {
                return this.preorderField;
            }
            set {
                this.preorderField = value;
            }
        }
        
        public string producent {
            get {
                return this.producentField;
            }
            set {
                this.producentField = value;
            }
        }
    }
}
