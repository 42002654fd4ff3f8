/*
 * Holds one product of the large Fen price_list feed as XmlSerializer reads it. Scalar members map
 * to child elements of the same name. The array members each come from a wrapper element whose
 * item children are named by XmlArrayItem. Only tax is parsed as a number; stock, availability and
 * the text fields are kept as strings.
 */
using System;
using System.Xml.Serialization;

namespace ixraLio.objekty.online.Fen.DuzyXML
{
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true)]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class price_listProduct
    {
        /// <summary>
        /// Read from a categories wrapper holding category items. If the wrapper is missing, the
        /// array stays null, so callers must check before looping.
        /// </summary>
        private price_listProductCategory[] categoriesField;

        private string symbolField;

        private string nameField;

        private string urlField;

        private string descriptionField;

        /// <summary>
        /// Comes from a specification wrapper whose property children become the array entries, in
        /// document order.
        /// </summary>
        private price_listProductProperty[] specificationField;

        private string eanField;

        /// <summary>
        /// Comes from a deliveries wrapper with delivery children, with the same null-when-absent
        /// behaviour as categoriesField.
        /// </summary>
        private price_listProductDelivery[] deliveriesField;

        private string warrantyField;

        private string cn_codeField;

        /// <summary>
        /// A string rather than a number, so values that are not numeric are accepted as they are,
        /// and any conversion is left to the reader.
        /// </summary>
        private string stockField;

        /// <summary>
        /// A byte, so only whole numbers from 0 to 255 parse. A fractional or larger value fails
        /// the whole document.
        /// </summary>
        private byte taxField;

        private price_listProductSrp_net_price srp_net_priceField;

        private string availabilityField;

        private string producerField;

        /// <summary>
        /// image is a single direct child named image. images is a separate wrapper whose image
        /// items fill the array, so the two do not overlap.
        /// </summary>
        private string imageField;
        private string[] imagesField;

        /// <summary>
        /// IsNullable false means items are read as plain elements. An item marked xsi:nil is not
        /// expected here.
        /// </summary>
        [System.Xml.Serialization.XmlArrayItemAttribute("category", IsNullable = false)]
        public price_listProductCategory[] categories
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

        public string description
        {
            get
            {
                return this.descriptionField;
            }
            set
            {
                this.descriptionField = value;
            }
        }

        [System.Xml.Serialization.XmlArrayItemAttribute("property", IsNullable = false)]
        public price_listProductProperty[] specification
        {
            get
            {
                return this.specificationField;
            }
            set
            {
                this.specificationField = value;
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
        public price_listProductDelivery[] deliveries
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

        public string warranty
        {
            get
            {
                return this.warrantyField;
            }
            set
            {
                this.warrantyField = value;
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

        public string image
        {
            get
            {
                return this.imageField;
            }
            set
            {
                this.imageField = value;
            }
        }

        /// <summary>
        /// Inside the images wrapper, each image child adds one string. An empty image element
        /// gives an empty string.
        /// </summary>
        [System.Xml.Serialization.XmlArrayItemAttribute("image", IsNullable = false)]
        public string[] images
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

        /// <summary>
        /// This property passes values straight through, with no check beyond the byte range that
        /// deserialization enforces.
        /// </summary>
        public byte tax
        {
            get
            {
                return this.taxField;
            }
            set
            {
                this.taxField = value;
            }
        }

        public price_listProductSrp_net_price srp_net_price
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

        public string availability
        {
            get
            {
                return this.availabilityField;
            }
            set
            {
                this.availabilityField = value;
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
    }
}
