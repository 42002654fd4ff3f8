namespace ixraLio.pl.com.zalvavo.www {
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4161.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.SoapTypeAttribute(Namespace="eksportKsiazek")]
    public partial class produktyTransakcja {
        
        private string transakcjaField;
        
        private produkt[] produktyField;
        
        public string transakcja {
            get {
                return this.transakcjaField;
            }
            set {
                this.transakcjaField = value;
            }
        }
        
        public produkt[] produkty {
            get {
                return this.produktyField;
            }
            set {
                this.produktyField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4161.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.SoapTypeAttribute(Namespace="eksportKsiazek")]
    public partial class produkt {
        
        private int indeksField;
        
        private string indeks_katalogowyField;
        
        private string isbnField;
        
        private string eanField;
        
        private string tytulField;
        
        private string autorField;
        
        private string wydawnictwoField;
        
        private string rok_wydaniaField;
        
        private string oprawaField;
        
        private string stronyField;
        
        private string wymiaryField;
        
        private string opisField;
        
        private string artykuly_powiazaneField;
        
        private string cena_nettoField;
        
        private string cena_sugerowanaField;
        
        private string vatField;
        
        private string dostepnoscField;
        
        private string data_wprowadzeniaField;
        
        public int indeks {
            get {
                return this.indeksField;
            }
            set {
                this.indeksField = value;
            }
        }
        
        public string indeks_katalogowy {
            get {
                return this.indeks_katalogowyField;
            }
            set {
                this.indeks_katalogowyField = value;
            }
        }
        
        public string isbn {
            get {
                return this.isbnField;
            }
            set {
                this.isbnField = value;
            }
        }
        
        public string ean {
            get {
                return this.eanField;
            }
            set {
                this.eanField = value;
            }
        }
        
        public string tytul {
            get {
                return this.tytulField;
            }
            set {
                this.tytulField = value;
            }
        }
        
        public string autor {
            get {
                return this.autorField;
            }
            set {
                this.autorField = value;
            }
        }
        
        public string wydawnictwo {
            get {
                return this.wydawnictwoField;
            }
            set {
                this.wydawnictwoField = value;
            }
        }
        
        public string rok_wydania {
            get {
                return this.rok_wydaniaField;
            }
            set {
                this.rok_wydaniaField = value;
            }
        }
        
        public string oprawa {
            get {
                return this.oprawaField;
            }
            set {
                this.oprawaField = value;
            }
        }
        
        public string strony {
            get {
                return this.stronyField;
            }
            set {
                this.stronyField = value;
            }
        }
        
        public string wymiary {
            get {
                return this.wymiaryField;
            }
            set {
                this.wymiaryField = value;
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
        
        public string artykuly_powiazane {
            get {
                return this.artykuly_powiazaneField;
            }
            set {
                this.artykuly_powiazaneField = value;
            }
        }
        
        public string cena_netto {
            get {
                return this.cena_nettoField;
            }
            set {
                this.cena_nettoField = value;
            }
        }
        
        public string cena_sugerowana {
            get {
                return this.cena_sugerowanaField;
            }
            set {
                this.cena_sugerowanaField = value;
            }
        }
        
        public string vat {
            get {
                return this.vatField;
            }
            set {
                this.vatField = value;
            }
        }
        
        public string dostepnosc {
            get {
                return this.dostepnoscField;
            }
            set {
                this.dostepnoscField = value;
            }
        }
        
        public string data_wprowadzenia {
            get {
                return this.data_wprowadzeniaField;
            }
            set {
                this.data_wprowadzeniaField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4161.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.SoapTypeAttribute(Namespace="eksportKsiazek")]
    public partial class Kategoria {
        
        private string kategoriaField;
        
        public string kategoria {
            get {
                return this.kategoriaField;
            }
            set {
                this.kategoriaField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4161.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.SoapTypeAttribute(Namespace="eksportKsiazek")]
    public partial class kategoria {
        
        private int idField;
        
        private string nazwaField;
        
        private kategoria[] podkategorieField;
        
        public int id {
            get {
                return this.idField;
            }
            set {
                this.idField = value;
            }
        }
        
        public string nazwa {
            get {
                return this.nazwaField;
            }
            set {
                this.nazwaField = value;
            }
        }
        
        public kategoria[] podkategorie {
            get {
                return this.podkategorieField;
            }
            set {
                this.podkategorieField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4161.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.SoapTypeAttribute(Namespace="eksportKsiazek")]
    public partial class produktCena {
        
        private int indeksField;
        
        private string cena_nettoField;
        
        private string cena_sugerowanaField;
        
        private string vatField;
        
        public int indeks {
            get {
                return this.indeksField;
            }
            set {
                this.indeksField = value;
            }
        }
        
        public string cena_netto {
            get {
                return this.cena_nettoField;
            }
            set {
                this.cena_nettoField = value;
            }
        }
        
        public string cena_sugerowana {
            get {
                return this.cena_sugerowanaField;
            }
            set {
                this.cena_sugerowanaField = value;
            }
        }
        
        public string vat {
            get {
                return this.vatField;
            }
            set {
                this.vatField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4161.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.SoapTypeAttribute(Namespace="eksportKsiazek")]
    public partial class produktId {
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4161.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.SoapTypeAttribute(Namespace="eksportKsiazek")]
    public partial class produktKategoria {
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4161.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.SoapTypeAttribute(Namespace="eksportKsiazek")]
    public partial class produktNowosc {
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4161.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.SoapTypeAttribute(Namespace="eksportKsiazek")]
    public partial class produktZapowiedz {
    }
}
