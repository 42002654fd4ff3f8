/*
 * Holds one offer of the Figl feed as XmlSerializer reads it, with each property mapped to a
 * same-named child element and foto filled from repeated elements. Prices and vat stay strings, so
 * no number parsing happens here. The setters of nazwa, rodzina and kolor replace the literal text
 * &#243; with ó, which covers feeds where that reference reaches the reader still escaped.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;

namespace ixraLio.objekty.online.Figl.DuzyXML
{
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true)]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class OfertyOferta
    {
        private string kod_kreskowyField;
        /// <summary>
        /// Each foto element directly inside the offer adds one entry, in document order, with no
        /// wrapper element.
        /// </summary>
        private List<string> fotoField;
        private string symbolField;
        private string nazwaField;
        private string rodzinaField;
        /// <summary>
        /// cena and sugerowana_cena_detaliczna_brutto are strings, so the feed's number format,
        /// decimal comma included, is kept as it is.
        /// </summary>
        private string cenaField;
        private string sugerowana_cena_detaliczna_bruttoField;
        private string opisField;
        private string kolorField;
        private string rozmiarField;

        private string vatField;

        /// <summary>
        /// realization_time and tabela_rozmiarow are object members, so XmlSerializer stores their
        /// content as XmlNode arrays when the elements carry no xsi:type.
        /// </summary>
        private object realization_timeField;

        private string urlField;

        private string producentField;

        private OfertyOfertaKategorie kategorieField;

        private object tabela_rozmiarowField;

        /// <summary>
        /// A ushort accepts 0 to 65535. A negative or fractional quantity, or one such as 70000,
        /// fails the whole document.
        /// </summary>
        private ushort iloscField;

        public string symbol
        {
            get
            {
                return this.symbolField;
            }
            set
            {
                this.symbolField = value;
            }
        }

        public string nazwa
        {
            get
            {
                return this.nazwaField;
            }
            // The XML reader has already decoded normal references, so this replacement only
            // matters when the text still contains &#243; literally. For example, k&#243;d becomes
            // kód. Assigning null throws NullReferenceException, because Replace is called on
            // value.
            set
            {
                this.nazwaField = value.Replace("&#243;","ó");
            }
        }

        public string rodzina
        {
            get
            {
                return this.rodzinaField;
            }
            // Same replacement as in nazwa. A missing rodzina element never calls this setter, so
            // the field then stays null.
            set
            {
                this.rodzinaField = value.Replace("&#243;", "ó");
            }
        }

        public string cena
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

        public string sugerowana_cena_detaliczna_brutto
        {
            get
            {
                return this.sugerowana_cena_detaliczna_bruttoField;
            }
            set
            {
                this.sugerowana_cena_detaliczna_bruttoField = value;
            }
        }

        public string opis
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

        public string kolor
        {
            get
            {
                return this.kolorField;
            }
            // Same replacement as in nazwa. Other numeric references, such as those for other
            // accented letters, are left unchanged.
            set
            {
                this.kolorField = value.Replace("&#243;", "ó");
            }
        }

        public string rozmiar
        {
            get
            {
                return this.rozmiarField;
            }
            set
            {
                this.rozmiarField = value;
            }
        }

        public ushort ilosc
        {
            get
            {
                return this.iloscField;
            }
            set
            {
                this.iloscField = value;
            }
        }

        public string kod_kreskowy
        {
            get
            {
                return this.kod_kreskowyField;
            }
            set
            {
                this.kod_kreskowyField = value;
            }
        }

        /// <summary>
        /// The element name is fixed to foto, so every foto child of the offer lands in this list.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("foto")]
        public List<string> foto
        {
            get
            {
                return this.fotoField;
            }
            set
            {
                this.fotoField = value;
            }
        }

        public string vat
        {
            get
            {
                return this.vatField;
            }
            set
            {
                this.vatField = value;
            }
        }

        public object realization_time
        {
            get
            {
                return this.realization_timeField;
            }
            set
            {
                this.realization_timeField = value;
            }
        }

        public string url
        {
            get
            {
                return this.urlField;
            }
            set
            {
                this.urlField = value;
            }
        }

        public string producent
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

        /// <summary>
        /// This property returns the object created from the kategorie element, or null when the
        /// offer has none.
        /// </summary>
        public OfertyOfertaKategorie kategorie
        {
            get
            {
                return this.kategorieField;
            }
            set
            {
                this.kategorieField = value;
            }
        }

        public object tabela_rozmiarow
        {
            get
            {
                return this.tabela_rozmiarowField;
            }
            set
            {
                this.tabela_rozmiarowField = value;
            }
        }
    }
}
