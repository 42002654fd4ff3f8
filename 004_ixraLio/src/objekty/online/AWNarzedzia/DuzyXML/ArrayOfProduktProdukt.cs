/*
 * Maps one product element of the AWNarzedzia XML onto an object that XmlSerializer fills, reading
 * each public property from the child element of the same name. Almost every value stays a string,
 * so prices, the VAT value and the stock count arrive as raw text that callers must parse
 * themselves. Weight and the three wymiar values are nested objects of their own, and the image
 * list is the only repeated content. AWNarzedziaConnector gets a list of these from the produkt
 * array of ArrayOfProdukt.
 */
namespace ixraLio.objekty.online.AWNarzedzia.DuzyXML 
{
    using System.Xml.Serialization;
    
    /// <summary>
    /// With AnonymousType, the serializer matches this class only by where it appears, not by a
    /// schema type name. Renaming the class leaves the XML mapping unchanged, but renaming a
    /// property changes which element it reads.
    /// </summary>
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    public class ArrayOfProduktProdukt {
        
        /// <summary>
        /// Backing fields hold values exactly as read. The serializer fills them through the public
        /// setters below, and an element missing from the XML leaves its field null.
        /// </summary>
        private string cena_jednostkaField;
        
        private string cena_tylko_nettoField;
        
        private string indeks_handlowyField;
        
        private string vatField;
        
        private string indeks_katalogowyField;
        
        private string kod_kreskowyField;
        
        private string nazwaField;
        
        private string numerField;
        
        private string producentField;
        
        private string stan_liczbowyField;
        
        /// <summary>
        /// These four fields hold nested objects. When their element is absent they stay null, so
        /// code reading waga or a wymiar value must check for null first.
        /// </summary>
        private ArrayOfProduktProduktWaga wagaField;
        
        private ArrayOfProduktProduktWymiar_w wymiar_wField;
        
        private ArrayOfProduktProduktWymiar_s wymiar_sField;
        
        private ArrayOfProduktProduktWymiar_g wymiar_gField;
        
        private string kategoria_wielopoziomowaField;
        
        private string sciezka_kategoriiField;
        
        private string opis_tekstowyField;
        
        private string opis_htmlField;
        
        private string[] zdjecia_listField;
        
        /// <summary>
        /// Properties are plain pass-throughs with no conversion or validation. The property name
        /// is the element name, so it must match the feed letter for letter, including underscores.
        /// </summary>
        public string cena_jednostka {
            get {
                return this.cena_jednostkaField;
            }
            set {
                this.cena_jednostkaField = value;
            }
        }
        
        public string cena_tylko_netto {
            get {
                return this.cena_tylko_nettoField;
            }
            set {
                this.cena_tylko_nettoField = value;
            }
        }
        
        public string indeks_handlowy {
            get {
                return this.indeks_handlowyField;
            }
            set {
                this.indeks_handlowyField = value;
            }
        }
        
        public string vat {
            get {
                return this.vatField;
            }
            set {
                this.vatField = value;
            }
        }
        
        public string indeks_katalogowy {
            get {
                return this.indeks_katalogowyField;
            }
            set {
                this.indeks_katalogowyField = value;
            }
        }
        
        public string kod_kreskowy {
            get {
                return this.kod_kreskowyField;
            }
            set {
                this.kod_kreskowyField = value;
            }
        }
        
        public string nazwa {
            get {
                return this.nazwaField;
            }
            set {
                this.nazwaField = value;
            }
        }
        
        public string numer {
            get {
                return this.numerField;
            }
            set {
                this.numerField = value;
            }
        }
        
        public string producent {
            get {
                return this.producentField;
            }
            set {
                this.producentField = value;
            }
        }
        
        /// <summary>
        /// The stock level is kept as text, so a non-numeric or empty element is not rejected while
        /// loading.
        /// </summary>
        public string stan_liczbowy {
            get {
                return this.stan_liczbowyField;
            }
            set {
                this.stan_liczbowyField = value;
            }
        }
        
        public ArrayOfProduktProduktWaga waga {
            get {
                return this.wagaField;
            }
            set {
                this.wagaField = value;
            }
        }
        
        public ArrayOfProduktProduktWymiar_w wymiar_w {
            get {
                return this.wymiar_wField;
            }
            set {
                this.wymiar_wField = value;
            }
        }
        
        public ArrayOfProduktProduktWymiar_s wymiar_s {
            get {
                return this.wymiar_sField;
            }
            set {
                this.wymiar_sField = value;
            }
        }
        
        public ArrayOfProduktProduktWymiar_g wymiar_g {
            get {
                return this.wymiar_gField;
            }
            set {
                this.wymiar_gField = value;
            }
        }
        
        public string kategoria_wielopoziomowa {
            get {
                return this.kategoria_wielopoziomowaField;
            }
            set {
                this.kategoria_wielopoziomowaField = value;
            }
        }
        
        public string sciezka_kategorii {
            get {
                return this.sciezka_kategoriiField;
            }
            set {
                this.sciezka_kategoriiField = value;
            }
        }
        
        public string opis_tekstowy {
            get {
                return this.opis_tekstowyField;
            }
            set {
                this.opis_tekstowyField = value;
            }
        }
        
        public string opis_html {
            get {
                return this.opis_htmlField;
            }
            set {
                this.opis_htmlField = value;
            }
        }
        
        /// <summary>
        /// The array is read from a zdjecia_list element whose zdjecie children each become one
        /// string, in order. For example, three zdjecie children give a three-item array, while an
        /// absent zdjecia_list leaves the property null rather than an empty array.
        /// </summary>
        [System.Xml.Serialization.XmlArrayItemAttribute("zdjecie", IsNullable=false)]
        public string[] zdjecia_list {
            get {
                return this.zdjecia_listField;
            }
            set {
                this.zdjecia_listField = value;
            }
        }
    }
}
