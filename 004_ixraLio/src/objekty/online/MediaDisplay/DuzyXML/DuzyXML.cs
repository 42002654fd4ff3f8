using System;
using System.Xml.Serialization;

namespace ixraLio.objekty.online.MediaDisplay.DuzyXML
{
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.33440")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true)]
    [System.Xml.Serialization.XmlRootAttribute(Namespace = "", IsNullable = false)]
    public partial class Produkty
    {

        private ProduktyProdukt[] produktField;

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("Produkt")]
        public ProduktyProdukt[] Produkt
        {
            get
            {
                return this.produktField;
            }
            set
            {
                this.produktField = value;
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.33440")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true)]
    public partial class ProduktyProdukt
    {

        private string kategoriaField;

        private int id_produktuField;

        private string nr_katalogowyField;

        private string kategorie_idField;

        private decimal ilosc_produktowField;

        private string kod_producentaField;

        private string id_produktu_magazynField;

        private string kod_eanField;

        private string kod_GTUField;

        private decimal podatek_VatField;

        private decimal cena_bruttoField;

        private decimal cena_nettoField;

        private string statusField;

        private string url_produktuField;

        private string nazwa_produktuField;

        private string opisField;

        private string jednostka_miaryField;

        private string stan_produktuField;

        private string rodzaj_produktuField;

        private string dostepnoscField;

        private string walutaField;

        private string producentField;

        private string zdjecie_glowneField;

        private ProduktyProduktCecha[] cechyField;

        private ProduktZdjecie[] zdjecia_dodatkoweField;

        /// <remarks/>
        public string Kategoria
        {
            get
            {
                return this.kategoriaField;
            }
            set
            {
                this.kategoriaField = value;
            }
        }

        /// <remarks/>
        public int Id_produktu
        {
            get
            {
                return this.id_produktuField;
            }
            set
            {
                this.id_produktuField = value;
            }
        }

        /// <remarks/>
        public string Nr_katalogowy
        {
            get
            {
                return this.nr_katalogowyField;
            }
            set
            {
                this.nr_katalogowyField = value;
            }
        }

        /// <remarks/>
        public string Kategorie_id
        {
            get
            {
                return this.kategorie_idField;
            }
            set
            {
                this.kategorie_idField = value;
            }
        }

        /// <remarks/>
        public decimal Ilosc_produktow
        {
            get
            {
                return this.ilosc_produktowField;
            }
            set
            {
                this.ilosc_produktowField = value;
            }
        }

        /// <remarks/>
        public string Kod_producenta
        {
            get
            {
                return this.kod_producentaField;
            }
            set
            {
                this.kod_producentaField = value;
            }
        }

        /// <remarks/>
        public string Id_produktu_magazyn
        {
            get
            {
                return this.id_produktu_magazynField;
            }
            set
            {
                this.id_produktu_magazynField = value;
            }
        }

        /// <remarks/>
        public string Kod_ean
        {
            get
            {
                return this.kod_eanField;
            }
            set
            {
                this.kod_eanField = value;
            }
        }

        /// <remarks/>
        public string Kod_GTU
        {
            get
            {
                return this.kod_GTUField;
            }
            set
            {
                this.kod_GTUField = value;
            }
        }

        /// <remarks/>
        public decimal Podatek_Vat
        {
            get
            {
                return this.podatek_VatField;
            }
            set
            {
                this.podatek_VatField = value;
            }
        }

        /// <remarks/>
        public decimal Cena_brutto
        {
            get
            {
                return this.cena_bruttoField;
            }
            set
            {
                this.cena_bruttoField = value;
            }
        }

        /// <remarks/>
        public decimal Cena_netto
        {
            get
            {
                return this.cena_nettoField;
            }
            set
            {
                this.cena_nettoField = value;
            }
        }

        /// <remarks/>
        public string Status
        {
            get
            {
                return this.statusField;
            }
            set
            {
                this.statusField = value;
            }
        }

        /// <remarks/>
        public string Url_produktu
        {
            get
            {
                return this.url_produktuField;
            }
            set
            {
                this.url_produktuField = value;
            }
        }

        /// <remarks/>
        public string Nazwa_produktu
        {
            get
            {
                return this.nazwa_produktuField;
            }
            set
            {
                this.nazwa_produktuField = value;
            }
        }

        /// <remarks/>
        public string Opis
        {
            get
            {
                return this.opisField;
            }
            set
            {
                this.opisField = value;
            }
        }

        /// <remarks/>
        public string Jednostka_miary
        {
            get
            {
                return this.jednostka_miaryField;
            }
            set
            {
                this.jednostka_miaryField = value;
            }
        }

        /// <remarks/>
        public string Stan_produktu
        {
            get
            {
                return this.stan_produktuField;
            }
            set
            {
                this.stan_produktuField = value;
            }
        }

        /// <remarks/>
        public string Rodzaj_produktu
        {
            get
            {
                return this.rodzaj_produktuField;
            }
            set
            {
                this.rodzaj_produktuField = value;
            }
        }

        /// <remarks/>
        public string Dostepnosc
        {
            get
            {
                return this.dostepnoscField;
            }
            set
            {
                this.dostepnoscField = value;
            }
        }

        /// <remarks/>
        public string Waluta
        {
            get
            {
                return this.walutaField;
            }
            set
            {
                this.walutaField = value;
            }
        }

        /// <remarks/>
        public string Producent
        {
            get
            {
                return this.producentField;
            }
            set
            {
                this.producentField = value;
            }
        }

        /// <remarks/>
        public string Zdjecie_glowne
        {
            get
            {
                return this.zdjecie_glowneField;
            }
            set
            {
                this.zdjecie_glowneField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlArrayItemAttribute("Cecha", IsNullable = false)]
        public ProduktyProduktCecha[] Cechy
        {
            get
            {
                return this.cechyField;
            }
            set
            {
                this.cechyField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlArrayItemAttribute("Zdjecie", IsNullable = false)]
        public ProduktZdjecie[] Zdjecia_dodatkowe
        {
            get
            {
                return this.zdjecia_dodatkoweField;
            }
            set
            {
                this.zdjecia_dodatkoweField = value;
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.33440")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true)]
    public partial class ProduktZdjecie
    {

        private string zdjecie_linkField;

        private string zdjecie_opisField;

        /// <remarks/>
        public string Zdjecie_link
        {
            get
            {
                return this.zdjecie_linkField;
            }
            set
            {
                this.zdjecie_linkField = value;
            }
        }

        /// <remarks/>
        public string Zdjecie_opis
        {
            get
            {
                return this.zdjecie_opisField;
            }
            set
            {
                this.zdjecie_opisField = value;
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.33440")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true)]
    public partial class ProduktyProduktCecha
    {

        private string nazwaField;

        private string wartoscField;

        private decimal wagaField;

        private decimal cenaField;

        private bool cenaFieldSpecified;

        /// <remarks/>
        public string Nazwa
        {
            get
            {
                return this.nazwaField;
            }
            set
            {
                this.nazwaField = value;
            }
        }

        /// <remarks/>
        public string Wartosc
        {
            get
            {
                return this.wartoscField;
            }
            set
            {
                this.wartoscField = value;
            }
        }

        /// <remarks/>
        public decimal Waga
        {
            get
            {
                return this.wagaField;
            }
            set
            {
                this.wagaField = value;
            }
        }

        /// <remarks/>
        public decimal Cena
        {
            get
            {
                return this.cenaField;
            }
            set
            {
                this.cenaField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool CenaSpecified
        {
            get
            {
                return this.cenaFieldSpecified;
            }
            set
            {
                this.cenaFieldSpecified = value;
            }
        }
    }
}
