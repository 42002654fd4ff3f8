namespace ixraLio.objekty.online.DMTrade.DuzyXML {
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    public class PlikTowar {
        
        private string symbolField;

        private string nazwaField;

        private string opisField;

        private string stawkaVatField;

        private PlikTowarUrzadzenia urzadzeniaField;

        private PlikTowarMiary miaryField;

        private PlikTowarPrzynaleznosc przynaleznoscField;

        private PlikTowarCharakterystyka charakterystykaField;

        private System.Collections.Generic.List<PlikTowarPoleWlasne> polaWlasneField;

        private PlikTowarMagazyny magazynyField;

        private PlikTowarCeny cenyField;

        private PlikTowarProducent producentField;

        public string Symbol {
            get {
                return this.symbolField;
            }
            set {
                this.symbolField = value;
            }
        }

        public string Nazwa {
            get {
                return this.nazwaField;
            }
            set {
                this.nazwaField = value;
            }
        }

        public string Opis {
            get {
                return this.opisField;
            }
            set {
                this.opisField = value;
            }
        }

        public string StawkaVat {
            get {
                return this.stawkaVatField;
            }
            set {
                this.stawkaVatField = value;
            }
        }

        public PlikTowarUrzadzenia Urzadzenia {
            get {
                return this.urzadzeniaField;
            }
            set {
                this.urzadzeniaField = value;
            }
        }

        public PlikTowarMiary Miary {
            get {
                return this.miaryField;
            }
            set {
                this.miaryField = value;
            }
        }

        public PlikTowarPrzynaleznosc Przynaleznosc {
            get {
                return this.przynaleznoscField;
            }
            set {
                this.przynaleznoscField = value;
            }
        }

        public PlikTowarCharakterystyka Charakterystyka {
            get {
                return this.charakterystykaField;
            }
            set {
                this.charakterystykaField = value;
            }
        }

        [System.Xml.Serialization.XmlArrayItemAttribute("PoleWlasne", IsNullable=false)]
        public System.Collections.Generic.List<PlikTowarPoleWlasne> PolaWlasne {
            get {
                return this.polaWlasneField;
            }
            set {
                this.polaWlasneField = value;
            }
        }

        public PlikTowarMagazyny Magazyny {
            get {
                return this.magazynyField;
            }
            set {
                this.magazynyField = value;
            }
        }

        public PlikTowarCeny Ceny {
            get {
                return this.cenyField;
            }
            set {
                this.cenyField = value;
            }
        }

        public PlikTowarProducent Producent {
            get {
                return this.producentField;
            }
            set {
                this.producentField = value;
            }
        }
    }
    
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    public class PlikTowarCharakterystyka {
        
        private string adresWWWField;

        private string pelnaCharakterystykaPozycjiField;

        private string uwagiField;

        public string AdresWWW {
            get {
                return this.adresWWWField;
            }
            set {
                this.adresWWWField = value;
            }
        }

        public string PelnaCharakterystykaPozycji {
            get {
                return this.pelnaCharakterystykaPozycjiField;
            }
            set {
                this.pelnaCharakterystykaPozycjiField = value;
            }
        }

        public string Uwagi {
            get {
                return this.uwagiField;
            }
            set {
                this.uwagiField = value;
            }
        }
    }
    
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    public class PlikTowarCenyPoziomCen1 {
        
        private string nazwaField;

        private string cenaNettoField;

        private string cenaBruttoField;

        public string Nazwa {
            get {
                return this.nazwaField;
            }
            set {
                this.nazwaField = value;
            }
        }

        public string CenaNetto {
            get {
                return this.cenaNettoField;
            }
            set {
                this.cenaNettoField = value;
            }
        }

        public string CenaBrutto {
            get {
                return this.cenaBruttoField;
            }
            set {
                this.cenaBruttoField = value;
            }
        }
    }
}
