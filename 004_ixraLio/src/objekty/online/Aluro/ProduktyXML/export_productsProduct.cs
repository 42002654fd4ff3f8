/*
 * Describes one product of the product export feed for XmlSerializer. Every property is a string
 * read from a child element of exactly the same name, case included, so EAN13 maps only to an
 * EAN13 element. Because nothing is typed, stock, prices, dimensions and weights keep the feed's
 * text unchanged, including its decimal separator, and no value can make deserialization fail on
 * number format. Any numeric conversion has to happen in the code that reads these properties.
 */
using System;
using System.Xml.Serialization;

namespace ixraLio.objekty.online.Aluro.ProduktyXML
{
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    public class export_productsProduct
    {
        /// <summary>
        /// A property whose element is missing stays null, so readers have to handle null for every
        /// field.
        /// </summary>
        private string symbolField;

        private string product_nameField;

        /// <summary>
        /// images is a single string rather than a list, so it holds the text of one images element
        /// as given.
        /// </summary>
        private string imagesField;

        /// <summary>
        /// stock is text; turning it into a quantity is left to the caller.
        /// </summary>
        private string stockField;

        /// <summary>
        /// Retail price as raw text, so a value like 12,50 or 12.50 passes through unchanged.
        /// </summary>
        private string cena_detalicznaField;

        private string eAN13Field;

        private string opisField;

        private string kategoria_domyslnaField;

        /// <summary>
        /// The three dimension fields and the weight are all text, with no unit or number check
        /// here.
        /// </summary>
        private string szerokoscField;

        private string wysokoscField;

        private string glebokoscField;

        private string waga_z_opakowaniemField;

        /// <summary>
        /// cechy holds the text of one element as it stands.
        /// </summary>
        private string cechyField;

        public string symbol
        {
            get
            {
                return this.symbolField;
            }
            set
            {
                this.symbolField = value;
            }
        }

        public string product_name
        {
            get
            {
                return this.product_nameField;
            }
            set
            {
                this.product_nameField = value;
            }
        }

        public string images
        {
            get
            {
                return this.imagesField;
            }
            set
            {
                this.imagesField = value;
            }
        }

        public string stock
        {
            get
            {
                return this.stockField;
            }
            set
            {
                this.stockField = value;
            }
        }

        public string cena_detaliczna
        {
            get
            {
                return this.cena_detalicznaField;
            }
            set
            {
                this.cena_detalicznaField = value;
            }
        }

        public string EAN13
        {
            get
            {
                return this.eAN13Field;
            }
            set
            {
                this.eAN13Field = value;
            }
        }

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

        public string kategoria_domyslna
        {
            get
            {
                return this.kategoria_domyslnaField;
            }
            set
            {
                this.kategoria_domyslnaField = value;
            }
        }

        public string szerokosc
        {
            get
            {
                return this.szerokoscField;
            }
            set
            {
                this.szerokoscField = value;
            }
        }

        public string wysokosc
        {
            get
            {
                return this.wysokoscField;
            }
            set
            {
                this.wysokoscField = value;
            }
        }

        public string glebokosc
        {
            get
            {
                return this.glebokoscField;
            }
            set
            {
                this.glebokoscField = value;
            }
        }

        public string waga_z_opakowaniem
        {
            get
            {
                return this.waga_z_opakowaniemField;
            }
            set
            {
                this.waga_z_opakowaniemField = value;
            }
        }

        public string cechy
        {
            get
            {
                return this.cechyField;
            }
            set
            {
                this.cechyField = value;
            }
        }
    }
}
