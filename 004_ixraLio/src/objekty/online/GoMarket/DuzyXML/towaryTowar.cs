namespace ixraLio.objekty.online.GoMarket.DuzyXML {
    using System.Xml.Serialization;

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    public class towaryTowar {
        
        private string kodField;
        
        private string eanField;
        
        private string nazwaField;
        
        private string markaField;
        
        private decimal cenaHurtNettoField;
        
        private decimal cenaHurtBruttoField;
        
        private decimal cenaDetalNettoField;
        
        private decimal cenaDetalBruttoField;
        
        private string stanField;
        
        private string stanWarszawaField;
        
        private string widocznyField;
        
        private System.DateTime dataStworzeniaField;
        
        private string[] obrazkiField;
        
        /// <remarks/>
        public string Kod {
            get {
                return this.kodField;
            }
            set {
                this.kodField = value;
            }
        }
        
        /// <remarks/>
        public string Ean {
            get {
                return this.eanField;
            }
            set {
                this.eanField = value;
            }
        }
        
        /// <remarks/>
        public string Nazwa {
            get {
                return this.nazwaField;
            }
            set {
                this.nazwaField = value;
            }
        }
        
        /// <remarks/>
        public string Marka {
            get {
                return this.markaField;
            }
            set {
                this.markaField = value;
            }
        }
        
        /// <remarks/>
        public decimal CenaHurtNetto {
            get {
                return this.cenaHurtNettoField;
            }
            set {
                this.cenaHurtNettoField = value;
            }
        }
        
        /// <remarks/>
        public decimal CenaHurtBrutto {
            get {
                return this.cenaHurtBruttoField;
            }
            set {
                this.cenaHurtBruttoField = value;
            }
        }
        
        /// <remarks/>
        public decimal CenaDetalNetto {
            get {
                return this.cenaDetalNettoField;
            }
            set {
                this.cenaDetalNettoField = value;
            }
        }
        
        /// <remarks/>
        public decimal CenaDetalBrutto {
            get {
                return this.cenaDetalBruttoField;
            }
            set {
                this.cenaDetalBruttoField = value;
            }
        }
        
        /// <remarks/>
        public string Stan
        {
            get {
                return this.stanField;
            }
            set {
                this.stanField = value;
            }
        }
        
        /// <remarks/>
        public string StanWarszawa {
            get {
                return this.stanWarszawaField;
            }
            set {
                this.stanWarszawaField = value;
            }
        }
        
        /// <remarks/>
        public string Widoczny {
            get {
                return this.widocznyField;
            }
            set {
                this.widocznyField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="date")]
        public System.DateTime DataStworzenia {
            get {
                return this.dataStworzeniaField;
            }
            set {
                this.dataStworzeniaField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlArrayItemAttribute("Obrazek", IsNullable=false)]
        public string[] Obrazki {
            get {
                return this.obrazkiField;
            }
            set {
                this.obrazkiField = value;
            }
        }
    }
}
