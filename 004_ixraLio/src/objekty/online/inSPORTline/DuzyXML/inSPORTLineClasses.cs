/*
 * Describes the shape of a shop product feed for XmlSerializer. The root element SHOP, in no
 * namespace, holds repeated SHOPITEM elements. Each item has identifiers, texts, a category, stock
 * and price figures, and a DIMENSIONS block. It also has wrappers of IMG_URL, ATTR, FILE and
 * GIFT_PRODUCT_ID elements and repeated VARIANT elements. Values are converted only as far as
 * their declared types require: int and decimal children must hold parsable numbers, while string
 * children accept any text.
 */
using System;
using System.Xml.Serialization;

namespace ixraLio.objekty.online.inSPORTline.DuzyXML
{
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true)]
    [System.Xml.Serialization.XmlRootAttribute(Namespace = "", IsNullable = false)]
    public partial class SHOP
    {
        /// <summary>
        /// Repeated SHOPITEM elements sit directly under SHOP with no wrapper element.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("SHOPITEM")]
        public SHOPSHOPITEM[] SHOPITEM
        {
            get; set;
        }
    }

    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true)]
    public partial class SHOPSHOPITEM
    {

        /// <summary>
        /// Each property maps to a child element of SHOPITEM with exactly the same name, case
        /// included: an element spelled product_id is ignored and PRODUCT_ID stays 0.
        /// </summary>
        private int pRODUCT_IDField;

        /// <summary>
        /// PRODUCTNO and EAN are strings, so codes with leading zeros or letters are kept exactly
        /// as written.
        /// </summary>
        private string pRODUCTNOField;

        private string eANField;

        private string pRODUCTField;

        private string pRODUCT_SHORTField;

        private string sHORT_DESCRIPTIONField;

        private string dESCRIPTIONField;

        private string mANUFACTURERField;

        /// <summary>
        /// An int child: text such as 12.0, or a number above 2147483647, cannot be read as an int
        /// and fails the whole document.
        /// </summary>
        private int cATEGORYIDField;

        private string cATEGORYTEXTField;

        /// <summary>
        /// WARRANTY and CLEARANCE are decimals read with a dot separator; an absent element leaves
        /// 0.
        /// </summary>
        private decimal wARRANTYField;

        private decimal cLEARANCEField;

        private string uRLField;

        /// <summary>
        /// Each AVAILABILITY text has a decimal IN_STOCK counterpart with the same suffix. Only the
        /// quantities are parsed, so 4.5 loads while an empty IN_STOCK element makes Deserialize
        /// throw.
        /// </summary>
        private string aVAILABILITYField;

        private decimal iN_STOCKField;

        private string aVAILABILITY_VOField;

        private decimal iN_STOCK_VOField;

        private string aVAILABILITY_EXField;

        private decimal iN_STOCK_EXField;

        /// <summary>
        /// Kept as text, unlike the IN_STOCK quantities, so its content is not checked.
        /// </summary>
        private string sTOCK_MAINField;

        /// <summary>
        /// VAT, PRICE_VAT, PUVODNI_CENA and SALE_YN are all decimals. Each must hold dot-separated
        /// numeric text such as 23 or 199.90; anything else, letters included, makes Deserialize
        /// throw.
        /// </summary>
        private decimal vATField;

        private decimal pRICE_VATField;

        private decimal pUVODNI_CENAField;

        private decimal sALE_YNField;

        /// <summary>
        /// Weight and shipment type are kept as text, so a value with a comma such as 2,5 loads
        /// unchanged instead of failing as it would for a decimal.
        /// </summary>
        private string wEIGHT_KGField;

        private string sHIPMENT_TYPEField;

        /// <summary>
        /// Null when the item has no DIMENSIONS element.
        /// </summary>
        private SHOPSHOPITEMDIMENSIONS dIMENSIONSField;

        private SHOPSHOPITEMIMG_URL[] iMAGESField;

        private SHOPSHOPITEMATTR[] aTTRIBUTESField;

        private SHOPSHOPITEMFILE[] fILESField;

        /// <summary>
        /// A GIFT wrapper whose GIFT_PRODUCT_ID children are each parsed as int; a single
        /// non-numeric child fails the whole document.
        /// </summary>
        private int[] gIFTField;

        private SHOPSHOPITEMVARIANT[] vARIANTField;

        private decimal fREE_INSTALLATIONField;

        /// <summary>
        /// Typed object, so the serializer does not convert the content. Unless the element carries
        /// an xsi:type, the content arrives as an array of XmlNode that callers must inspect
        /// themselves.
        /// </summary>
        private object fREE_SHIPPING_FROMField;

        public int PRODUCT_ID
        {
            get
            {
                return this.pRODUCT_IDField;
            }
            set
            {
                this.pRODUCT_IDField = value;
            }
        }

        public string PRODUCTNO
        {
            get
            {
                return this.pRODUCTNOField;
            }
            set
            {
                this.pRODUCTNOField = value;
            }
        }

        public string EAN
        {
            get
            {
                return this.eANField;
            }
            set
            {
                this.eANField = value;
            }
        }

        public string PRODUCT
        {
            get
            {
                return this.pRODUCTField;
            }
            set
            {
                this.pRODUCTField = value;
            }
        }

        public string PRODUCT_SHORT
        {
            get
            {
                return this.pRODUCT_SHORTField;
            }
            set
            {
                this.pRODUCT_SHORTField = value;
            }
        }

        public string SHORT_DESCRIPTION
        {
            get
            {
                return this.sHORT_DESCRIPTIONField;
            }
            set
            {
                this.sHORT_DESCRIPTIONField = value;
            }
        }

        public string DESCRIPTION
        {
            get
            {
                return this.dESCRIPTIONField;
            }
            set
            {
                this.dESCRIPTIONField = value;
            }
        }

        public string MANUFACTURER
        {
            get
            {
                return this.mANUFACTURERField;
            }
            set
            {
                this.mANUFACTURERField = value;
            }
        }

        public int CATEGORYID
        {
            get
            {
                return this.cATEGORYIDField;
            }
            set
            {
                this.cATEGORYIDField = value;
            }
        }

        public string CATEGORYTEXT
        {
            get
            {
                return this.cATEGORYTEXTField;
            }
            set
            {
                this.cATEGORYTEXTField = value;
            }
        }

        public decimal WARRANTY
        {
            get
            {
                return this.wARRANTYField;
            }
            set
            {
                this.wARRANTYField = value;
            }
        }

        public decimal CLEARANCE
        {
            get
            {
                return this.cLEARANCEField;
            }
            set
            {
                this.cLEARANCEField = value;
            }
        }

        public string URL
        {
            get
            {
                return this.uRLField;
            }
            set
            {
                this.uRLField = value;
            }
        }

        public string AVAILABILITY
        {
            get
            {
                return this.aVAILABILITYField;
            }
            set
            {
                this.aVAILABILITYField = value;
            }
        }

        public decimal IN_STOCK
        {
            get
            {
                return this.iN_STOCKField;
            }
            set
            {
                this.iN_STOCKField = value;
            }
        }

        public string AVAILABILITY_VO
        {
            get
            {
                return this.aVAILABILITY_VOField;
            }
            set
            {
                this.aVAILABILITY_VOField = value;
            }
        }

        public decimal IN_STOCK_VO
        {
            get
            {
                return this.iN_STOCK_VOField;
            }
            set
            {
                this.iN_STOCK_VOField = value;
            }
        }

        public string AVAILABILITY_EX
        {
            get
            {
                return this.aVAILABILITY_EXField;
            }
            set
            {
                this.aVAILABILITY_EXField = value;
            }
        }

        public decimal IN_STOCK_EX
        {
            get
            {
                return this.iN_STOCK_EXField;
            }
            set
            {
                this.iN_STOCK_EXField = value;
            }
        }

        public string STOCK_MAIN
        {
            get
            {
                return this.sTOCK_MAINField;
            }
            set
            {
                this.sTOCK_MAINField = value;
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

        public decimal PRICE_VAT
        {
            get
            {
                return this.pRICE_VATField;
            }
            set
            {
                this.pRICE_VATField = value;
            }
        }

        public decimal PUVODNI_CENA
        {
            get
            {
                return this.pUVODNI_CENAField;
            }
            set
            {
                this.pUVODNI_CENAField = value;
            }
        }

        public decimal SALE_YN
        {
            get
            {
                return this.sALE_YNField;
            }
            set
            {
                this.sALE_YNField = value;
            }
        }

        public string WEIGHT_KG
        {
            get
            {
                return this.wEIGHT_KGField;
            }
            set
            {
                this.wEIGHT_KGField = value;
            }
        }

        public string SHIPMENT_TYPE
        {
            get
            {
                return this.sHIPMENT_TYPEField;
            }
            set
            {
                this.sHIPMENT_TYPEField = value;
            }
        }

        public SHOPSHOPITEMDIMENSIONS DIMENSIONS
        {
            get
            {
                return this.dIMENSIONSField;
            }
            set
            {
                this.dIMENSIONSField = value;
            }
        }

        /// <summary>
        /// Wrapper IMAGES holding IMG_URL elements, each giving a decimal main attribute and its
        /// own text.
        /// </summary>
        [System.Xml.Serialization.XmlArrayItemAttribute("IMG_URL", IsNullable = false)]
        public SHOPSHOPITEMIMG_URL[] IMAGES
        {
            get
            {
                return this.iMAGESField;
            }
            set
            {
                this.iMAGESField = value;
            }
        }

        [System.Xml.Serialization.XmlArrayItemAttribute("ATTR", IsNullable = false)]
        public SHOPSHOPITEMATTR[] ATTRIBUTES
        {
            get
            {
                return this.aTTRIBUTESField;
            }
            set
            {
                this.aTTRIBUTESField = value;
            }
        }

        [System.Xml.Serialization.XmlArrayItemAttribute("FILE", IsNullable = false)]
        public SHOPSHOPITEMFILE[] FILES
        {
            get
            {
                return this.fILESField;
            }
            set
            {
                this.fILESField = value;
            }
        }

        [System.Xml.Serialization.XmlArrayItemAttribute("GIFT_PRODUCT_ID", IsNullable = false)]
        public int[] GIFT
        {
            get
            {
                return this.gIFTField;
            }
            set
            {
                this.gIFTField = value;
            }
        }

        /// <summary>
        /// Repeated VARIANT elements sit directly inside SHOPITEM with no wrapper, unlike IMAGES,
        /// ATTRIBUTES, FILES and GIFT.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("VARIANT")]
        public SHOPSHOPITEMVARIANT[] VARIANT
        {
            get
            {
                return this.vARIANTField;
            }
            set
            {
                this.vARIANTField = value;
            }
        }

        public decimal FREE_INSTALLATION
        {
            get
            {
                return this.fREE_INSTALLATIONField;
            }
            set
            {
                this.fREE_INSTALLATIONField = value;
            }
        }

        public object FREE_SHIPPING_FROM
        {
            get
            {
                return this.fREE_SHIPPING_FROMField;
            }
            set
            {
                this.fREE_SHIPPING_FROMField = value;
            }
        }
    }

    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true)]
    public partial class SHOPSHOPITEMDIMENSIONS
    {

        /// <summary>
        /// The three sizes are text, and the element names must match the property names exactly,
        /// WIDHT included: a WIDTH element would be ignored and WIDHT left null.
        /// </summary>
        private string wIDHTField;

        private string hEIGHTField;

        private string lENGTHField;

        public string WIDHT
        {
            get
            {
                return this.wIDHTField;
            }
            set
            {
                this.wIDHTField = value;
            }
        }

        public string HEIGHT
        {
            get
            {
                return this.hEIGHTField;
            }
            set
            {
                this.hEIGHTField = value;
            }
        }

        public string LENGTH
        {
            get
            {
                return this.lENGTHField;
            }
            set
            {
                this.lENGTHField = value;
            }
        }
    }

    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true)]
    public partial class SHOPSHOPITEMIMG_URL
    {

        /// <summary>
        /// For an IMG_URL element with main="1" and some text, main reads 1 from the attribute and
        /// Value takes the text. A non-numeric main fails the document, and a missing one leaves 0.
        /// </summary>
        private decimal mainField;

        private string valueField;

        [System.Xml.Serialization.XmlAttributeAttribute()]
        public decimal main
        {
            get
            {
                return this.mainField;
            }
            set
            {
                this.mainField = value;
            }
        }

        [System.Xml.Serialization.XmlTextAttribute()]
        public string Value
        {
            get
            {
                return this.valueField;
            }
            set
            {
                this.valueField = value;
            }
        }
    }

    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true)]
    public partial class SHOPSHOPITEMATTR
    {

        /// <summary>
        /// For an ATTR element with name="Colour", id="5" and text Red, name is Colour, id is
        /// parsed as the int 5, and Value is Red.
        /// </summary>
        private string nameField;

        private int idField;

        private string valueField;

        [System.Xml.Serialization.XmlAttributeAttribute()]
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

        [System.Xml.Serialization.XmlAttributeAttribute()]
        public int id
        {
            get
            {
                return this.idField;
            }
            set
            {
                this.idField = value;
            }
        }

        [System.Xml.Serialization.XmlTextAttribute()]
        public string Value
        {
            get
            {
                return this.valueField;
            }
            set
            {
                this.valueField = value;
            }
        }
    }

    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true)]
    public partial class SHOPSHOPITEMFILE
    {

        /// <summary>
        /// One FILE element inside the FILES wrapper, with its URL and title as plain text
        /// children.
        /// </summary>
        private string fILE_URLField;

        private string fILE_TITLEField;

        public string FILE_URL
        {
            get
            {
                return this.fILE_URLField;
            }
            set
            {
                this.fILE_URLField = value;
            }
        }

        public string FILE_TITLE
        {
            get
            {
                return this.fILE_TITLEField;
            }
            set
            {
                this.fILE_TITLEField = value;
            }
        }
    }
}
