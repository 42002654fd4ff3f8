/*
 * Describes one product element of the MalyXML feed, returned by IncomConnector.PrzetworzMalyXML.
 * It has the same scalar members as DuzyXML.xmlProdukt but lacks opis, link_do_zdjecia_produktu,
 * media and opakowanie, so every value here also has a same-named slot in the DuzyXML class.
 */
namespace ixraLio.objekty.online.incom.MalyXML
{
    using System.Xml.Serialization;

    /// <remarks/>
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    public partial class xmlProdukt {
        
        /// <summary>
        /// Every string member takes the element text as is: an absent element gives null, an empty
        /// element gives an empty string, and unknown elements are skipped.
        /// </summary>
        private string grupa_towarowaField;
        
        private string nazwa_grupy_towarowejField;
        
        private string symbol_produktuField;
        
        private string nazwa_produktuField;
        
        private string symbol_producentaField;
        
        private string eanField;
        
        private string nazwa_producentaField;
        
        /// <summary>
        /// stan_magazynowy is text, so '10' and '10.0' are different strings here; turning it into
        /// a number is left to the caller.
        /// </summary>
        private string stan_magazynowyField;
        
        /// <summary>
        /// cena likewise stays unparsed, so the decimal separator the feed sends is preserved and
        /// must be handled on conversion.
        /// </summary>
        private string cenaField;
        
        /// <summary>
        /// Read independently of grupa_towarowa; nothing in this class relates the two values.
        /// </summary>
        private string grupa_towarowaHField;
        
        /// <summary>
        /// Parsed as a byte: '0' or '1' load fine, but a value outside 0 to 255, a fraction or an
        /// empty element aborts the whole file; an absent element gives 0.
        /// </summary>
        private byte oferta_specjalnaField;
        
        /// <summary>
        /// Gathers the text lying directly inside the product element, outside any child element,
        /// as separate strings.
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
}
