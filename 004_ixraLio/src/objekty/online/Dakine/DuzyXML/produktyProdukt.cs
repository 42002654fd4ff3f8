/*
 * Holds one product entry of the Dakine file, filled by XmlSerializer as DakineConnector reads
 * each produkt element. Each child element is matched to the property of the same name and stored
 * as a plain string. Nothing is parsed while loading, so a malformed number or an empty value
 * never stops the file, and callers decide how to parse the cena, stan and vat texts. An element
 * missing from a product leaves its field null, an empty element gives an empty string, and
 * elements with no matching property are skipped.
 */
using System.Xml.Serialization;

namespace ixraLio.objekty.online.Dakine.DuzyXML
{
    /// <remarks/>
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true)]
    public class produktyProdukt
    {

        /// <summary>
        /// Backing fields have no defaults and the setters store values unchecked, so every
        /// property reads null until the serializer finds its element.
        /// </summary>
        private string numerField;

        private string indeksField;

        /// <summary>
        /// The element name must match the property name exactly, underscore and case included.
        /// Renaming indeks_handlowy without adding an XmlElement attribute would make every product
        /// read null here.
        /// </summary>
        private string indeks_handlowyField;

        private string nazwaField;

        private string zdjecieField;

        /// <summary>
        /// Kept as text, so an empty stan element ("") and "0" stay distinguishable until the
        /// caller parses them.
        /// </summary>
        private string stanField;

        private string kategoria_glownaField;

        /// <summary>
        /// A string keeps leading zeros, so "00123" stays "00123". The Topex price list reads its
        /// EAN into a ulong, which would give 123.
        /// </summary>
        private string eanField;

        /// <summary>
        /// Read as one flat string; any separators inside the path are left for the caller to
        /// split.
        /// </summary>
        private string sciezka_kategoriiField;

        /// <summary>
        /// No parsing happens here, so whatever text the vat element holds loads without error.
        /// </summary>
        private string vatField;

        /// <summary>
        /// The cena fields are all strings, so the meaning of each number rests on the caller's
        /// parse. For example, decimal.Parse("12,50", CultureInfo.InvariantCulture) gives 1250
        /// because the invariant culture reads the comma as a group separator, while a culture with
        /// a comma decimal separator gives 12.5.
        /// </summary>
        private string cenaField;

        private string cena_tylko_nettoField;

        private string cena_tylko_bruttoField;

        private string cena_netto_bezField;

        private string cena_brutto_bezField;

        private string producentField;

        /// <summary>
        /// Entity references in the element, such as &amp;amp;, are decoded by the XML reader, so
        /// the property holds unescaped text.
        /// </summary>
        private string opis_tekstowyField;

        private string cena_netto_przed_rabatemField;

        private string cena_brutto_przed_rabatemField;

        /// <summary>
        /// The _bez_pr, _bez and _przed_rabatem variants are separate elements with no link between
        /// them in this class; nothing here derives one from another.
        /// </summary>
        private string cena_netto_bez_prField;

        private string cena_brutto_bez_prField;

        /// <summary>
        /// This is the last mapped element. A new element in the file needs its own field and
        /// property here, because the serializer otherwise skips it without error.
        /// </summary>
        private string kod_kreskowy_kontrahentaField;

        /// <remarks/>
        public string numer
        {
            get
            {
                return this.numerField;
            }
            set
            {
                // Like every setter in this class, it stores the value it receives with no
                // trimming or checks.
                this.numerField = value;
            }
        }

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
        public string indeks_handlowy
        {
            get
            {
                return this.indeks_handlowyField;
            }
            set
            {
                this.indeks_handlowyField = value;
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
        public string zdjecie
        {
            get
            {
                return this.zdjecieField;
            }
            set
            {
                this.zdjecieField = value;
            }
        }

        /// <remarks/>
        public string stan
        {
            get
            {
                return this.stanField;
            }
            set
            {
                this.stanField = value;
            }
        }

        /// <remarks/>
        public string kategoria_glowna
        {
            get
            {
                return this.kategoria_glownaField;
            }
            set
            {
                this.kategoria_glownaField = value;
            }
        }

        /// <remarks/>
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

        /// <remarks/>
        public string sciezka_kategorii
        {
            get
            {
                return this.sciezka_kategoriiField;
            }
            set
            {
                this.sciezka_kategoriiField = value;
            }
        }

        /// <remarks/>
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

        /// <remarks/>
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

        /// <remarks/>
        public string cena_tylko_netto
        {
            get
            {
                return this.cena_tylko_nettoField;
            }
            set
            {
                this.cena_tylko_nettoField = value;
            }
        }

        /// <remarks/>
        public string cena_tylko_brutto
        {
            get
            {
                return this.cena_tylko_bruttoField;
            }
            set
            {
                this.cena_tylko_bruttoField = value;
            }
        }

        /// <remarks/>
        public string cena_netto_bez
        {
            get
            {
                return this.cena_netto_bezField;
            }
            set
            {
                this.cena_netto_bezField = value;
            }
        }

        /// <remarks/>
        public string cena_brutto_bez
        {
            get
            {
                return this.cena_brutto_bezField;
            }
            set
            {
                this.cena_brutto_bezField = value;
            }
        }

        /// <remarks/>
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

        /// <remarks/>
        public string opis_tekstowy
        {
            get
            {
                return this.opis_tekstowyField;
            }
            set
            {
                this.opis_tekstowyField = value;
            }
        }

        /// <remarks/>
        public string cena_netto_przed_rabatem
        {
            get
            {
                return this.cena_netto_przed_rabatemField;
            }
            set
            {
                this.cena_netto_przed_rabatemField = value;
            }
        }

        /// <remarks/>
        public string cena_brutto_przed_rabatem
        {
            get
            {
                return this.cena_brutto_przed_rabatemField;
            }
            set
            {
                this.cena_brutto_przed_rabatemField = value;
            }
        }

        /// <remarks/>
        public string cena_netto_bez_pr
        {
            get
            {
                return this.cena_netto_bez_prField;
            }
            set
            {
                this.cena_netto_bez_prField = value;
            }
        }

        /// <remarks/>
        public string cena_brutto_bez_pr
        {
            get
            {
                return this.cena_brutto_bez_prField;
            }
            set
            {
                this.cena_brutto_bez_prField = value;
            }
        }

        /// <remarks/>
        public string kod_kreskowy_kontrahenta
        {
            get
            {
                return this.kod_kreskowy_kontrahentaField;
            }
            set
            {
                this.kod_kreskowy_kontrahentaField = value;
            }
        }
    }
}
