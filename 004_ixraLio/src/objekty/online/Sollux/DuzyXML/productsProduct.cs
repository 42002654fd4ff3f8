/*
 * Maps one product element of the Sollux full XML feed for XmlSerializer, which fills each
 * property from the child element of the same name. SolluxConnector reads these under the DuzyXML
 * products root and returns them as a list. Quantity and retail price stay strings, so callers
 * parse them. Weight and the three dimensions are decimals that XmlSerializer converts itself, so
 * one malformed number fails the whole document rather than one product.
 */
namespace ixraLio.objekty.online.Sollux.DuzyXML {
    using System.Xml.Serialization;

    /// <summary>
    /// Serializable and DesignerCategory play no part in XmlSerializer mapping. AnonymousType=true
    /// marks the type as nested inside its parent element's definition rather than as a named
    /// schema type.
    /// </summary>
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    public class productsProduct {
        
        /// <summary>
        /// Each private field backs one public property, and XmlSerializer works only through the
        /// public properties, so renaming a property changes the element name it expects.
        /// </summary>
        private string nazwa_produktuField;
        
        /// <summary>
        /// Quantity is raw element text, so values such as 12, 12.0 or an empty element all load,
        /// and the caller must parse them.
        /// </summary>
        private string iloscField;
        
        /// <summary>
        /// SKU and EAN stay strings, so an EAN such as 05901234567890 keeps its leading zero, which
        /// a numeric type would drop.
        /// </summary>
        private string skuField;
        
        private string eanField;
        
        /// <summary>
        /// Category and manufacturer names are taken as plain text, with no lookup or normalising
        /// here.
        /// </summary>
        private string nazwa_kategoriiField;
        
        private string nazwa_producentaField;
        
        /// <summary>
        /// Gross retail price is text, so a decimal comma as in 129,99 loads unchanged instead of
        /// failing as it would in a decimal field.
        /// </summary>
        private string cena_detaliczna_brutto_plnField;
        
        /// <summary>
        /// Weight and the three dimensions are decimals parsed with invariant rules: 1.25 loads,
        /// while 1,25 or an empty element throws and stops the whole file loading. An absent
        /// element leaves 0.
        /// </summary>
        private decimal waga_produktuField;
        
        private decimal szerokoscField;
        
        private decimal wysokoscField;
        
        private decimal dlugoscField;
        
        /// <summary>
        /// paczkomat stays text; no conversion to a yes/no value happens here.
        /// </summary>
        private string paczkomatField;
        
        private string opis_krotkiField;
        
        /// <summary>
        /// The HTML variants are read as element text, so their markup has to arrive escaped or
        /// inside CDATA.
        /// </summary>
        private string opis_krotki_htmlField;
        
        private string opis_dlugiField;
        
        private string opis_dlugi_korzysci_htmlField;
        
        /// <summary>
        /// Images are 25 separate slots rather than an array. A slot whose element is absent stays
        /// null, and image elements beyond image_25 are ignored on load.
        /// </summary>
        private string image_1Field;
        
        private string image_2Field;
        
        private string image_3Field;
        
        private string image_4Field;
        
        private string image_5Field;
        
        private string image_6Field;
        
        private string image_7Field;
        
        private string image_8Field;
        
        private string image_9Field;
        
        private string image_10Field;
        
        private string image_11Field;
        
        private string image_12Field;
        
        private string image_13Field;
        
        private string image_14Field;
        
        private string image_15Field;
        
        private string image_16Field;
        
        private string image_17Field;
        
        private string image_18Field;
        
        private string image_19Field;
        
        private string image_20Field;
        
        private string image_21Field;
        
        /// <summary>
        /// Slots 22 to 25 are typed object, not string, so reading them needs a type check or cast
        /// before use.
        /// </summary>
        private object image_22Field;
        
        private object image_23Field;
        
        private object image_24Field;
        
        private object image_25Field;
        
        /// <summary>
        /// Filled from the attributes wrapper element: null if the wrapper is absent, and an empty
        /// array if it has no items.
        /// </summary>
        private productsProductAttribute[] attributesField;

        public string nazwa_produktu {
            get {
                return this.nazwa_produktuField;
            }
            set {
                this.nazwa_produktuField = value;
            }
        }
        
        /// <summary>
        /// Exposes the quantity text exactly as it was read, with no trimming or number check.
        /// </summary>
        public string ilosc {
            get {
                return this.iloscField;
            }
            set {
                this.iloscField = value;
            }
        }
        
        public string sku {
            get {
                return this.skuField;
            }
            set {
                this.skuField = value;
            }
        }
        
        /// <summary>
        /// Returned as loaded: an empty ean element gives an empty string, and an absent one gives
        /// null.
        /// </summary>
        public string ean {
            get {
                return this.eanField;
            }
            set {
                this.eanField = value;
            }
        }
        
        public string nazwa_kategorii {
            get {
                return this.nazwa_kategoriiField;
            }
            set {
                this.nazwa_kategoriiField = value;
            }
        }
        
        public string nazwa_producenta {
            get {
                return this.nazwa_producentaField;
            }
            set {
                this.nazwa_producentaField = value;
            }
        }
        
        /// <summary>
        /// Callers convert this text to a number themselves, choosing the decimal separator the
        /// feed uses.
        /// </summary>
        public string cena_detaliczna_brutto_pln {
            get {
                return this.cena_detaliczna_brutto_plnField;
            }
            set {
                this.cena_detaliczna_brutto_plnField = value;
            }
        }
        
        /// <summary>
        /// XmlSerializer converts the text before this setter runs, so an invalid weight never
        /// reaches it.
        /// </summary>
        public decimal waga_produktu {
            get {
                return this.waga_produktuField;
            }
            set {
                this.waga_produktuField = value;
            }
        }
        
        public decimal szerokosc {
            get {
                return this.szerokoscField;
            }
            set {
                this.szerokoscField = value;
            }
        }
        
        public decimal wysokosc {
            get {
                return this.wysokoscField;
            }
            set {
                this.wysokoscField = value;
            }
        }
        
        public decimal dlugosc {
            get {
                return this.dlugoscField;
            }
            set {
                this.dlugoscField = value;
            }
        }
        
        /// <summary>
        /// Any text the feed puts in paczkomat is passed through as it is.
        /// </summary>
        public string paczkomat {
            get {
                return this.paczkomatField;
            }
            set {
                this.paczkomatField = value;
            }
        }
        
        public string opis_krotki {
            get {
                return this.opis_krotkiField;
            }
            set {
                this.opis_krotkiField = value;
            }
        }
        
        public string opis_krotki_html {
            get {
                return this.opis_krotki_htmlField;
            }
            set {
                this.opis_krotki_htmlField = value;
            }
        }
        
        /// <summary>
        /// The long description and its HTML counterpart are independent, and neither is derived
        /// from the other.
        /// </summary>
        public string opis_dlugi {
            get {
                return this.opis_dlugiField;
            }
            set {
                this.opis_dlugiField = value;
            }
        }
        
        public string opis_dlugi_korzysci_html {
            get {
                return this.opis_dlugi_korzysci_htmlField;
            }
            set {
                this.opis_dlugi_korzysci_htmlField = value;
            }
        }
        
        /// <summary>
        /// Code that walks every image must name image_1 to image_25 one by one or reflect over
        /// them, since no collection covers them.
        /// </summary>
        public string image_1 {
            get {
                return this.image_1Field;
            }
            set {
                this.image_1Field = value;
            }
        }
        
        public string image_2 {
            get {
                return this.image_2Field;
            }
            set {
                this.image_2Field = value;
            }
        }
        
        public string image_3 {
            get {
                return this.image_3Field;
            }
            set {
                this.image_3Field = value;
            }
        }
        
        public string image_4 {
            get {
                return this.image_4Field;
            }
            set {
                this.image_4Field = value;
            }
        }
        
        public string image_5 {
            get {
                return this.image_5Field;
            }
            set {
                this.image_5Field = value;
            }
        }
        
        public string image_6 {
            get {
                return this.image_6Field;
            }
            set {
                this.image_6Field = value;
            }
        }
        
        public string image_7 {
            get {
                return this.image_7Field;
            }
            set {
                this.image_7Field = value;
            }
        }
        
        public string image_8 {
            get {
                return this.image_8Field;
            }
            set {
                this.image_8Field = value;
            }
        }
        
        public string image_9 {
            get {
                return this.image_9Field;
            }
            set {
                this.image_9Field = value;
            }
        }
        
        public string image_10 {
            get {
                return this.image_10Field;
            }
            set {
                this.image_10Field = value;
            }
        }
        
        public string image_11 {
            get {
                return this.image_11Field;
            }
            set {
                this.image_11Field = value;
            }
        }
        
        public string image_12 {
            get {
                return this.image_12Field;
            }
            set {
                this.image_12Field = value;
            }
        }
        
        public string image_13 {
            get {
                return this.image_13Field;
            }
            set {
                this.image_13Field = value;
            }
        }
        
        public string image_14 {
            get {
                return this.image_14Field;
            }
            set {
                this.image_14Field = value;
            }
        }
        
        public string image_15 {
            get {
                return this.image_15Field;
            }
            set {
                this.image_15Field = value;
            }
        }
        
        public string image_16 {
            get {
                return this.image_16Field;
            }
            set {
                this.image_16Field = value;
            }
        }
        
        public string image_17 {
            get {
                return this.image_17Field;
            }
            set {
                this.image_17Field = value;
            }
        }
        
        public string image_18 {
            get {
                return this.image_18Field;
            }
            set {
                this.image_18Field = value;
            }
        }
        
        public string image_19 {
            get {
                return this.image_19Field;
            }
            set {
                this.image_19Field = value;
            }
        }
        
        public string image_20 {
            get {
                return this.image_20Field;
            }
            set {
                this.image_20Field = value;
            }
        }
        
        public string image_21 {
            get {
                return this.image_21Field;
            }
            set {
                this.image_21Field = value;
            }
        }
        
        /// <summary>
        /// Setting a value of a type XmlSerializer cannot write is accepted here, but it fails
        /// later when the object is serialized.
        /// </summary>
        public object image_22 {
            get {
                return this.image_22Field;
            }
            set {
                this.image_22Field = value;
            }
        }
        
        public object image_23 {
            get {
                return this.image_23Field;
            }
            set {
                this.image_23Field = value;
            }
        }
        
        public object image_24 {
            get {
                return this.image_24Field;
            }
            set {
                this.image_24Field = value;
            }
        }
        
        public object image_25 {
            get {
                return this.image_25Field;
            }
            set {
                this.image_25Field = value;
            }
        }
        
        /// <summary>
        /// XmlArrayItem makes attributes a wrapper element holding repeated attribute children.
        /// IsNullable=false means items are never written with xsi:nil.
        /// </summary>
        [System.Xml.Serialization.XmlArrayItemAttribute("attribute", IsNullable=false)]
        public productsProductAttribute[] attributes {
            get {
                return this.attributesField;
            }
            set {
                this.attributesField = value;
            }
        }
    }
}
