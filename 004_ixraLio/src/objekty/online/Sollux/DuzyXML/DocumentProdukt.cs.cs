/*
 * Describes one Produkt element for XmlSerializer, with each public property mapped to a child
 * element of the same name. Text fields stay strings, while prices, Vat, sizes and weights are
 * decimals parsed with invariant formatting, and the image links form a nested list. Document
 * holds an array of these records.
 */
namespace ixraLio.objekty.online.Sollux.DuzyXML
{
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true)]
    public class DocumentProdukt
    {

        /// <summary>
        /// Each field backs one property, and the getters and setters do no checking, so null
        /// strings and any decimal values pass through unchanged.
        /// </summary>
        private string markaField;

        private string indeksField;

        private string nazwaField;

        private string eanField;

        private string kategoriaField;

        /// <summary>
        /// Stan_mag is kept as a string, so whatever text its element holds loads without any
        /// numeric parsing.
        /// </summary>
        private string stan_magField;

        /// <summary>
        /// Decimal fields are value types: a missing element leaves 0, while an element with empty
        /// text or a comma separator, such as 12,50, makes deserialization throw, because
        /// XmlConvert expects a dot, as in 12.50.
        /// </summary>
        private decimal cena_zakupu_nettoField;

        private decimal cena_zakupu_bruttoField;

        private decimal vatField;

        private decimal szt_dlugoscField;

        private decimal szt_szerokoscField;

        private decimal szt_wysokoscField;

        private decimal szt_waga_nettoField;

        private decimal szt_waga_bruttoField;

        private string[] linki_do_zdjecField;

        private string opisField;

        public string Marka
        {
            get
            {
                return this.markaField;
            }
            set
            {
                this.markaField = value;
            }
        }

        public string Indeks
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

        public string Ean
        {
            get
            {
                return this.eanField;
            }
            set
            {
                this.eanField = value;
            }
        }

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

        public string Stan_mag
        {
            get
            {
                return this.stan_magField;
            }
            set
            {
                this.stan_magField = value;
            }
        }

        public decimal Cena_zakupu_netto
        {
            get
            {
                return this.cena_zakupu_nettoField;
            }
            set
            {
                this.cena_zakupu_nettoField = value;
            }
        }

        /// <summary>
        /// Net and gross prices are both stored as given; this class never derives one from the
        /// other or from Vat.
        /// </summary>
        public decimal Cena_zakupu_brutto
        {
            get
            {
                return this.cena_zakupu_bruttoField;
            }
            set
            {
                this.cena_zakupu_bruttoField = value;
            }
        }

        public decimal Vat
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

        public decimal Szt_dlugosc
        {
            get
            {
                return this.szt_dlugoscField;
            }
            set
            {
                this.szt_dlugoscField = value;
            }
        }

        public decimal Szt_szerokosc
        {
            get
            {
                return this.szt_szerokoscField;
            }
            set
            {
                this.szt_szerokoscField = value;
            }
        }

        public decimal Szt_wysokosc
        {
            get
            {
                return this.szt_wysokoscField;
            }
            set
            {
                this.szt_wysokoscField = value;
            }
        }

        /// <summary>
        /// Like the other decimals, the weights default to 0 when their element is absent, so a
        /// real 0 cannot be told apart from a missing value.
        /// </summary>
        public decimal Szt_waga_netto
        {
            get
            {
                return this.szt_waga_nettoField;
            }
            set
            {
                this.szt_waga_nettoField = value;
            }
        }

        public decimal Szt_waga_brutto
        {
            get
            {
                return this.szt_waga_bruttoField;
            }
            set
            {
                this.szt_waga_bruttoField = value;
            }
        }

        /// <summary>
        /// Serialized as a Linki_do_zdjec wrapper element holding one Link_do_zdjecia child per
        /// entry; because IsNullable is false, null entries are skipped instead of being written as
        /// nil elements.
        /// </summary>
        [System.Xml.Serialization.XmlArrayItemAttribute("Link_do_zdjecia", IsNullable = false)]
        public string[] Linki_do_zdjec
        {
            get
            {
                return this.linki_do_zdjecField;
            }
            set
            {
                this.linki_do_zdjecField = value;
            }
        }

        /// <summary>
        /// Opis is written last, after the image links, because XmlSerializer emits elements in the
        /// order the properties are declared.
        /// </summary>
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
    }

}
