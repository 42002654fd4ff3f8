/*
 * Maps one produkt element of the offer document for XmlSerializer. It holds text values, decimal
 * prices and VAT, an integer quantity, a picture list, a nested category object and a repeated
 * attribute list. Hyphenated element names are bound to C# properties through XmlElement names,
 * and each property only reads or writes its private field.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.Xml.Serialization;

namespace ixraLio.objekty.online.LibraGdynia.DuzyXML
{
    /// <remarks/>
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true)]
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class ofertaProdukt
    {

        private string nazwaField;

        /// <summary>
        /// Parsed as an XML decimal with a dot separator, e.g. 23 or 8.00; an absent vat element
        /// leaves 0.
        /// </summary>
        private decimal vatField;

        /// <summary>
        /// Bound to the cena-srp-netto element by the XmlElement name on the property, because
        /// hyphens cannot appear in a C# identifier. The other three prices are mapped the same
        /// way.
        /// </summary>
        private decimal cenasrpnettoField;

        private decimal cenasrpbruttoField;

        private decimal cenazakupunettoField;

        private decimal cenazakupubruttoField;

        private string opisField;

        /// <summary>
        /// Text from kod-katalogowy, kept as a string so that codes with letters or leading zeros
        /// survive unchanged.
        /// </summary>
        private string kodkatalogowyField;

        /// <summary>
        /// Text from kod-kreskowy, kept as a string for the same reason as kod-katalogowy.
        /// </summary>
        private string kodkreskowyField;

        /// <summary>
        /// Signed 32-bit count; non-integer text such as 2.5 fails the read, and a missing element
        /// leaves 0.
        /// </summary>
        private int quantityField;

        /// <summary>
        /// Read from a zdjecia wrapper with one zdjecie element per entry. XmlSerializer adds the
        /// entries to the list and creates the list when the field is null.
        /// </summary>
        private List<string> zdjeciaField;

        /// <summary>
        /// Nested object for the kategorie element; it stays null if the product has none.
        /// </summary>
        private ofertaProduktKategorie kategorieField;

        private string statusField;

        /// <summary>
        /// Text of the preorder element, kept without conversion.
        /// </summary>
        private string preorderField;

        private string producentField;

        /// <summary>
        /// Filled from atrybut elements repeated directly inside the product, with no wrapper,
        /// because the property uses XmlElement rather than XmlArrayItem, unlike zdjecia.
        /// </summary>
        private List<ofertaProduktAtrybut> atrybutField;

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

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("cena-srp-netto")]
        public decimal cenasrpnetto
        {
            get
            {
                return this.cenasrpnettoField;
            }
            set
            {
                this.cenasrpnettoField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("cena-srp-brutto")]
        public decimal cenasrpbrutto
        {
            get
            {
                return this.cenasrpbruttoField;
            }
            set
            {
                this.cenasrpbruttoField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("cena-zakupu-netto")]
        public decimal cenazakupunetto
        {
            get
            {
                return this.cenazakupunettoField;
            }
            set
            {
                this.cenazakupunettoField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("cena-zakupu-brutto")]
        public decimal cenazakupubrutto
        {
            get
            {
                return this.cenazakupubruttoField;
            }
            set
            {
                this.cenazakupubruttoField = value;
            }
        }

        /// <remarks/>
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

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("kod-katalogowy")]
        public string kodkatalogowy
        {
            get
            {
                return this.kodkatalogowyField;
            }
            set
            {
                this.kodkatalogowyField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("kod-kreskowy")]
        public string kodkreskowy
        {
            get
            {
                return this.kodkreskowyField;
            }
            set
            {
                this.kodkreskowyField = value;
            }
        }

        /// <remarks/>
        public int quantity
        {
            get
            {
                return this.quantityField;
            }
            set
            {
                this.quantityField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlArrayItemAttribute("zdjecie", IsNullable = false)]
        public List<string> zdjecia
        {
            get
            {
                return this.zdjeciaField;
            }
            set
            {
                this.zdjeciaField = value;
            }
        }

        /// <remarks/>
        public ofertaProduktKategorie kategorie
        {
            get
            {
                return this.kategorieField;
            }
            set
            {
                this.kategorieField = value;
            }
        }

        /// <remarks/>
        public string status
        {
            get
            {
                return this.statusField;
            }
            set
            {
                this.statusField = value;
            }
        }

        public string preorder
        {
            get
            {
                return this.preorderField;
            }
            set
            {
                this.preorderField = value;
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
        [System.Xml.Serialization.XmlElementAttribute("atrybut")]
        public List<ofertaProduktAtrybut> atrybut
        {
            get
            {
                return this.atrybutField;
            }
            set
            {
                this.atrybutField = value;
            }
        }
    }
}
