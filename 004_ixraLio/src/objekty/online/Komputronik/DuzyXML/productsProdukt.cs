namespace ixraLio.objekty.online.Komputronik.DuzyXML {
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.9.3761.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    public partial class productsProdukt {
        
        private string grupaproduktowaField;
        
        private string kodsystemowyField;
        
        private string kodeanField;
        
        private string kodproducentaField;
        
        private string nazwaproduktuField;
        
        private decimal cenanettoField;
        
        private string stawkavatField;
        
        private string ilośćField;
        
        private string gwarancjaField;
        
        private string statusdostępnościField;

        private string opisproduktuField;

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("grupa-produktowa")]
        public string grupaproduktowa {
            get {
                return this.grupaproduktowaField;
            }
            set {
                this.grupaproduktowaField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("kod-systemowy")]
        public string kodsystemowy {
            get {
                return this.kodsystemowyField;
            }
            set {
                this.kodsystemowyField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("kod-ean")]
        public string kodean {
            get {
                return this.kodeanField;
            }
            set {
                this.kodeanField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("kod-producenta")]
        public string kodproducenta {
            get {
                return this.kodproducentaField;
            }
            set {
                this.kodproducentaField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("nazwa-produktu")]
        public string nazwaproduktu {
            get {
                return this.nazwaproduktuField;
            }
            set {
                this.nazwaproduktuField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("cena-netto")]
        public decimal cenanetto {
            get {
                return this.cenanettoField;
            }
            set {
                this.cenanettoField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("stawka-vat")]
        public string stawkavat {
            get {
                return this.stawkavatField;
            }
            set {
                this.stawkavatField = value;
            }
        }
        
        /// <remarks/>
        public string ilość {
            get {
                return this.ilośćField;
            }
            set {
                this.ilośćField = value;
            }
        }
        
        /// <remarks/>
        public string gwarancja {
            get {
                return this.gwarancjaField;
            }
            set {
                this.gwarancjaField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("status-dostępności")]
        public string statusdostępności {
            get {
                return this.statusdostępnościField;
            }
            set {
                this.statusdostępnościField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("opis-produktu")]
        public string opisproduktu {
            get {
                return this.opisproduktuField;
            }
            set {
                this.opisproduktuField = value;
            }
        }
    }
}
