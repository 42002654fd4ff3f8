/*
 * Describes one product record of a supplier's XML feed for XmlSerializer. Each public property
 * maps to a child element of the same case-sensitive name, and elements with no matching property
 * are skipped.
 */
using System.ComponentModel;
using System.Xml.Serialization;

namespace ixraLio.objekty.online.Aquario.DuzyXML
{
    /// <summary>
    /// Serializable and DesignerCategory do not change how the XML is read; AnonymousType keeps the
    /// class from appearing as a named type in a generated schema, so only element names tie it to
    /// the feed.
    /// </summary>
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true)]
    public class aquarioProdukt
    {

        /// <summary>
        /// An element missing from a record leaves its value-type field at the default, so id, the
        /// decimals and ilosc read 0, while the strings and the photo array stay null.
        /// </summary>
        private int idField;

        private string nazwaField;

        private string kodField;

        private string opisField;

        private string opis_krotkiField;

        private string urlField;

        private string fotoField;

        private string eanField;

        /// <summary>
        /// Decimal fields are parsed with XML Schema rules, not the current culture: 12.50 reads as
        /// 12.50m, while 12,50 or an empty element makes Deserialize throw.
        /// </summary>
        private decimal wagaField;

        private decimal cena_bruttoField;

        private decimal cena_nettoField;

        private decimal cena_brutto_detalField;

        /// <summary>
        /// vat is a decimal like the prices, so a rate is kept exactly as written; no conversion
        /// happens here.
        /// </summary>
        private decimal vatField;

        private decimal iloscField;

        private string categoryField;

        private string[] pozostale_zdjeciaField;

        public int id
        {
            get
            {
                return this.idField;
            }
            set
            {
                this.idField = value;
            }
        }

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

        public string kod
        {
            get
            {
                return this.kodField;
            }
            set
            {
                this.kodField = value;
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

        public string opis_krotki
        {
            get
            {
                return this.opis_krotkiField;
            }
            set
            {
                this.opis_krotkiField = value;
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

        public string foto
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

        public string ean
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

        public decimal waga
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

        public decimal cena_brutto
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

        public decimal cena_netto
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

        public decimal cena_brutto_detal
        {
            get
            {
                return this.cena_brutto_detalField;
            }
            set
            {
                this.cena_brutto_detalField = value;
            }
        }

        public decimal vat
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

        public decimal ilosc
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

        public string category
        {
            get
            {
                return this.categoryField;
            }
            set
            {
                this.categoryField = value;
            }
        }

        /// <summary>
        /// Expects a pozostale_zdjecia wrapper holding one zdjecie element per photo, each becoming
        /// one string in document order; when the wrapper is absent, the array stays null rather
        /// than empty.
        /// </summary>
        [System.Xml.Serialization.XmlArrayItemAttribute("zdjecie", IsNullable = false)]
        public string[] pozostale_zdjecia
        {
            get
            {
                return this.pozostale_zdjeciaField;
            }
            set
            {
                this.pozostale_zdjeciaField = value;
            }
        }
    }
}
