/*
 * Maps parts of a product's associations XML for XmlSerializer. Accessories, product bundle and
 * tags each capture only the nodeType and api attributes of their element. Stock availability also
 * collects its repeated stock_available children into an array.
 */
using System.Xml;
using System.Xml.Serialization;

namespace ixraLio.Eksport.Shops.Definitions.PrestaShopREST.Products
{
    /// <summary>
    /// Only the two attributes are mapped, so any child elements inside accessories are skipped on
    /// read.
    /// </summary>
    [XmlType(AnonymousType = true)]
    public class prestashopProductAssociationsAccessories
    {

        private string nodeTypeField;

        private string apiField;

        /// <summary>
        /// XmlAttribute reads and writes the value as an attribute on the element instead of a
        /// child element; a null value is left out when writing.
        /// </summary>
        [XmlAttribute]
        public string nodeType
        {
            get
            {
                return this.nodeTypeField;
            }
            set
            {
                this.nodeTypeField = value;
            }
        }

        [XmlAttribute]
        public string api
        {
            get
            {
                return this.apiField;
            }
            set
            {
                this.apiField = value;
            }
        }
    }
    /// <summary>
    /// Same attribute-only shape as the accessories class; the two are separate types, so changing
    /// one leaves the other untouched.
    /// </summary>
    [XmlType(AnonymousType = true)]
    public class prestashopProductAssociationsProduct_bundle
    {

        private string nodeTypeField;

        private string apiField;

        [XmlAttribute]
        public string nodeType
        {
            get
            {
                return this.nodeTypeField;
            }
            set
            {
                this.nodeTypeField = value;
            }
        }

        [XmlAttribute]
        public string api
        {
            get
            {
                return this.apiField;
            }
            set
            {
                this.apiField = value;
            }
        }
    }
    [XmlType(AnonymousType = true)]
    public class prestashopProductAssociationsStock_availables
    {

        /// <summary>
        /// An array rather than a list: XmlSerializer builds a new array sized to the entries it
        /// finds.
        /// </summary>
        private prestashopProductAssociationsStock_availablesStock_available[] stock_availableField;

        private string nodeTypeField;

        private string apiField;

        /// <summary>
        /// XmlElement makes every stock_available child of stock_availables one array entry, with
        /// no extra wrapper, in document order.
        /// </summary>
        [XmlElement("stock_available")]
        public prestashopProductAssociationsStock_availablesStock_available[] stock_available
        {
            get
            {
                return this.stock_availableField;
            }
            set
            {
                this.stock_availableField = value;
            }
        }

        [XmlAttribute]
        public string nodeType
        {
            get
            {
                return this.nodeTypeField;
            }
            set
            {
                this.nodeTypeField = value;
            }
        }

        [XmlAttribute]
        public string api
        {
            get
            {
                return this.apiField;
            }
            set
            {
                this.apiField = value;
            }
        }
    }
    /// <summary>
    /// Tags, like accessories, keep only the two attributes of their element.
    /// </summary>
    [XmlType(AnonymousType = true)]
    public class prestashopProductAssociationsTags
    {

        private string nodeTypeField;

        private string apiField;

        [XmlAttribute]
        public string nodeType
        {
            get
            {
                return this.nodeTypeField;
            }
            set
            {
                this.nodeTypeField = value;
            }
        }

        [XmlAttribute]
        public string api
        {
            get
            {
                return this.apiField;
            }
            set
            {
                this.apiField = value;
            }
        }
    }



}
