/*
 * Holds one product of the small Fen feed as XmlSerializer reads it. It has a subset of the
 * large-feed fields plus net_price. Scalar members map to same-named child elements, and the array
 * members come from wrapper elements with item children. No member is parsed as a number, so
 * numeric-looking text is kept as it is.
 */
using System;
using System.Xml.Serialization;

namespace ixraLio.objekty.online.Fen.MalyXML
{
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true)]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class productsProduct
    {
        /// <summary>
        /// Comes from a categories wrapper with category items. It stays null when the wrapper is
        /// absent.
        /// </summary>
        private productsProductCategory[] categoriesField;
        private string symbolField;
        private string nameField;
        private string urlField;
        private string eanField;
        /// <summary>
        /// Comes from a deliveries wrapper with delivery items, with the same null-when-absent rule
        /// as categoriesField.
        /// </summary>
        private productsProductDelivery[] deliveriesField;
        private string cn_codeField;
        /// <summary>
        /// Kept as text, so no numeric check happens during deserialization.
        /// </summary>
        private string stockField;
        private productsProductSrp_net_price srp_net_priceField;
        private string producerField;
        /// <summary>
        /// Present only in the small feed. It is a separate element from srp_net_price, and each
        /// maps to its own child element by name.
        /// </summary>
        private productsProductNet_price net_priceField;

        /// <summary>
        /// IsNullable false: items are read as plain category elements, one array entry each, in
        /// document order.
        /// </summary>
        [System.Xml.Serialization.XmlArrayItemAttribute("category", IsNullable = false)]
        public productsProductCategory[] categories
        {
            get
            {
                return this.categoriesField;
            }
            set
            {
                this.categoriesField = value;
            }
        }

        /// <summary>
        /// symbol and ean are strings, so leading zeros and non-digit characters pass through
        /// unchanged.
        /// </summary>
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

        public string name
        {
            get
            {
                return this.nameField;
            }
            set
            {
                this.nameField = value;
            }
        }

        public string url
        {
            get
            {
                return this.urlField;
            }
            set
            {
                this.urlField = value;
            }
        }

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

        [System.Xml.Serialization.XmlArrayItemAttribute("delivery", IsNullable = false)]
        public productsProductDelivery[] deliveries
        {
            get
            {
                return this.deliveriesField;
            }
            set
            {
                this.deliveriesField = value;
            }
        }

        public string cn_code
        {
            get
            {
                return this.cn_codeField;
            }
            set
            {
                this.cn_codeField = value;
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

        public productsProductSrp_net_price srp_net_price
        {
            get
            {
                return this.srp_net_priceField;
            }
            set
            {
                this.srp_net_priceField = value;
            }
        }

        public string producer
        {
            get
            {
                return this.producerField;
            }
            set
            {
                this.producerField = value;
            }
        }

        /// <summary>
        /// This property returns the object created from the net_price element, or null when the
        /// product has none.
        /// </summary>
        public productsProductNet_price net_price
        {
            get
            {
                return this.net_priceField;
            }
            set
            {
                this.net_priceField = value;
            }
        }
    }
}
