/*
 * Maps a product catalogue XML document onto objects for XmlSerializer. The root element produkty
 * holds repeated produkt elements, and each is read into a produktyProdukt whose properties match
 * child elements by exact, case-sensitive name. The catalogue price is a nested element that
 * carries a decimal text value and an optional Brak_ceny attribute. Only the two weights and the
 * price value are parsed as numbers; everything else is kept as raw text. So a malformed weight or
 * price makes the whole Deserialize call throw, while odd text in any other element passes
 * through. The classes hold data only and share no state.
 */
using System;
namespace ixraLio.objekty.online.BlueCollectionNowy.DuzyXML
{
    /// <remarks/>
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true)]
    [System.Xml.Serialization.XmlRootAttribute(Namespace = "", IsNullable = false)]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class produkty
    {

        /// <summary>
        /// XmlElementAttribute on the array means the produkt elements sit directly under the root
        /// with no wrapping list element. A freshly constructed produkty leaves this null, so check
        /// it before iterating.
        /// </summary>
        private produktyProdukt[] produktField;

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("produkt")]
        public produktyProdukt[] produkt
        {
            get
            {
                return this.produktField;
            }
            set
            {
                // Only the array reference is stored. Later edits to the caller's array show
                // through this property.
                this.produktField = value;
            }
        }
    }

    /// <remarks/>
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true)]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class produktyProdukt
    {

        /// <summary>
        /// Each string property in this class takes its element's text as written. An absent
        /// element leaves the field null, and no value is checked or converted.
        /// </summary>
        private string indeksField;

        private string strona_w_kataloguField;

        private string nazwaField;

        /// <summary>
        /// Null when the product has no cena_netto_katalogowa element. When present, the element's
        /// text and its Brak_ceny attribute are read into the nested object.
        /// </summary>
        private produktyProduktCena_netto_katalogowa cena_netto_katalogowaField;

        private string opis_produktuField;

        private string materialField;

        private string wymiary_produktuField;

        /// <summary>
        /// The quantity is kept as text, so a caller needing a number must parse it. Text that is
        /// not a number still deserializes without error.
        /// </summary>
        private string ilosc_w_kartonie_zbiorczym_w_sztField;

        private string wymiary_kartonu_zbiorczegoField;

        /// <summary>
        /// Nullable so that a missing element leaves null instead of 0. Present text is parsed by
        /// XmlSerializer with invariant rules: "2.5" reads as 2.5, but "2,5" makes deserialization
        /// throw.
        /// </summary>
        private System.Nullable<decimal> waga_kartonu_w_kgField;

        private string znakowanie_produktuField;

        private string znakowanie_etuiField;

        private string kategoriaField;

        private string podkategoriaField;

        private string kod_celnyField;

        /// <summary>
        /// Parsed under the same rules as the carton weight: null when absent, and deserialization
        /// fails on text that is not an invariant decimal.
        /// </summary>
        private System.Nullable<decimal> waga_produktu_kgField;

        private string rodzaj_opakowania_jednostkowegoField;

        private string kolorField;

        private string obrazField;

        /// <summary>
        /// Stored as a string, not converted to bool, so whatever marker the feed uses reaches
        /// callers unchanged.
        /// </summary>
        private string in_stockField;

        /// <remarks/>
        public string indeks
        {
            get
            {
                return this.indeksField;
            }
            set
            {
                this.indeksField = value;
            }
        }

        /// <remarks/>
        public string strona_w_katalogu
        {
            get
            {
                return this.strona_w_kataloguField;
            }
            set
            {
                this.strona_w_kataloguField = value;
            }
        }

        /// <remarks/>
        public string nazwa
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
        public produktyProduktCena_netto_katalogowa cena_netto_katalogowa
        {
            get
            {
                return this.cena_netto_katalogowaField;
            }
            set
            {
                this.cena_netto_katalogowaField = value;
            }
        }

        /// <remarks/>
        public string opis_produktu
        {
            get
            {
                return this.opis_produktuField;
            }
            set
            {
                this.opis_produktuField = value;
            }
        }

        /// <remarks/>
        public string material
        {
            get
            {
                return this.materialField;
            }
            set
            {
                this.materialField = value;
            }
        }

        /// <remarks/>
        public string wymiary_produktu
        {
            get
            {
                return this.wymiary_produktuField;
            }
            set
            {
                this.wymiary_produktuField = value;
            }
        }

        /// <remarks/>
        public string ilosc_w_kartonie_zbiorczym_w_szt
        {
            get
            {
                return this.ilosc_w_kartonie_zbiorczym_w_sztField;
            }
            set
            {
                this.ilosc_w_kartonie_zbiorczym_w_sztField = value;
            }
        }

        /// <remarks/>
        public string wymiary_kartonu_zbiorczego
        {
            get
            {
                return this.wymiary_kartonu_zbiorczegoField;
            }
            set
            {
                this.wymiary_kartonu_zbiorczegoField = value;
            }
        }

        /// <remarks/>
        public System.Nullable<decimal> waga_kartonu_w_kg
        {
            get
            {
                return this.waga_kartonu_w_kgField;
            }
            set
            {
                this.waga_kartonu_w_kgField = value;
            }
        }

        /// <remarks/>
        public string znakowanie_produktu
        {
            get
            {
                return this.znakowanie_produktuField;
            }
            set
            {
                this.znakowanie_produktuField = value;
            }
        }

        /// <remarks/>
        public string znakowanie_etui
        {
            get
            {
                return this.znakowanie_etuiField;
            }
            set
            {
                this.znakowanie_etuiField = value;
            }
        }

        /// <remarks/>
        public string kategoria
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
        public string podkategoria
        {
            get
            {
                return this.podkategoriaField;
            }
            set
            {
                this.podkategoriaField = value;
            }
        }

        /// <remarks/>
        public string kod_celny
        {
            get
            {
                return this.kod_celnyField;
            }
            set
            {
                this.kod_celnyField = value;
            }
        }

        /// <remarks/>
        public System.Nullable<decimal> waga_produktu_kg
        {
            get
            {
                return this.waga_produktu_kgField;
            }
            set
            {
                this.waga_produktu_kgField = value;
            }
        }

        /// <remarks/>
        public string rodzaj_opakowania_jednostkowego
        {
            get
            {
                return this.rodzaj_opakowania_jednostkowegoField;
            }
            set
            {
                this.rodzaj_opakowania_jednostkowegoField = value;
            }
        }

        /// <remarks/>
        public string kolor
        {
            get
            {
                return this.kolorField;
            }
            set
            {
                this.kolorField = value;
            }
        }

        /// <remarks/>
        public string obraz
        {
            get
            {
                return this.obrazField;
            }
            set
            {
                this.obrazField = value;
            }
        }

        /// <remarks/>
        public string in_stock
        {
            get
            {
                return this.in_stockField;
            }
            set
            {
                this.in_stockField = value;
            }
        }
    }

    /// <remarks/>
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true)]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class produktyProduktCena_netto_katalogowa
    {

        /// <summary>
        /// Read from an attribute on the price element whose name is exactly Brak_ceny, with the
        /// capital B. It stays null when the attribute is absent.
        /// </summary>
        private string brak_cenyField;

        /// <summary>
        /// Filled from the price element's text. It is a non-nullable decimal, so the text must
        /// parse with invariant rules: "129.90" works, while "129,90" stops the read. A new
        /// instance holds 0 until set.
        /// </summary>
        private decimal valueField;

        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string Brak_ceny
        {
            get
            {
                return this.brak_cenyField;
            }
            set
            {
                this.brak_cenyField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlTextAttribute()]
        public decimal Value
        {
            get
            {
                return this.valueField;
            }
            set
            {
                this.valueField = value;
            }
        }
    }


}
