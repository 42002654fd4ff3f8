/*
 * XmlSerializer mapping for one product in the main product feed. Text fields such as id, EAN and
 * dostepnosc stay as strings. Prices and VAT are parsed as decimals, and promocja, wyprzedaz and
 * nowosc as bytes, so a malformed or out-of-range number makes the whole read fail. The two
 * suggested-price fields are optional and carry Specified flags, while the other numbers default
 * to 0 when their element is missing.
 */
namespace ixraLio.objekty.online.Polcan.ProductsXML
{
    using System.Xml.Serialization;
    using System;

    [XmlType(AnonymousType=true)]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [Serializable]
    public class polcanProdukt
    {
        private string kategoriaField;

        private string producentField;

        private string kodField;

        private string nazwaField;

        /// <summary>
        /// id is a string here, so non-numeric codes are accepted, unlike the int id of the
        /// alternative record.
        /// </summary>
        private string idField;

        private string opisField;

        private string urlField;

        /// <summary>
        /// A single foto string, rather than the alternative record's set of photo slots.
        /// </summary>
        private string fotoField;

        /// <summary>
        /// Decimals are parsed with invariant formatting: "99.90" reads as 99.90, while "99,90"
        /// fails. A missing cenanetto or cenabrutto leaves 0, with nothing to mark it as absent.
        /// </summary>
        private decimal cenanettoField;

        private decimal cenabruttoField;

        /// <summary>
        /// vat is a decimal here, so rates such as 23 and 8.5 both read.
        /// </summary>
        private decimal vatField;

        private decimal cena_sugerowana_nettoField;

        /// <summary>
        /// When cena_sugerowana_netto is absent, the flag stays false and the value stays 0, so
        /// check the flag before treating 0 as a real price. When writing, the element is emitted
        /// only if the flag is true.
        /// </summary>
        private bool cena_sugerowana_nettoFieldSpecified;

        private decimal cena_sugerowana_bruttoField;

        /// <summary>
        /// The brutto flag is independent of the netto one, so either suggested price can be
        /// present without the other.
        /// </summary>
        private bool cena_sugerowana_bruttoFieldSpecified;

        private string dostepnoscField;

        /// <summary>
        /// Any whole number from 0 to 255 is accepted for promocja, wyprzedaz and nowosc; text such
        /// as "true" fails to parse.
        /// </summary>
        private byte promocjaField;

        private byte wyprzedazField;

        private byte nowoscField;

        private string eANField;

        private string gwarancjaField;

        private polcanProduktParametr[] parametryField;

        public string kategoria
        {
            get { return this.kategoriaField; }
            set { this.kategoriaField = value; }
        }

        public string producent
        {
            get { return this.producentField; }
            set { this.producentField = value; }
        }

        public string kod
        {
            get { return this.kodField; }
            set { this.kodField = value; }
        }

        public string nazwa
        {
            get { return this.nazwaField; }
            set { this.nazwaField = value; }
        }

        public string id
        {
            get { return this.idField; }
            set { this.idField = value; }
        }

        public string opis
        {
            get { return this.opisField; }
            set { this.opisField = value; }
        }

        public string url
        {
            get { return this.urlField; }
            set { this.urlField = value; }
        }

        public string foto
        {
            get { return this.fotoField; }
            set { this.fotoField = value; }
        }

        public decimal cenanetto
        {
            get { return this.cenanettoField; }
            set { this.cenanettoField = value; }
        }

        public decimal cenabrutto
        {
            get { return this.cenabruttoField; }
            set { this.cenabruttoField = value; }
        }

        public decimal vat
        {
            get { return this.vatField; }
            set { this.vatField = value; }
        }

        public decimal cena_sugerowana_netto
        {
            get { return this.cena_sugerowana_nettoField; }
            set { this.cena_sugerowana_nettoField = value; }
        }

        [XmlIgnoreAttribute()]
        public bool cena_sugerowana_nettoSpecified
        {
            get { return this.cena_sugerowana_nettoFieldSpecified; }
            set { this.cena_sugerowana_nettoFieldSpecified = value; }
        }

        public decimal cena_sugerowana_brutto
        {
            get { return this.cena_sugerowana_bruttoField; }
            set { this.cena_sugerowana_bruttoField = value; }
        }

        [XmlIgnoreAttribute()]
        public bool cena_sugerowana_bruttoSpecified
        {
            get { return this.cena_sugerowana_bruttoFieldSpecified; }
            set { this.cena_sugerowana_bruttoFieldSpecified = value; }
        }

        public string dostepnosc
        {
            get { return this.dostepnoscField; }
            set { this.dostepnoscField = value; }
        }

        public byte promocja
        {
            get { return this.promocjaField; }
            set { this.promocjaField = value; }
        }

        public byte wyprzedaz
        {
            get { return this.wyprzedazField; }
            set { this.wyprzedazField = value; }
        }

        public byte nowosc
        {
            get { return this.nowoscField; }
            set { this.nowoscField = value; }
        }

        public string EAN
        {
            get { return this.eANField; }
            set { this.eANField = value; }
        }

        public string gwarancja
        {
            get { return this.gwarancjaField; }
            set { this.gwarancjaField = value; }
        }

        /// <summary>
        /// parametry is a wrapper element with one parametr child per entry, and the array stays
        /// null when the wrapper is absent.
        /// </summary>
        [XmlArrayItemAttribute("parametr", IsNullable=false)]
        public polcanProduktParametr[] parametry
        {
            get { return this.parametryField; }
            set { this.parametryField = value; }
        }
    }
}
