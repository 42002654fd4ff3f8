/*
 * Holds one produkt element of the MalyXML feed, in the shape IkonkaConnector.PrzetworzMalyXML
 * returns; each public property maps to a child element of the same name.
 */
namespace ixraLio.objekty.online.Ikonka.MalyXML
{
    using System.Xml.Serialization;

    /// <remarks/>
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    public partial class produktyProdukt {
        
        private string kodField;
        
        private string kod_kreskowyField;
        
        /// <summary>
        /// The only numeric member, so XmlSerializer parses it with invariant rules: '12.50' gives
        /// 12.50m, while '12,50' or an empty element makes the whole read fail, and a missing
        /// element leaves 0.
        /// </summary>
        private decimal cenaField;
        
        /// <summary>
        /// Kept as text, so no number parsing happens here and whatever the feed sends passes
        /// through; callers convert it.
        /// </summary>
        private string stanField;

        /// <summary>
        /// Also raw text, unlike cena, so any value reaches the caller unchanged and an empty
        /// element gives an empty string.
        /// </summary>
        private string vatField;
        
        /// <remarks/>
        public string kod {
            get {
                return this.kodField;
            }
            set {
                this.kodField = value;
            }
        }
        
        /// <remarks/>
        public string kod_kreskowy {
            get {
                return this.kod_kreskowyField;
            }
            set {
                this.kod_kreskowyField = value;
            }
        }
        
        /// <remarks/>
        public decimal cena {
            get {
                return this.cenaField;
            }
            set {
                this.cenaField = value;
            }
        }
        
        /// <remarks/>
        public string stan {
            get {
                return this.stanField;
            }
            set {
                this.stanField = value;
            }
        }
        
        /// <remarks/>
        public string vat {
            get {
                return this.vatField;
            }
            set {
                this.vatField = value;
            }
        }
    }
}
