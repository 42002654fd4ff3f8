namespace ixraLio.objekty.online.Koliber.DuzyXML {
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.9.3761.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="", IsNullable=false)]
    public partial class produkty {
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
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.9.3761.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    public partial class produktyProdukt {
        
        private string idField;
        
        private string producentField;
        
        private string cena_zewnetrznaField;
        
        private string eanField;
        
        private string statusField;
        
        private string kategoriaField;
        
        private string vatField;
        
        private string nazwaField;
        
        private string stanField;
        
        private string dlugi_opisField;
        
        private string wagaField;
        
        private string kodField;
        
        private string kod_dostawcyField;
        
        private string dane_techniczneField;
        
        private produktyProduktZdjecie[] zdjeciaField;
        
        private string cena_zewnetrzna_hurtField;
        
        private ushort ilosc_wariantowField;
        
        private produktyProduktWariant[] wariantyField;
        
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
        public string producent {
            get {
                return this.producentField;
            }
            set {
                this.producentField = value;
            }
        }
        
        /// <remarks/>
        public string cena_zewnetrzna {
            get {
                return this.cena_zewnetrznaField;
            }
            set {
                this.cena_zewnetrznaField = value;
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
        public string status {
            get {
                return this.statusField;
            }
            set {
                this.statusField = value;
            }
        }
        
        /// <remarks/>
        public string kategoria {
            get {
                return this.kategoriaField;
            }
            set {
                this.kategoriaField = value;
            }
        }
        
        /// <remarks/>
        public string vat {
            get {
                return this.vatField;
            }
            set {
                this.vatField = value;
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
        public string stan {
            get {
                return this.stanField;
            }
            set {
                this.stanField = value;
            }
        }
        
        /// <remarks/>
        public string dlugi_opis {
            get {
                return this.dlugi_opisField;
            }
            set {
                this.dlugi_opisField = value;
            }
        }
        
        /// <remarks/>
        public string waga {
            get {
                return this.wagaField;
            }
            set {
                this.wagaField = value;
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
        public string kod_dostawcy {
            get {
                return this.kod_dostawcyField;
            }
            set {
                this.kod_dostawcyField = value;
            }
        }
        
        /// <remarks/>
        public string dane_techniczne {
            get {
                return this.dane_techniczneField;
            }
            set {
                this.dane_techniczneField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlArrayItemAttribute("zdjecie", IsNullable=false)]
        public produktyProduktZdjecie[] zdjecia {
            get {
                return this.zdjeciaField;
            }
            set {
                this.zdjeciaField = value;
            }
        }
        
        /// <remarks/>
        public string cena_zewnetrzna_hurt {
            get {
                return this.cena_zewnetrzna_hurtField;
            }
            set {
                this.cena_zewnetrzna_hurtField = value;
            }
        }
        
        /// <remarks/>
        public ushort ilosc_wariantow {
            get {
                return this.ilosc_wariantowField;
            }
            set {
                this.ilosc_wariantowField = value;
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
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.9.3761.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    public partial class produktyProduktZdjecie {
        
        private byte pozycjaField;
        
        private string valueField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public byte pozycja {
            get {
                return this.pozycjaField;
            }
            set {
                this.pozycjaField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlTextAttribute()]
        public string Value {
            get {
                return this.valueField;
            }
            set {
                this.valueField = value;
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.9.3761.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    public partial class produktyProduktWariant {
        
        private string idField;
        
        private string nazwaField;
        
        private string kolorField;
        
        private string rozmiar_aField;
        
        private string dugo_nogawkiField;
        
        private string moaField;
        
        private string kodField;
        
        private string eanField;
        
        private byte zaakceptowany_produktField;
        
        private byte statusField;
        
        private byte stanField;
        
        private decimal cena_zewnetrzna_hurtField;
        
        private decimal cena_zewnetrznaField;
        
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
        public string nazwa {
            get {
                return this.nazwaField;
            }
            set {
                this.nazwaField = value;
            }
        }
        
        /// <remarks/>
        public string kolor {
            get {
                return this.kolorField;
            }
            set {
                this.kolorField = value;
            }
        }
        
        /// <remarks/>
        public string rozmiar_a {
            get {
                return this.rozmiar_aField;
            }
            set {
                this.rozmiar_aField = value;
            }
        }
        
        /// <remarks/>
        public string dugo_nogawki {
            get {
                return this.dugo_nogawkiField;
            }
            set {
                this.dugo_nogawkiField = value;
            }
        }
        
        /// <remarks/>
        public string moa {
            get {
                return this.moaField;
            }
            set {
                this.moaField = value;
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
        public string ean {
            get {
                return this.eanField;
            }
            set {
                this.eanField = value;
            }
        }
        
        /// <remarks/>
        public byte zaakceptowany_produkt {
            get {
                return this.zaakceptowany_produktField;
            }
            set {
                this.zaakceptowany_produktField = value;
            }
        }
        
        /// <remarks/>
        public byte status {
            get {
                return this.statusField;
            }
            set {
                this.statusField = value;
            }
        }
        
        /// <remarks/>
        public byte stan {
            get {
                return this.stanField;
            }
            set {
                this.stanField = value;
            }
        }
        
        /// <remarks/>
        public decimal cena_zewnetrzna_hurt {
            get {
                return this.cena_zewnetrzna_hurtField;
            }
            set {
                this.cena_zewnetrzna_hurtField = value;
            }
        }
        
        /// <remarks/>
        public decimal cena_zewnetrzna {
            get {
                return this.cena_zewnetrznaField;
            }
            set {
                this.cena_zewnetrznaField = value;
            }
        }
    }
}
