/*
 * Describes one product element of the DuzyXML feed and its nested opakowanie block, as returned
 * by IncomConnector.PrzetworzDuzyXML. Each property maps to a same-named child element, and almost
 * everything is read as text, so cena and stan_magazynowy pass through unparsed. The class shares
 * its name with MalyXML.xmlProdukt, whose members are a subset of these, so code using both
 * qualifies the namespace, as IncomConnector does.
 */
namespace ixraLio.objekty.online.incom.DuzyXML
{
    using System.Xml.Serialization;

    /// <remarks/>
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    public partial class xmlProdukt {
        
        /// <summary>
        /// The scalar string members accept any text: an absent element leaves null, an empty one
        /// gives an empty string, and elements not listed here are skipped by XmlSerializer.
        /// </summary>
        private string grupa_towarowaField;
        
        private string nazwa_grupy_towarowejField;
        
        private string symbol_produktuField;
        
        private string nazwa_produktuField;
        
        private string symbol_producentaField;
        
        private string eanField;
        
        private string nazwa_producentaField;
        
        /// <summary>
        /// Read from an opis wrapper whose parametr children each become one xmlProduktParametr; no
        /// wrapper means null, not an empty array.
        /// </summary>
        private xmlProduktParametr[] opisField;
        
        /// <summary>
        /// A single string, separate from the media list below; both can be present, and neither is
        /// derived from the other here.
        /// </summary>
        private string link_do_zdjecia_produktuField;
        
        /// <summary>
        /// '&lt;media&gt;&lt;url&gt;a&lt;/url&gt;&lt;url&gt;b&lt;/url&gt;&lt;/media&gt;' gives a
        /// two-element array; only children named url inside the wrapper are taken.
        /// </summary>
        private string[] mediaField;
        
        /// <summary>
        /// stan_magazynowy and cena stay text, so '5' and '12.99' are stored exactly as sent, and
        /// any numeric conversion, with its culture rules, happens in calling code.
        /// </summary>
        private string stan_magazynowyField;
        
        private string cenaField;
        
        /// <summary>
        /// The nested object is created only when an opakowanie element is present; otherwise it is
        /// null, so callers reading its members must check it first.
        /// </summary>
        private xmlProduktOpakowanie opakowanieField;
        
        private string grupa_towarowaHField;
        
        /// <summary>
        /// The only numeric member: it must be a whole number from 0 to 255, so '1' gives 1, while
        /// '2.5', '-1' or an empty element makes the whole read fail; an absent element gives 0.
        /// </summary>
        private byte oferta_specjalnaField;
        
        /// <summary>
        /// XmlText on an array collects the text that sits directly inside the product element
        /// rather than in a child element.
        /// </summary>
        private string[] textField;
        
        /// <remarks/>
        public string grupa_towarowa {
            get {
                return this.grupa_towarowaField;
            }
            set {
                this.grupa_towarowaField = value;
            }
        }
        
        /// <remarks/>
        public string nazwa_grupy_towarowej {
            get {
                return this.nazwa_grupy_towarowejField;
            }
            set {
                this.nazwa_grupy_towarowejField = value;
            }
        }
        
        /// <remarks/>
        public string symbol_produktu {
            get {
                return this.symbol_produktuField;
            }
            set {
                this.symbol_produktuField = value;
            }
        }
        
        /// <remarks/>
        public string nazwa_produktu {
            get {
                return this.nazwa_produktuField;
            }
            set {
                this.nazwa_produktuField = value;
            }
        }
        
        /// <remarks/>
        public string symbol_producenta {
            get {
                return this.symbol_producentaField;
            }
            set {
                this.symbol_producentaField = value;
            }
        }
        
        /// <remarks/>
        public string ean {
            get {
                return this.eanField;
            }
            set {
                this.eanField = value;
            }
        }
        
        /// <remarks/>
        public string nazwa_producenta {
            get {
                return this.nazwa_producentaField;
            }
            set {
                this.nazwa_producentaField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlArrayItemAttribute("parametr", IsNullable=false)]
        public xmlProduktParametr[] opis {
            get {
                return this.opisField;
            }
            set {
                this.opisField = value;
            }
        }
        
        /// <remarks/>
        public string link_do_zdjecia_produktu {
            get {
                return this.link_do_zdjecia_produktuField;
            }
            set {
                this.link_do_zdjecia_produktuField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlArrayItemAttribute("url", IsNullable=false)]
        public string[] media {
            get {
                return this.mediaField;
            }
            set {
                this.mediaField = value;
            }
        }
        
        /// <remarks/>
        public string stan_magazynowy {
            get {
                return this.stan_magazynowyField;
            }
            set {
                this.stan_magazynowyField = value;
            }
        }
        
        /// <remarks/>
        public string cena {
            get {
                return this.cenaField;
            }
            set {
                this.cenaField = value;
            }
        }
        
        /// <remarks/>
        public xmlProduktOpakowanie opakowanie {
            get {
                return this.opakowanieField;
            }
            set {
                this.opakowanieField = value;
            }
        }
        
        /// <remarks/>
        public string grupa_towarowaH {
            get {
                return this.grupa_towarowaHField;
            }
            set {
                this.grupa_towarowaHField = value;
            }
        }
        
        /// <remarks/>
        public byte oferta_specjalna {
            get {
                return this.oferta_specjalnaField;
            }
            set {
                this.oferta_specjalnaField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlTextAttribute()]
        public string[] Text {
            get {
                return this.textField;
            }
            set {
                this.textField = value;
            }
        }
    }

    /// <remarks/>
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    public partial class xmlProduktOpakowanie {
        
        /// <summary>
        /// All four members of this block are strings, so values arrive as raw text, and units or
        /// separators are not interpreted while reading.
        /// </summary>
        private string dlugoscField;
        
        private string szerokoscField;
        
        /// <summary>
        /// Maps to an element spelled exactly wyskosc; an element with any other spelling is
        /// ignored and leaves this null.
        /// </summary>
        private string wyskoscField;
        
        private string wagaField;
        
        /// <remarks/>
        public string dlugosc {
            get {
                return this.dlugoscField;
            }
            set {
                this.dlugoscField = value;
            }
        }
        
        /// <remarks/>
        public string szerokosc {
            get {
                return this.szerokoscField;
            }
            set {
                this.szerokoscField = value;
            }
        }
        
        /// <remarks/>
        public string wyskosc {
            get {
                return this.wyskoscField;
            }
            set {
                this.wyskoscField = value;
            }
        }
        
        /// <remarks/>
        public string waga {
            get {
                return this.wagaField;
            }
            set {
                this.wagaField = value;
            }
        }
    }
}
