/*
 * Maps a product feed to objects for XmlSerializer. The root element is produkty, with an empty
 * namespace. It holds repeated produkt records. Each record carries text fields, wrapped lists of
 * categories and attributes, and a wrapped list of picture strings. All values stay raw strings,
 * so any parsing of numbers or prices is left to the code that reads these objects.
 */
namespace ixraLio.objekty.online.ForceTop.DuzyXML {
    using System.Xml.Serialization;

    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true)]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="", IsNullable=false)]
    public class produkty {
        private produktyProdukt[] produktField;

        /// <summary>
        /// The array is flat, so produkt elements sit directly under the root with no wrapper
        /// element. If the document has no produkt element, expect this array to be null rather
        /// than empty, and check for null before looping.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("produkt")]
        public produktyProdukt[] produkt {
            get {
                return this.produktField;
            }
            set {
                this.produktField = value;
            }
        }
    }

    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true)]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class produktyProdukt {
        private string produktIdField;
        private string kodField;
        private string nazwaField;
        private string kod_kreskowyField;
        private string producentField;
        private produktyProduktKategoria[] kategorieField;
        private produktyProduktAtrybut[] atrybutyField;
        private string[] zdjeciaField;
        private string opisField;
        private string stanField;
        private string vatField;
        private string cena_nettoField;
        private string cena_bruttoField;
        private string cenasrp_nettoField;
        private string cenasrp_bruttoField;

        /// <summary>
        /// There is no XmlElement attribute, so the element name is the property name, ProduktId.
        /// Matching is case-sensitive, so an element spelled produktId would be ignored and this
        /// property would stay null.
        /// </summary>
        public string ProduktId {
            get {
                return this.produktIdField;
            }
            set {
                this.produktIdField = value;
            }
        }

        public string kod {
            get {
                return this.kodField;
            }
            set {
                this.kodField = value;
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

        public string kod_kreskowy {
            get {
                return this.kod_kreskowyField;
            }
            set {
                this.kod_kreskowyField = value;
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
        /// A wrapper element named kategorie holds the kategoria items. IsNullable=false means the
        /// items are not treated as nillable. If the wrapper is absent, this array can stay null.
        /// </summary>
        [System.Xml.Serialization.XmlArrayItemAttribute("kategoria", IsNullable=false)]
        public produktyProduktKategoria[] kategorie {
            get {
                return this.kategorieField;
            }
            set {
                this.kategorieField = value;
            }
        }

        [System.Xml.Serialization.XmlArrayItemAttribute("atrybut", IsNullable=false)]
        public produktyProduktAtrybut[] atrybuty {
            get {
                return this.atrybutyField;
            }
            set {
                this.atrybutyField = value;
            }
        }

        /// <summary>
        /// The pictures arrive as a zdjecie item per string inside a zdjecia wrapper. No URL or
        /// path checks happen here.
        /// </summary>
        [System.Xml.Serialization.XmlArrayItemAttribute("zdjecie", IsNullable=false)]
        public string[] zdjecia {
            get {
                return this.zdjeciaField;
            }
            set {
                this.zdjeciaField = value;
            }
        }

        public string opis {
            get {
                return this.opisField;
            }
            set {
                this.opisField = value;
            }
        }

        public string stan {
            get {
                return this.stanField;
            }
            set {
                this.stanField = value;
            }
        }

        /// <summary>
        /// The VAT rate, the stock level (stan) and all four prices are kept as the exact text from
        /// the XML. A value such as "23" or "12,50" is not validated or converted. Callers must
        /// parse it with a culture whose decimal separator matches the feed.
        /// </summary>
        public string vat {
            get {
                return this.vatField;
            }
            set {
                this.vatField = value;
            }
        }

        public string cena_netto {
            get {
                return this.cena_nettoField;
            }
            set {
                this.cena_nettoField = value;
            }
        }

        public string cena_brutto {
            get {
                return this.cena_bruttoField;
            }
            set {
                this.cena_bruttoField = value;
            }
        }

        public string cenasrp_netto {
            get {
                return this.cenasrp_nettoField;
            }
            set {
                this.cenasrp_nettoField = value;
            }
        }

        public string cenasrp_brutto {
            get {
                return this.cenasrp_bruttoField;
            }
            set {
                this.cenasrp_bruttoField = value;
            }
        }
    }
}
