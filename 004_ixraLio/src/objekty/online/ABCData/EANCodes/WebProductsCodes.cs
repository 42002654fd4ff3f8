/*
 * Maps a products-codes XML document onto objects for System.Xml.Serialization.XmlSerializer. A
 * PriceListProductsCodes root holds document info, a header with a language id and an array of
 * products. Each product pairs a numeric product id with a part number, a client product id, and a
 * bar code with its type. All four types share one XML namespace, so every element that is read or
 * written must carry it. The classes hold data only; parsing and checking are left to whatever
 * runs the serializer over them.
 */
using System.Xml.Serialization;

namespace ixraLio.objekty.online.ABCData.EANCodes
{
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true, Namespace = "http://gateway.systemb2b.com/schemas/ProductsCodes")]
    [XmlRootAttribute(Namespace = "http://gateway.systemb2b.com/schemas/ProductsCodes", IsNullable = false)]
    public partial class PriceListProductsCodes
    {
        private PriceListProductsCodesDocumentInfo documentInfoField;

        private PriceListProductsCodesHeader headerField;

        /// <summary>
        /// Serialized as a ProductsCodes wrapper element whose children are Product elements, as
        /// set by the XmlArrayItem attribute on the property. The field stays null when the wrapper
        /// is absent from the input.
        /// </summary>
        private PriceListProductsCodesProduct[] productsCodesField;

        /// <remarks/>
        public PriceListProductsCodesDocumentInfo DocumentInfo
        {
            get
            {
                return this.documentInfoField;
            }
            set
            {
                this.documentInfoField = value;
            }
        }

        /// <remarks/>
        public PriceListProductsCodesHeader Header
        {
            get
            {
                return this.headerField;
            }
            set
            {
                this.headerField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlArrayItemAttribute("Product", IsNullable = false)]
        public PriceListProductsCodesProduct[] ProductsCodes
        {
            get
            {
                return this.productsCodesField;
            }
            set
            {
                this.productsCodesField = value;
            }
        }
    }

    /// <remarks/>
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true, Namespace = "http://gateway.systemb2b.com/schemas/ProductsCodes")]
    public partial class PriceListProductsCodesDocumentInfo
    {

        private string docTypeField;

        /// <summary>
        /// Read as xs:decimal, so the text uses a dot and no thousands separator whatever the
        /// machine culture; for example 1.0 gives 1.0m. Text that cannot be parsed as a decimal
        /// makes deserialization fail.
        /// </summary>
        private decimal docVersionField;

        /// <remarks/>
        public string DocType
        {
            get
            {
                return this.docTypeField;
            }
            set
            {
                this.docTypeField = value;
            }
        }

        /// <remarks/>
        public decimal DocVersion
        {
            get
            {
                return this.docVersionField;
            }
            set
            {
                this.docVersionField = value;
            }
        }
    }

    /// <remarks/>
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true, Namespace = "http://gateway.systemb2b.com/schemas/ProductsCodes")]
    public partial class PriceListProductsCodesHeader
    {

        /// <summary>
        /// Language id of the document, kept as plain text; nothing here checks its form.
        /// </summary>
        private string langIdField;

        /// <remarks/>
        public string LangId
        {
            get
            {
                return this.langIdField;
            }
            set
            {
                this.langIdField = value;
            }
        }
    }

    /// <remarks/>
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true, Namespace = "http://gateway.systemb2b.com/schemas/ProductsCodes")]
    public partial class PriceListProductsCodesProduct
    {

        /// <summary>
        /// An int, so a missing ProductId element leaves 0 and a non-integer value fails
        /// deserialization. The string fields below are left null when their elements are absent.
        /// </summary>
        private int productIdField;

        private string partNumberField;

        private string clientProductIdField;

        /// <summary>
        /// BarCode is kept as text, so any leading zeros of a code survive. BarCodeType names its
        /// kind and is not checked against BarCode here.
        /// </summary>
        private string barCodeField;

        private string barCodeTypeField;

        /// <remarks/>
        public int ProductId
        {
            get
            {
                return this.productIdField;
            }
            set
            {
                this.productIdField = value;
            }
        }

        /// <remarks/>
        public string PartNumber
        {
            get
            {
                return this.partNumberField;
            }
            set
            {
                this.partNumberField = value;
            }
        }

        /// <remarks/>
        public string ClientProductId
        {
            get
            {
                return this.clientProductIdField;
            }
            set
            {
                this.clientProductIdField = value;
            }
        }

        /// <remarks/>
        public string BarCode
        {
            get
            {
                return this.barCodeField;
            }
            set
            {
                this.barCodeField = value;
            }
        }

        /// <remarks/>
        public string BarCodeType
        {
            get
            {
                return this.barCodeTypeField;
            }
            set
            {
                this.barCodeTypeField = value;
            }
        }
    }
}
