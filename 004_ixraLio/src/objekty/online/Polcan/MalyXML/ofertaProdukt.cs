/*
 * XmlSerializer mapping for the product records of a compact offer feed. ofertaProdukt holds one
 * product's codes, availability and prices, and nests one ofertaProduktDostepnosc_magazyny with
 * per-warehouse stock. Every value is kept as the raw element text in a string, including prices
 * and VAT, so reading never fails on number format and any parsing is left to the consumer.
 * Property names double as XML element names, so renaming a property changes which element it
 * matches.
 */
namespace ixraLio.objekty.online.Polcan.MalyXML
{
    using System;
    using System.Xml.Serialization;
    using System.ComponentModel;

    /// <summary>
    /// AnonymousType makes XmlSerializer treat this class as the inline content of its parent
    /// element rather than as a named schema type.
    /// </summary>
    [XmlType(AnonymousType = true)]
    [DesignerCategoryAttribute("code")]
    [Serializable]
    public class ofertaProdukt
    {
        private string kodField;
        private string idField;
        private string eANField;
        private string dostepnoscField;
        private ofertaProduktDostepnosc_magazyny dostepnosc_magazynyField;
        /// <summary>
        /// cenanetto, cenabrutto and vat stay as text, so "12,50" and "12.50" are both kept exactly
        /// as sent. A missing element leaves null and an empty element leaves an empty string.
        /// </summary>
        private string cenanettoField;
        private string cenabruttoField;
        private string vatField;
        private string cena_sugerowana_nettoField;
        private string cena_sugerowana_bruttoField;

        public string kod
        {
            get { return this.kodField; }
            set { this.kodField = value; }
        }

        public string id
        {
            get { return this.idField; }
            set { this.idField = value; }
        }

        /// <summary>
        /// Element names are matched case-sensitively, so the feed must spell this one EAN.
        /// </summary>
        public string EAN
        {
            get { return this.eANField; }
            set { this.eANField = value; }
        }

        public string dostepnosc
        {
            get { return this.dostepnoscField; }
            set { this.dostepnoscField = value; }
        }

        public ofertaProduktDostepnosc_magazyny dostepnosc_magazyny
        {
            get { return this.dostepnosc_magazynyField; }
            set { this.dostepnosc_magazynyField = value; }
        }

        public string cenanetto
        {
            get { return this.cenanettoField; }
            set { this.cenanettoField = value; }
        }

        public string cenabrutto
        {
            get { return this.cenabruttoField; }
            set { this.cenabruttoField = value; }
        }

        public string vat
        {
            get { return this.vatField; }
            set { this.vatField = value; }
        }

        public string cena_sugerowana_netto
        {
            get { return this.cena_sugerowana_nettoField; }
            set { this.cena_sugerowana_nettoField = value; }
        }

        public string cena_sugerowana_brutto
        {
            get { return this.cena_sugerowana_bruttoField; }
            set { this.cena_sugerowana_bruttoField = value; }
        }
    }

    /// <summary>
    /// Per-warehouse stock, with every value kept as text and each paired with a matching
    /// ...Specified flag.
    /// </summary>
    [XmlType(AnonymousType = true)]
    [DesignerCategoryAttribute("code")]
    [Serializable]
    public class ofertaProduktDostepnosc_magazyny
    {
        private string magazyn_zewnetrzny_1Field;
        /// <summary>
        /// When reading, XmlSerializer sets each ...Specified flag to true if the matching element
        /// was present. When writing, it emits the element only if the flag is true. XmlIgnore
        /// keeps the flag itself out of the XML.
        /// </summary>
        private bool magazyn_zewnetrzny_1FieldSpecified;
        private string magazyn_CentralnyField;
        private bool magazyn_CentralnyFieldSpecified;
        private string magazyn_PomocniczyField;
        private bool magazyn_PomocniczyFieldSpecified;

        public string magazyn_zewnetrzny_1
        {
            get { return this.magazyn_zewnetrzny_1Field; }
            set { this.magazyn_zewnetrzny_1Field = value; }
        }

        [XmlIgnoreAttribute()]
        public bool magazyn_zewnetrzny_1Specified
        {
            get { return this.magazyn_zewnetrzny_1FieldSpecified; }
            set { this.magazyn_zewnetrzny_1FieldSpecified = value; }
        }

        public string Magazyn_Centralny
        {
            get { return this.magazyn_CentralnyField; }
            set { this.magazyn_CentralnyField = value; }
        }

        [XmlIgnoreAttribute()]
        public bool Magazyn_CentralnySpecified
        {
            get { return this.magazyn_CentralnyFieldSpecified; }
            set { this.magazyn_CentralnyFieldSpecified = value; }
        }

        public string Magazyn_Pomocniczy
        {
            get { return this.magazyn_PomocniczyField; }
            set { this.magazyn_PomocniczyField = value; }
        }

        [XmlIgnoreAttribute()]
        public bool Magazyn_PomocniczySpecified
        {
            get { return this.magazyn_PomocniczyFieldSpecified; }
            set { this.magazyn_PomocniczyFieldSpecified = value; }
        }
    }
}
