using System;
using System.Xml.Serialization;

namespace ixraLio.objekty.online.MediaDisplay.WariantyXML
{
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3761.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="", IsNullable=false)]
    public partial class Produkty {
        
        private ProduktyProdukt[] produktField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("Produkt")]
        public ProduktyProdukt[] Produkt {
            get {
                return this.produktField;
            }
            set {
                this.produktField = value;
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3761.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    public partial class ProduktyProdukt {
        
        private string id_produktuField;
        
        private string nr_katalogowyField;
        
        private string nazwa_produktuField;
        
        private string nr_katalogowy_cechyField;
        
        private string kod_ean_cechyField;
        
        private string nazwa_wartosc_cechyField;
        
        private decimal ilosc_produktowField;
        
        private string zdjecieField;
        
        private decimal cena_brutto_cechyField;
        
        private bool cena_brutto_cechyFieldSpecified;
        
        private decimal cena_katalogowa_cechyField;
        
        private bool cena_katalogowa_cechyFieldSpecified;
        
        private string dostepnoscField;
        
        private string termin_wysylkiField;

        /// <remarks/>
        public string Id_produktu {
            get {
                return this.id_produktuField;
            }
            set {
                this.id_produktuField = value;
            }
        }

        /// <remarks/>
        public string Nr_katalogowy {
            get {
                return this.nr_katalogowyField;
            }
            set {
                this.nr_katalogowyField = value;
            }
        }

        /// <remarks/>
        public string Nazwa_produktu {
            get {
                return this.nazwa_produktuField;
            }
            set {
                this.nazwa_produktuField = value;
            }
        }

        /// <remarks/>
        public string Nr_katalogowy_cechy {
            get {
                return this.nr_katalogowy_cechyField;
            }
            set {
                this.nr_katalogowy_cechyField = value;
            }
        }

        /// <remarks/>
        public string Kod_ean_cechy {
            get {
                return this.kod_ean_cechyField;
            }
            set {
                this.kod_ean_cechyField = value;
            }
        }

        /// <remarks/>
        public string Nazwa_wartosc_cechy {
            get {
                return this.nazwa_wartosc_cechyField;
            }
            set {
                this.nazwa_wartosc_cechyField = value;
            }
        }

        /// <remarks/>
        public decimal Ilosc_produktow {
            get {
                return this.ilosc_produktowField;
            }
            set {
                this.ilosc_produktowField = value;
            }
        }

        /// <remarks/>
        public string Zdjecie {
            get {
                return this.zdjecieField;
            }
            set {
                this.zdjecieField = value;
            }
        }

        /// <remarks/>
        public decimal Cena_brutto_cechy {
            get {
                return this.cena_brutto_cechyField;
            }
            set {
                this.cena_brutto_cechyField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool Cena_brutto_cechySpecified {
            get {
                return this.cena_brutto_cechyFieldSpecified;
            }
            set {
                this.cena_brutto_cechyFieldSpecified = value;
            }
        }

        /// <remarks/>
        public decimal Cena_katalogowa_cechy {
            get {
                return this.cena_katalogowa_cechyField;
            }
            set {
                this.cena_katalogowa_cechyField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool Cena_katalogowa_cechySpecified {
            get {
                return this.cena_katalogowa_cechyFieldSpecified;
            }
            set {
                this.cena_katalogowa_cechyFieldSpecified = value;
            }
        }

        /// <remarks/>
        public string Dostepnosc {
            get {
                return this.dostepnoscField;
            }
            set {
                this.dostepnoscField = value;
            }
        }

        /// <remarks/>
        public string Termin_wysylki {
            get {
                return this.termin_wysylkiField;
            }
            set {
                this.termin_wysylkiField = value;
            }
        }
    }
}
