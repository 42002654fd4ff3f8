/*
 * Maps one product entry of the Megasmyk large XML feed for XmlSerializer. Each public property
 * becomes a child element with the same case-sensitive name, and each private field only backs its
 * property. MegasmykConnector receives instances of this type as the items of the Produkt list of
 * a Produkty root. Strings are kept as raw text, but decimal elements are parsed during
 * deserialization, so one malformed or empty number makes the whole feed fail rather than one
 * product. Weight is the only optional number, tracked through the WagaSpecified flag.
 * AnonymousType keeps this class name out of the XML type names.
 */
using System;
using System.Xml.Serialization;

namespace ixraLio.objekty.online.Megasmyk.DuzyXML
{
    /// <remarks/>
    [System.Serializable]
    [System.ComponentModel.DesignerCategory("code")]
    [System.Xml.Serialization.XmlType(AnonymousType = true)]
    public class ProduktyProdukt
    {

        private string kategoriaField;

        private string nr_katalogowyField;

        /// <summary>
        /// A missing Ilosc_produktow element leaves the default 0, so zero cannot be told apart
        /// from absent. The text must use the invariant decimal form, e.g. 12.5, not 12,5.
        /// </summary>
        private decimal ilosc_produktowField;

        private decimal wagaField;

        /// <summary>
        /// Paired with wagaField by the serializer's Specified naming rule. It is set to true when
        /// a Waga element is read, and on writing Waga is emitted only while it is true, so a
        /// weight of 0 and a missing weight stay distinct.
        /// </summary>
        private bool wagaFieldSpecified;

        /// <summary>
        /// Kept as a string so leading zeros and any non-digit text survive unchanged.
        /// </summary>
        private string kod_eanField;

        /// <summary>
        /// Podatek_Vat, Cena_netto and Cena_brutto are each read independently; nothing in this
        /// class derives one from the others.
        /// </summary>
        private decimal podatek_VatField;

        private decimal cena_nettoField;

        private decimal cena_bruttoField;

        private string zdjecie_glowneField;

        /// <summary>
        /// Null when the Zdjecia_dodatkowe element is absent; an empty wrapper element yields an
        /// empty array.
        /// </summary>
        private ProduktyProduktZdjecie[] zdjecia_dodatkoweField;

        private string nazwa_produktuField;

        private string dodatkowa_nazwa_produktuField;

        private string opisField;

        private string meta_tytulField;

        private string meta_opisField;

        private string meta_slowaField;

        /// <summary>
        /// Stored as raw text with no date or number parsing, so any value the feed sends is
        /// accepted.
        /// </summary>
        private string termin_wysylkiField;

        private string producentField;

        /// <summary>
        /// The _en properties are separate elements, and nothing falls back to Nazwa_produktu or
        /// Opis when they are missing.
        /// </summary>
        private string nazwa_produktu_enField;

        private string opis_enField;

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
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool WagaSpecified
        {
            // Excluded from the XML by XmlIgnore; it only steers whether Waga is read and written,
            // as described on its backing field.
            get
            {
                return this.wagaFieldSpecified;
            }
            set
            {
                this.wagaFieldSpecified = value;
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
        [System.Xml.Serialization.XmlArrayItemAttribute("Zdjecie", IsNullable = false)]
        public ProduktyProduktZdjecie[] Zdjecia_dodatkowe
        {
            // Each entry is a Zdjecie child inside the Zdjecia_dodatkowe wrapper. Because
            // IsNullable is false, null entries are skipped on writing instead of being emitted as
            // nil elements.
            get
            {
                return this.zdjecia_dodatkoweField;
            }
            set
            {
                this.zdjecia_dodatkoweField = value;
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
        public string Dodatkowa_nazwa_produktu
        {
            get
            {
                return this.dodatkowa_nazwa_produktuField;
            }
            set
            {
                this.dodatkowa_nazwa_produktuField = value;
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
        public string Meta_tytul
        {
            get
            {
                return this.meta_tytulField;
            }
            set
            {
                this.meta_tytulField = value;
            }
        }

        /// <remarks/>
        public string Meta_opis
        {
            get
            {
                return this.meta_opisField;
            }
            set
            {
                this.meta_opisField = value;
            }
        }

        /// <remarks/>
        public string Meta_slowa
        {
            get
            {
                return this.meta_slowaField;
            }
            set
            {
                this.meta_slowaField = value;
            }
        }

        /// <remarks/>
        public string Termin_wysylki
        {
            get
            {
                return this.termin_wysylkiField;
            }
            set
            {
                this.termin_wysylkiField = value;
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
        public string Nazwa_produktu_en
        {
            get
            {
                return this.nazwa_produktu_enField;
            }
            set
            {
                this.nazwa_produktu_enField = value;
            }
        }

        /// <remarks/>
        public string Opis_en
        {
            get
            {
                return this.opis_enField;
            }
            set
            {
                this.opis_enField = value;
            }
        }
    }
}
