/*
 * XmlSerializer model for a product feed whose root <products>, in no namespace, directly repeats
 * <product> elements. Each product maps its child elements to properties by exact name,
 * underscores included; nearly all are strings, plus a repeated <category> list.
 * KwTradeConnector.PrzetworzProduktyDuzyXML deserializes a file into this model, and
 * KwTradeCategoryParser joins the categories into a path.
 */
using System.Xml.Serialization;

namespace ixraLio.objekty.online.KwTrade.DuzyXML
{
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true)]
    [System.Xml.Serialization.XmlRootAttribute(Namespace = "", IsNullable = false)]
    public class products
    {

        private productsProduct[] productField;

        /// <summary>
        /// XmlElement on the array means product elements sit directly under the root with no
        /// wrapper, and they are kept in document order.
        /// </summary>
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

    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true)]
    public class productsProduct
    {

        private string indexField;

        private string titleField;

        private string eanField;

        private string kod_zlozony_asortymentField;

        private string nazwa_zlozonaField;

        /// <summary>
        /// Quantities, weights, dimensions and stock are kept as text, so values such as 1,5 or an
        /// empty element deserialize without error; any numeric conversion happens in the caller.
        /// </summary>
        private string package_quantityField;

        /// <summary>
        /// Typed as object, so XmlSerializer does not turn this content into a string; code reading
        /// box_quantity must handle whatever node objects the serializer produces.
        /// </summary>
        private object box_quantityField;

        private string net_weightField;

        private string gross_weightField;

        private string lengthField;

        private string heightField;

        private string widthField;

        private string stockField;

        private string descriptionField;

        private string image_urlField;

        private string brandField;

        /// <summary>
        /// Repeated &lt;category&gt; elements of a product, in order; KwTradeCategoryParser uses
        /// all but the last one as path segments.
        /// </summary>
        private productsProductCategory[] categoryField;

        public string index
        {
            get
            {
                return this.indexField;
            }
            set
            {
                this.indexField = value;
            }
        }

        public string title
        {
            get
            {
                return this.titleField;
            }
            set
            {
                this.titleField = value;
            }
        }

        /// <summary>
        /// Held as a string, so leading zeros in the code are kept.
        /// </summary>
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

        /// <summary>
        /// The element name is used verbatim, underscores included; renaming the property changes
        /// the element it reads unless an XmlElement name is added.
        /// </summary>
        public string kod_zlozony_asortyment
        {
            get
            {
                return this.kod_zlozony_asortymentField;
            }
            set
            {
                this.kod_zlozony_asortymentField = value;
            }
        }

        public string nazwa_zlozona
        {
            get
            {
                return this.nazwa_zlozonaField;
            }
            set
            {
                this.nazwa_zlozonaField = value;
            }
        }

        public string package_quantity
        {
            get
            {
                return this.package_quantityField;
            }
            set
            {
                this.package_quantityField = value;
            }
        }

        public object box_quantity
        {
            get
            {
                return this.box_quantityField;
            }
            set
            {
                this.box_quantityField = value;
            }
        }

        public string net_weight
        {
            get
            {
                return this.net_weightField;
            }
            set
            {
                this.net_weightField = value;
            }
        }

        public string gross_weight
        {
            get
            {
                return this.gross_weightField;
            }
            set
            {
                this.gross_weightField = value;
            }
        }

        public string length
        {
            get
            {
                return this.lengthField;
            }
            set
            {
                this.lengthField = value;
            }
        }

        public string height
        {
            get
            {
                return this.heightField;
            }
            set
            {
                this.heightField = value;
            }
        }

        public string width
        {
            get
            {
                return this.widthField;
            }
            set
            {
                this.widthField = value;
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

        public string image_url
        {
            get
            {
                return this.image_urlField;
            }
            set
            {
                this.image_urlField = value;
            }
        }

        public string brand
        {
            get
            {
                return this.brandField;
            }
            set
            {
                this.brandField = value;
            }
        }

        /// <summary>
        /// No wrapper element: each &lt;category&gt; child of a product becomes one array entry,
        /// and KwTradeCategoryParser guards against this array being null.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("category")]
        public productsProductCategory[] category
        {
            get
            {
                return this.categoryField;
            }
            set
            {
                this.categoryField = value;
            }
        }
    }

    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true)]
    public class productsProductCategory
    {

        private string itemField;

        public string item
        {
            get
            {
                return this.itemField;
            }
            set
            {
                this.itemField = value;
            }
        }
    }


}
