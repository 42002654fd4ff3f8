/*
 * Declares the XmlSerializer shape of a catalog document: a header with catalog and supplier
 * details, and a new-catalog body holding a group tree, articles and article-to-group mapping
 * entries. Each class keeps its data in a private field behind a public property. Only the public
 * properties take part in XML mapping, and each one matches a child element of the same name
 * unless an attribute on it says otherwise. Nested classes are marked as anonymous types, so their
 * C# names never appear in the XML. When XmlSerializer reads a document, any element text that
 * does not fit a property's numeric, date or boolean type makes the whole read throw.
 */
using System;
using System.Xml.Serialization;

namespace ixraLio.objekty.online.WIHA.DuzyXML
{
    /// <summary>
    /// Header block: a free-text generator string plus CATALOG and SUPPLIER child objects; the
    /// serializer only builds a child when its element is present, so either can be null after
    /// reading.
    /// </summary>
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true)]
    public class BMECATHEADER
    {

        private string gENERATOR_INFOField;

        private BMECATHEADERCATALOG cATALOGField;

        private BMECATHEADERSUPPLIER sUPPLIERField;

        /// <summary>
        /// Plain element text: a missing element leaves null, while an empty element gives an empty
        /// string.
        /// </summary>
        public string GENERATOR_INFO
        {
            get
            {
                return this.gENERATOR_INFOField;
            }
            set
            {
                this.gENERATOR_INFOField = value;
            }
        }


        /// <summary>
        /// Null unless a CATALOG element appears inside the header.
        /// </summary>
        public BMECATHEADERCATALOG CATALOG
        {
            get
            {
                return this.cATALOGField;
            }
            set
            {
                this.cATALOGField = value;
            }
        }

        /// <summary>
        /// Null unless a SUPPLIER element appears inside the header.
        /// </summary>
        public BMECATHEADERSUPPLIER SUPPLIER
        {
            get
            {
                return this.sUPPLIERField;
            }
            set
            {
                this.sUPPLIERField = value;
            }
        }
    }


    /// <summary>
    /// Catalog identity and defaults from the header. The string members accept any text, while
    /// CATALOG_ID and CATALOG_VERSION must parse as numbers and DATETIME and PRICE_FLAG are nested
    /// objects.
    /// </summary>
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true)]
    public class BMECATHEADERCATALOG
    {

        private string lANGUAGEField;

        private int cATALOG_IDField;

        private decimal cATALOG_VERSIONField;

        private string cATALOG_NAMEField;

        private BMECATHEADERCATALOGDATETIME dATETIMEField;

        private string tERRITORYField;

        private string cURRENCYField;

        private BMECATHEADERCATALOGPRICE_FLAG pRICE_FLAGField;

        /// <summary>
        /// Kept as raw text; this class checks no language code list.
        /// </summary>
        public string LANGUAGE
        {
            get
            {
                return this.lANGUAGEField;
            }
            set
            {
                this.lANGUAGEField = value;
            }
        }

        /// <summary>
        /// Parsed as a 32-bit int, so text such as "A12" or a value above 2147483647 fails the
        /// read; a missing element leaves 0, which looks the same as an explicit 0.
        /// </summary>
        public int CATALOG_ID
        {
            get
            {
                return this.cATALOG_IDField;
            }
            set
            {
                this.cATALOG_IDField = value;
            }
        }

        /// <summary>
        /// Parsed as decimal under XML number rules, so "1.2" reads as 1.2 while "1,2" fails; a
        /// missing element leaves 0.
        /// </summary>
        public decimal CATALOG_VERSION
        {
            get
            {
                return this.cATALOG_VERSIONField;
            }
            set
            {
                this.cATALOG_VERSIONField = value;
            }
        }

        public string CATALOG_NAME
        {
            get
            {
                return this.cATALOG_NAMEField;
            }
            set
            {
                this.cATALOG_NAMEField = value;
            }
        }

        /// <summary>
        /// Null unless a DATETIME element is present; its date and type attribute are split by the
        /// nested class.
        /// </summary>
        public BMECATHEADERCATALOGDATETIME DATETIME
        {
            get
            {
                return this.dATETIMEField;
            }
            set
            {
                this.dATETIMEField = value;
            }
        }

        public string TERRITORY
        {
            get
            {
                return this.tERRITORYField;
            }
            set
            {
                this.tERRITORYField = value;
            }
        }

        /// <summary>
        /// Stored exactly as read; no currency code is checked here, and TERRITORY is handled the
        /// same way.
        /// </summary>
        public string CURRENCY
        {
            get
            {
                return this.cURRENCYField;
            }
            set
            {
                this.cURRENCYField = value;
            }
        }

        public BMECATHEADERCATALOGPRICE_FLAG PRICE_FLAG
        {
            get
            {
                return this.pRICE_FLAGField;
            }
            set
            {
                this.pRICE_FLAGField = value;
            }
        }
    }


    /// <summary>
    /// Pairs one DATE child element with a type attribute that sits on the DATETIME element itself.
    /// </summary>
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true)]
    public class BMECATHEADERCATALOGDATETIME
    {

        private System.DateTime dATEField;

        private string typeField;

        /// <summary>
        /// DataType = "date" maps this to xs:date, so text is read in yyyy-MM-dd form and only the
        /// date part is written back; a missing element leaves DateTime.MinValue.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(DataType = "date")]
        public System.DateTime DATE
        {
            get
            {
                return this.dATEField;
            }
            set
            {
                this.dATEField = value;
            }
        }

        /// <summary>
        /// Read from the type attribute of the enclosing DATETIME element rather than from a child
        /// element; null when the attribute is absent.
        /// </summary>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string type
        {
            get
            {
                return this.typeField;
            }
            set
            {
                this.typeField = value;
            }
        }
    }


    /// <summary>
    /// Supplier block of the header: a name string plus ADDRESS and MIME_INFO children, each left
    /// null when its element is absent.
    /// </summary>
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true)]
    public class BMECATHEADERSUPPLIER
    {

        private string sUPPLIER_NAMEField;

        private BMECATHEADERSUPPLIERADDRESS aDDRESSField;

        private BMECATHEADERSUPPLIERMIME_INFO mIME_INFOField;

        public string SUPPLIER_NAME
        {
            get
            {
                return this.sUPPLIER_NAMEField;
            }
            set
            {
                this.sUPPLIER_NAMEField = value;
            }
        }

        public BMECATHEADERSUPPLIERADDRESS ADDRESS
        {
            get
            {
                return this.aDDRESSField;
            }
            set
            {
                this.aDDRESSField = value;
            }
        }

        public BMECATHEADERSUPPLIERMIME_INFO MIME_INFO
        {
            get
            {
                return this.mIME_INFOField;
            }
            set
            {
                this.mIME_INFOField = value;
            }
        }
    }


    /// <summary>
    /// Supplier postal and contact data. Every member is kept as text except ZIP, and the type
    /// attribute belongs to the ADDRESS element itself.
    /// </summary>
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true)]
    public class BMECATHEADERSUPPLIERADDRESS
    {

        private string sTREETField;

        private uint zIPField;

        private string cITYField;

        private string cOUNTRYField;

        private string pHONEField;

        private string fAXField;

        private string eMAILField;

        private string uRLField;

        private string typeField;

        public string STREET
        {
            get
            {
                return this.sTREETField;
            }
            set
            {
                this.sTREETField = value;
            }
        }

        /// <summary>
        /// Parsed as an unsigned 32-bit number, so "01234" is held as 1234 and written back as
        /// "1234"; letters, spaces or a minus sign make the read fail, and a missing element leaves
        /// 0.
        /// </summary>
        public uint ZIP
        {
            get
            {
                return this.zIPField;
            }
            set
            {
                this.zIPField = value;
            }
        }

        public string CITY
        {
            get
            {
                return this.cITYField;
            }
            set
            {
                this.cITYField = value;
            }
        }

        public string COUNTRY
        {
            get
            {
                return this.cOUNTRYField;
            }
            set
            {
                this.cOUNTRYField = value;
            }
        }

        /// <summary>
        /// PHONE, FAX, EMAIL and URL are stored exactly as read; no format check happens in this
        /// class.
        /// </summary>
        public string PHONE
        {
            get
            {
                return this.pHONEField;
            }
            set
            {
                this.pHONEField = value;
            }
        }

        public string FAX
        {
            get
            {
                return this.fAXField;
            }
            set
            {
                this.fAXField = value;
            }
        }

        public string EMAIL
        {
            get
            {
                return this.eMAILField;
            }
            set
            {
                this.eMAILField = value;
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

        /// <summary>
        /// Mapped to the type attribute on ADDRESS; null when the attribute is absent.
        /// </summary>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string type
        {
            get
            {
                return this.typeField;
            }
            set
            {
                this.typeField = value;
            }
        }
    }


    /// <summary>
    /// Four text elements describing one media item, each null when its element is missing and each
    /// stored without any check.
    /// </summary>
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true)]
    public class BMECATHEADERSUPPLIERMIME_INFOMIME
    {

        private string mIME_TYPEField;

        private string mIME_SOURCEField;

        private string mIME_ALTField;

        private string mIME_PURPOSEField;

        public string MIME_TYPE
        {
            get
            {
                return this.mIME_TYPEField;
            }
            set
            {
                this.mIME_TYPEField = value;
            }
        }

        public string MIME_SOURCE
        {
            get
            {
                return this.mIME_SOURCEField;
            }
            set
            {
                this.mIME_SOURCEField = value;
            }
        }

        public string MIME_ALT
        {
            get
            {
                return this.mIME_ALTField;
            }
            set
            {
                this.mIME_ALTField = value;
            }
        }

        public string MIME_PURPOSE
        {
            get
            {
                return this.mIME_PURPOSEField;
            }
            set
            {
                this.mIME_PURPOSEField = value;
            }
        }
    }


    /// <summary>
    /// Body of a new catalog: one group system, the repeated ARTICLE elements and the repeated
    /// ARTICLE_TO_CATALOGGROUP_MAP elements. WihaConnector.PrzetworzProduktyDuzyXML returns an
    /// object of this class.
    /// </summary>
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true)]
    public class BMECATT_NEW_CATALOG
    {

        private BMECATT_NEW_CATALOGCATALOG_GROUP_SYSTEM cATALOG_GROUP_SYSTEMField;

        private BMECATT_NEW_CATALOGARTICLE[] aRTICLEField;

        private BMECATT_NEW_CATALOGARTICLE_TO_CATALOGGROUP_MAP[] aRTICLE_TO_CATALOGGROUP_MAPField;

        /// <summary>
        /// Null unless a CATALOG_GROUP_SYSTEM element is present.
        /// </summary>
        public BMECATT_NEW_CATALOGCATALOG_GROUP_SYSTEM CATALOG_GROUP_SYSTEM
        {
            get
            {
                return this.cATALOG_GROUP_SYSTEMField;
            }
            set
            {
                this.cATALOG_GROUP_SYSTEMField = value;
            }
        }

        /// <summary>
        /// With XmlElementAttribute and no wrapper, the ARTICLE elements sit directly under the
        /// catalog body, and each one becomes one array entry in document order.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("ARTICLE")]
        public BMECATT_NEW_CATALOGARTICLE[] ARTICLE
        {
            get
            {
                return this.aRTICLEField;
            }
            set
            {
                this.aRTICLEField = value;
            }
        }

        /// <summary>
        /// Same flat mapping as ARTICLE: each ARTICLE_TO_CATALOGGROUP_MAP element becomes one
        /// entry, in document order.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("ARTICLE_TO_CATALOGGROUP_MAP")]
        public BMECATT_NEW_CATALOGARTICLE_TO_CATALOGGROUP_MAP[] ARTICLE_TO_CATALOGGROUP_MAP
        {
            get
            {
                return this.aRTICLE_TO_CATALOGGROUP_MAPField;
            }
            set
            {
                this.aRTICLE_TO_CATALOGGROUP_MAPField = value;
            }
        }
    }


    /// <summary>
    /// Names a group system by its string id and lists its groups. The groups form a tree only
    /// through their GROUP_ID and PARENT_ID values, not through XML nesting.
    /// </summary>
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true)]
    public class BMECATT_NEW_CATALOGCATALOG_GROUP_SYSTEM
    {

        private string gROUP_SYSTEM_IDField;

        private BMECATT_NEW_CATALOGCATALOG_GROUP_SYSTEMCATALOG_STRUCTURE[] cATALOG_STRUCTUREField;

        public string GROUP_SYSTEM_ID
        {
            get
            {
                return this.gROUP_SYSTEM_IDField;
            }
            set
            {
                this.gROUP_SYSTEM_IDField = value;
            }
        }

        /// <summary>
        /// Repeated CATALOG_STRUCTURE elements appear directly inside CATALOG_GROUP_SYSTEM. The
        /// array follows document order, not tree order, so a child may come before its parent.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("CATALOG_STRUCTURE")]
        public BMECATT_NEW_CATALOGCATALOG_GROUP_SYSTEMCATALOG_STRUCTURE[] CATALOG_STRUCTURE
        {
            get
            {
                return this.cATALOG_STRUCTUREField;
            }
            set
            {
                this.cATALOG_STRUCTUREField = value;
            }
        }
    }


    /// <summary>
    /// One group node. A caller finds the parent by matching PARENT_ID to another node's GROUP_ID;
    /// nothing here checks that the parent exists or that the links contain no cycle.
    /// </summary>
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true)]
    public class BMECATT_NEW_CATALOGCATALOG_GROUP_SYSTEMCATALOG_STRUCTURE
    {

        private int gROUP_IDField;

        private string gROUP_NAMEField;

        private int pARENT_IDField;

        private byte gROUP_ORDERField;

        private string typeField;

        /// <summary>
        /// Int-parsed id; a missing element yields 0, which can't be told apart from a real id of
        /// 0.
        /// </summary>
        public int GROUP_ID
        {
            get
            {
                return this.gROUP_IDField;
            }
            set
            {
                this.gROUP_IDField = value;
            }
        }

        public string GROUP_NAME
        {
            get
            {
                return this.gROUP_NAMEField;
            }
            set
            {
                this.gROUP_NAMEField = value;
            }
        }

        /// <summary>
        /// Compared against other nodes' GROUP_ID values; a missing element gives 0, the same as a
        /// node whose stated parent id is 0.
        /// </summary>
        public int PARENT_ID
        {
            get
            {
                return this.pARENT_IDField;
            }
            set
            {
                this.pARENT_IDField = value;
            }
        }

        /// <summary>
        /// Byte, so only whole numbers from 0 to 255 are accepted; "256", "-1" or "1.5" make the
        /// read fail.
        /// </summary>
        public byte GROUP_ORDER
        {
            get
            {
                return this.gROUP_ORDERField;
            }
            set
            {
                this.gROUP_ORDERField = value;
            }
        }

        /// <summary>
        /// Attribute on CATALOG_STRUCTURE, kept as text with no value check; null when absent.
        /// </summary>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string type
        {
            get
            {
                return this.typeField;
            }
            set
            {
                this.typeField = value;
            }
        }
    }


    /// <summary>
    /// One article: an int supplier id, a details block, a feature list, order details, any number
    /// of price-detail blocks and a media list.
    /// </summary>
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true)]
    public class BMECATT_NEW_CATALOGARTICLE
    {

        private int sUPPLIER_AIDField;

        private BMECATT_NEW_CATALOGARTICLEARTICLE_DETAILS aRTICLE_DETAILSField;

        private BMECATT_NEW_CATALOGARTICLEFEATURE[] aRTICLE_FEATURESField;

        private BMECATT_NEW_CATALOGARTICLEARTICLE_ORDER_DETAILS aRTICLE_ORDER_DETAILSField;

        private BMECATT_NEW_CATALOGARTICLEARTICLE_PRICE_DETAILS[] aRTICLE_PRICE_DETAILSField;

        private BMECATT_NEW_CATALOGARTICLEMIME[] mIME_INFOField;

        /// <summary>
        /// Parsed as int, so leading zeros are dropped ("00123" becomes 123) and an id containing
        /// letters, such as "AB-12", fails the whole read.
        /// </summary>
        public int SUPPLIER_AID
        {
            get
            {
                return this.sUPPLIER_AIDField;
            }
            set
            {
                this.sUPPLIER_AIDField = value;
            }
        }

        /// <summary>
        /// Null unless an ARTICLE_DETAILS element is present inside this ARTICLE.
        /// </summary>
        public BMECATT_NEW_CATALOGARTICLEARTICLE_DETAILS ARTICLE_DETAILS
        {
            get
            {
                return this.aRTICLE_DETAILSField;
            }
            set
            {
                this.aRTICLE_DETAILSField = value;
            }
        }

        /// <summary>
        /// XmlArrayItem means the XML has an ARTICLE_FEATURES wrapper element holding FEATURE
        /// children, and each FEATURE becomes one array entry.
        /// </summary>
        [System.Xml.Serialization.XmlArrayItemAttribute("FEATURE", IsNullable = false)]
        public BMECATT_NEW_CATALOGARTICLEFEATURE[] ARTICLE_FEATURES
        {
            get
            {
                return this.aRTICLE_FEATURESField;
            }
            set
            {
                this.aRTICLE_FEATURESField = value;
            }
        }

        /// <summary>
        /// Null unless an ARTICLE_ORDER_DETAILS element is present.
        /// </summary>
        public BMECATT_NEW_CATALOGARTICLEARTICLE_ORDER_DETAILS ARTICLE_ORDER_DETAILS
        {
            get
            {
                return this.aRTICLE_ORDER_DETAILSField;
            }
            set
            {
                this.aRTICLE_ORDER_DETAILSField = value;
            }
        }

        /// <summary>
        /// No wrapper here: each ARTICLE_PRICE_DETAILS element directly under ARTICLE becomes one
        /// entry, so one article can carry several price blocks.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("ARTICLE_PRICE_DETAILS")]
        public BMECATT_NEW_CATALOGARTICLEARTICLE_PRICE_DETAILS[] ARTICLE_PRICE_DETAILS
        {
            get
            {
                return this.aRTICLE_PRICE_DETAILSField;
            }
            set
            {
                this.aRTICLE_PRICE_DETAILSField = value;
            }
        }

        /// <summary>
        /// A MIME_INFO wrapper element holds MIME children, each becoming one array entry.
        /// IsNullable = false means null entries are left out when writing instead of being written
        /// as nil elements.
        /// </summary>
        [System.Xml.Serialization.XmlArrayItemAttribute("MIME", IsNullable = false)]
        public BMECATT_NEW_CATALOGARTICLEMIME[] MIME_INFO
        {
            get
            {
                return this.mIME_INFOField;
            }
            set
            {
                this.mIME_INFOField = value;
            }
        }
    }


    /// <summary>
    /// Descriptive data of one article. The text members are stored as read, while EAN and
    /// DELIVERY_TIME must parse as numbers.
    /// </summary>
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true)]
    public class BMECATT_NEW_CATALOGARTICLEARTICLE_DETAILS
    {

        private string dESCRIPTION_SHORTField;

        private string dESCRIPTION_LONGField;

        private ulong eANField;

        private string mANUFACTURER_AIDField;

        private string mANUFACTURER_NAMEField;

        private string eRP_GROUP_SUPPLIERField;

        private byte dELIVERY_TIMEField;

        private string[] kEYWORDField;

        public string DESCRIPTION_SHORT
        {
            get
            {
                return this.dESCRIPTION_SHORTField;
            }
            set
            {
                this.dESCRIPTION_SHORTField = value;
            }
        }

        /// <summary>
        /// Read as the element's text content, so any markup nested inside DESCRIPTION_LONG is not
        /// kept in this string.
        /// </summary>
        public string DESCRIPTION_LONG
        {
            get
            {
                return this.dESCRIPTION_LONGField;
            }
            set
            {
                this.dESCRIPTION_LONGField = value;
            }
        }

        /// <summary>
        /// Parsed as ulong, so the code is held as a number: "0123" reads as 123, and an empty EAN
        /// element makes the read fail.
        /// </summary>
        public ulong EAN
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

        public string MANUFACTURER_AID
        {
            get
            {
                return this.mANUFACTURER_AIDField;
            }
            set
            {
                this.mANUFACTURER_AIDField = value;
            }
        }

        public string MANUFACTURER_NAME
        {
            get
            {
                return this.mANUFACTURER_NAMEField;
            }
            set
            {
                this.mANUFACTURER_NAMEField = value;
            }
        }

        public string ERP_GROUP_SUPPLIER
        {
            get
            {
                return this.eRP_GROUP_SUPPLIERField;
            }
            set
            {
                this.eRP_GROUP_SUPPLIERField = value;
            }
        }

        /// <summary>
        /// Byte range 0 to 255; a missing element gives 0, and a decimal such as "2.5" fails the
        /// read.
        /// </summary>
        public byte DELIVERY_TIME
        {
            get
            {
                return this.dELIVERY_TIMEField;
            }
            set
            {
                this.dELIVERY_TIMEField = value;
            }
        }

        /// <summary>
        /// Each KEYWORD element directly under ARTICLE_DETAILS adds one string, in document order.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("KEYWORD")]
        public string[] KEYWORD
        {
            get
            {
                return this.kEYWORDField;
            }
            set
            {
                this.kEYWORDField = value;
            }
        }
    }


    /// <summary>
    /// One named feature with its values, an optional unit text and an ordering byte.
    /// </summary>
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true)]
    public class BMECATT_NEW_CATALOGARTICLEFEATURE
    {

        private string fNAMEField;

        private string[] fVALUEField;

        private string fUNITField;

        private byte fORDERField;

        public string FNAME 
        {
            get
            {
                return this.fNAMEField;
            }
            set
            {
                this.fNAMEField = value;
            }
        }

        /// <summary>
        /// Several FVALUE elements inside one FEATURE become several strings in document order, so
        /// one feature can carry more than one value.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("FVALUE")]
        public string[] FVALUE
        {
            get
            {
                return this.fVALUEField;
            }
            set
            {
                this.fVALUEField = value;
            }
        }

        /// <summary>
        /// Null when the feature has no FUNIT element.
        /// </summary>
        public string FUNIT
        {
            get
            {
                return this.fUNITField;
            }
            set
            {
                this.fUNITField = value;
            }
        }

        /// <summary>
        /// Byte range 0 to 255; a missing element gives 0.
        /// </summary>
        public byte FORDER
        {
            get
            {
                return this.fORDERField;
            }
            set
            {
                this.fORDERField = value;
            }
        }
    }


    /// <summary>
    /// Order quantities for one article. Every numeric member is a byte, so each must be a whole
    /// number from 0 to 255, and a missing element reads as 0.
    /// </summary>
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true)]
    public class BMECATT_NEW_CATALOGARTICLEARTICLE_ORDER_DETAILS
    {

        /// <summary>
        /// ORDER_UNIT and CONTENT_UNIT are free text; nothing here checks them against a unit list.
        /// </summary>
        private string oRDER_UNITField;

        private string cONTENT_UNITField;

        private byte nO_CU_PER_OUField;

        private byte pRICE_QUANTITYField;

        private byte qUANTITY_MINField;

        private byte qUANTITY_INTERVALField;

        public string ORDER_UNIT
        {
            get
            {
                return this.oRDER_UNITField;
            }
            set
            {
                this.oRDER_UNITField = value;
            }
        }

        public string CONTENT_UNIT
        {
            get
            {
                return this.cONTENT_UNITField;
            }
            set
            {
                this.cONTENT_UNITField = value;
            }
        }

        /// <summary>
        /// Whole number from 0 to 255: "12" reads as 12, while "12.0" or "300" fail the read.
        /// </summary>
        public byte NO_CU_PER_OU
        {
            get
            {
                return this.nO_CU_PER_OUField;
            }
            set
            {
                this.nO_CU_PER_OUField = value;
            }
        }

        public byte PRICE_QUANTITY
        {
            get
            {
                return this.pRICE_QUANTITYField;
            }
            set
            {
                this.pRICE_QUANTITYField = value;
            }
        }

        public byte QUANTITY_MIN
        {
            get
            {
                return this.qUANTITY_MINField;
            }
            set
            {
                this.qUANTITY_MINField = value;
            }
        }

        public byte QUANTITY_INTERVAL
        {
            get
            {
                return this.qUANTITY_INTERVALField;
            }
            set
            {
                this.qUANTITY_INTERVALField = value;
            }
        }
    }


    /// <summary>
    /// One price block: its date entries, a daily-price flag and one ARTICLE_PRICE child.
    /// </summary>
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true)]
    public class BMECATT_NEW_CATALOGARTICLEARTICLE_PRICE_DETAILS
    {

        private BMECATT_NEW_CATALOGARTICLEARTICLE_PRICE_DETAILSDATETIME[] dATETIMEField;

        private bool dAILY_PRICEField;

        private BMECATT_NEW_CATALOGARTICLEARTICLE_PRICE_DETAILSARTICLE_PRICE aRTICLE_PRICEField;

        /// <summary>
        /// Repeated DATETIME elements directly under ARTICLE_PRICE_DETAILS, one array entry for
        /// each.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("DATETIME")]
        public BMECATT_NEW_CATALOGARTICLEARTICLE_PRICE_DETAILSDATETIME[] DATETIME
        {
            get
            {
                return this.dATETIMEField;
            }
            set
            {
                this.dATETIMEField = value;
            }
        }

        /// <summary>
        /// Read with XML boolean rules: "true" or "1" give true, "false" or "0" give false, and
        /// other text such as "True" or "yes" fails; a missing element leaves false.
        /// </summary>
        public bool DAILY_PRICE
        {
            get
            {
                return this.dAILY_PRICEField;
            }
            set
            {
                this.dAILY_PRICEField = value;
            }
        }

        /// <summary>
        /// Null when the block has no ARTICLE_PRICE element.
        /// </summary>
        public BMECATT_NEW_CATALOGARTICLEARTICLE_PRICE_DETAILSARTICLE_PRICE ARTICLE_PRICE
        {
            get
            {
                return this.aRTICLE_PRICEField;
            }
            set
            {
                this.aRTICLE_PRICEField = value;
            }
        }
    }


    /// <summary>
    /// One price: amount, currency text, tax, factor, the territories it applies to and a
    /// price_type attribute.
    /// </summary>
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true)]
    public class BMECATT_NEW_CATALOGARTICLEARTICLE_PRICE_DETAILSARTICLE_PRICE
    {

        private decimal pRICE_AMOUNTField;

        private string pRICE_CURRENCYField;

        private decimal tAXField;

        private byte pRICE_FACTORField;

        private string[] tERRITORYField;

        private string price_typeField;

        /// <summary>
        /// Decimal, so "12.50" is held exactly as 12.50 with no binary rounding, while a comma
        /// decimal such as "12,50" fails the read.
        /// </summary>
        public decimal PRICE_AMOUNT
        {
            get
            {
                return this.pRICE_AMOUNTField;
            }
            set
            {
                this.pRICE_AMOUNTField = value;
            }
        }

        public string PRICE_CURRENCY
        {
            get
            {
                return this.pRICE_CURRENCYField;
            }
            set
            {
                this.pRICE_CURRENCYField = value;
            }
        }

        /// <summary>
        /// Read under the same decimal rules as PRICE_AMOUNT; this class does not combine the two
        /// values.
        /// </summary>
        public decimal TAX
        {
            get
            {
                return this.tAXField;
            }
            set
            {
                this.tAXField = value;
            }
        }

        /// <summary>
        /// Byte, so only whole numbers from 0 to 255 are accepted; a fractional factor such as
        /// "0.5" fails the read, and a missing element gives 0.
        /// </summary>
        public byte PRICE_FACTOR
        {
            get
            {
                return this.pRICE_FACTORField;
            }
            set
            {
                this.pRICE_FACTORField = value;
            }
        }

        /// <summary>
        /// Each TERRITORY element directly under ARTICLE_PRICE adds one string.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("TERRITORY")]
        public string[] TERRITORY
        {
            get
            {
                return this.tERRITORYField;
            }
            set
            {
                this.tERRITORYField = value;
            }
        }

        /// <summary>
        /// An attribute on ARTICLE_PRICE, unlike the element-mapped members; null when absent.
        /// </summary>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string price_type
        {
            get
            {
                return this.price_typeField;
            }
            set
            {
                this.price_typeField = value;
            }
        }
    }


    /// <summary>
    /// One media entry: four text elements plus an optional order byte whose presence is tracked
    /// separately.
    /// </summary>
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true)]
    public class BMECATT_NEW_CATALOGARTICLEMIME
    {

        private string mIME_TYPEField;

        private string mIME_SOURCEField;

        private string mIME_DESCRField;

        private string mIME_PURPOSEField;

        private byte mIME_ORDERField;

        /// <summary>
        /// Backing flag for MIME_ORDERSpecified; it starts false, so a newly built instance writes
        /// no MIME_ORDER element.
        /// </summary>
        private bool mIME_ORDERFieldSpecified;

        public string MIME_TYPE
        {
            get
            {
                return this.mIME_TYPEField;
            }
            set
            {
                this.mIME_TYPEField = value;
            }
        }

        public string MIME_SOURCE
        {
            get
            {
                return this.mIME_SOURCEField;
            }
            set
            {
                this.mIME_SOURCEField = value;
            }
        }

        public string MIME_DESCR
        {
            get
            {
                return this.mIME_DESCRField;
            }
            set
            {
                this.mIME_DESCRField = value;
            }
        }

        public string MIME_PURPOSE
        {
            get
            {
                return this.mIME_PURPOSEField;
            }
            set
            {
                this.mIME_PURPOSEField = value;
            }
        }

        /// <summary>
        /// When reading, the serializer sets MIME_ORDERSpecified to true only if a MIME_ORDER
        /// element was present, so 0 here with the flag false means absent, not zero.
        /// </summary>
        public byte MIME_ORDER
        {
            get
            {
                return this.mIME_ORDERField;
            }
            set
            {
                this.mIME_ORDERField = value;
            }
        }

        /// <summary>
        /// Follows the serializer's XSpecified naming, so MIME_ORDER is written only while this is
        /// true and code that builds objects must set both. XmlIgnore keeps the flag itself from
        /// becoming an element.
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool MIME_ORDERSpecified
        {
            get
            {
                return this.mIME_ORDERFieldSpecified;
            }
            set
            {
                this.mIME_ORDERFieldSpecified = value;
            }
        }
    }
}
