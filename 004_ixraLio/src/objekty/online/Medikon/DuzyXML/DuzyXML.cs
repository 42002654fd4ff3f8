/*
 * Maps a products XML document onto objects through XmlSerializer. The root element products holds
 * repeated product elements, and each child element of a product fills the property with the same
 * case-sensitive name. Text fields are kept as read, while the price and vat fields are parsed as
 * decimals with XmlConvert, which uses a dot as the decimal separator whatever the machine
 * culture. There are no Specified flags, so a missing numeric element leaves 0 and cannot be told
 * apart from an explicit 0.
 */
using System;
using System.Xml.Serialization;

namespace ixraLio.objekty.online.Medikon.DuzyXML
{
    /// <remarks/>
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true)]
    [System.Xml.Serialization.XmlRootAttribute(Namespace = "", IsNullable = false)]
    public partial class products
    {

        /// <summary>
        /// There is no wrapper element: product elements sit directly under the root. A document
        /// with none leaves this array null rather than empty.
        /// </summary>
        private productsProduct[] productField;

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("product")]
        public productsProduct[] product
        {
            get
            {
                return this.productField;
            }
            set
            {
                this.productField = value;
            }
        }
    }

    /// <remarks/>
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true)]
    public partial class productsProduct
    {

        private string nazwaField;

        private string kod_produktuField;

        /// <summary>
        /// Parsed with XmlConvert: the text 12.50 gives 12.50m, while 12,50 makes XmlSerializer
        /// fail.
        /// </summary>
        private decimal cena_nettoField;

        private decimal cena_bruttoField;

        /// <summary>
        /// Parsed like cena_netto. The netto and brutto values are read independently, and nothing
        /// here checks one against the other.
        /// </summary>
        private decimal cena_klient_nettoField;

        private decimal cena_klient_bruttoField;

        /// <summary>
        /// A plain decimal, so the text 23 gives 23m and 0.23 gives 0.23m; no scaling is applied
        /// here.
        /// </summary>
        private decimal vatField;

        /// <summary>
        /// Kept as raw text; no set of allowed values is checked during deserialization.
        /// </summary>
        private string statusField;

        private string kod_wariantuField;

        /// <summary>
        /// Held as a string so that a code beginning with 0 keeps that digit, which a numeric type
        /// would drop.
        /// </summary>
        private string eanField;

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
        public string kod_produktu
        {
            get
            {
                return this.kod_produktuField;
            }
            set
            {
                this.kod_produktuField = value;
            }
        }

        /// <remarks/>
        public decimal cena_netto
        {
            get
            {
                return this.cena_nettoField;
            }
            set
            {
                this.cena_nettoField = value;
            }
        }

        /// <remarks/>
        public decimal cena_brutto
        {
            get
            {
                return this.cena_bruttoField;
            }
            set
            {
                this.cena_bruttoField = value;
            }
        }

        /// <remarks/>
        public decimal cena_klient_netto
        {
            get
            {
                return this.cena_klient_nettoField;
            }
            set
            {
                this.cena_klient_nettoField = value;
            }
        }

        /// <remarks/>
        public decimal cena_klient_brutto
        {
            get
            {
                return this.cena_klient_bruttoField;
            }
            set
            {
                this.cena_klient_bruttoField = value;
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

        /// <remarks/>
        public string kod_wariantu
        {
            get
            {
                return this.kod_wariantuField;
            }
            set
            {
                this.kod_wariantuField = value;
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
    }
}
