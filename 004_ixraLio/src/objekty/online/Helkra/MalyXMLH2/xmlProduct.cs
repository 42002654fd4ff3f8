/*
 * Holds one product entry of the MalyXMLH2 feed, which has seven properties, all also present in
 * H2.xmlProduct. HelkraConnector.PrzetworzMalyXMLH2 deserializes a MalyXMLH2.xml root and returns
 * its product array as a list of this type. Each public property reads the child element with the
 * same name, and elements that are missing leave the default value.
 */
using System.Xml.Serialization;

namespace ixraLio.objekty.online.Helkra.MalyXMLH2
{
    [System.Serializable()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true)]
    public partial class xmlProduct
    {

        private string kod_helkraField;

        private string kod_eanField;

        private string product_unitField;

        /// <summary>
        /// VAT and product_price need XML decimal text with a dot separator. Anything else,
        /// including an empty element, makes the whole Deserialize call fail.
        /// </summary>
        private decimal vATField;

        private decimal product_priceField;

        private string suma_stanField;

        /// <summary>
        /// katalog is typed object here, not string as in H2.xmlProduct, so the serializer does not
        /// convert its content to a string. Callers must check its runtime type before using it.
        /// </summary>
        private object katalogField;

        public string kod_helkra
        {
            get
            {
                return this.kod_helkraField;
            }
            set
            {
                this.kod_helkraField = value;
            }
        }

        public string kod_ean
        {
            get
            {
                return this.kod_eanField;
            }
            set
            {
                this.kod_eanField = value;
            }
        }

        public string product_unit
        {
            get
            {
                return this.product_unitField;
            }
            set
            {
                this.product_unitField = value;
            }
        }

        public decimal VAT
        {
            get
            {
                return this.vATField;
            }
            set
            {
                this.vATField = value;
            }
        }

        public decimal product_price
        {
            get
            {
                return this.product_priceField;
            }
            set
            {
                this.product_priceField = value;
            }
        }

        public string suma_stan
        {
            get
            {
                return this.suma_stanField;
            }
            set
            {
                this.suma_stanField = value;
            }
        }

        public object katalog
        {
            get
            {
                return this.katalogField;
            }
            set
            {
                this.katalogField = value;
            }
        }
    }
}
