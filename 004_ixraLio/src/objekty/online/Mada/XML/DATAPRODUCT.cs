/*
 * XmlSerializer shape for one product of the Mada DATA document, the item type of DATA.PRODUCTS.
 * Scalar values come from child elements named exactly like the properties, and the collections
 * are wrapped lists of CATEGORY, SIMILAR, MODEL, ATTRIBUTE and IMG children. OLD_PRICE is optional
 * and travels with its OLD_PRICESpecified flag.
 */
namespace ixraLio.objekty.online.Mada.XML
{

    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true)]
    public class DATAPRODUCT
    {

        private int idField;

        private string nAMEField;

        private string dESCField;

        private string pRODUCERField;

        /// <summary>
        /// A single nested object rather than a list: the FLAGS element of a product is read as one
        /// DATAPRODUCTFLAGS.
        /// </summary>
        private DATAPRODUCTFLAGS fLAGSField;

        /// <summary>
        /// Decimal text is read in XML number format, so a dot is the separator: 19.99 parses,
        /// while 19,99 makes deserialization of the whole document fail.
        /// </summary>
        private decimal pRICEField;

        private decimal oLD_PRICEField;

        /// <summary>
        /// Follows the XmlSerializer Specified pattern: set true when an OLD_PRICE element was
        /// read, and on writing OLD_PRICE is emitted only while it is true, so a missing old price
        /// stays distinguishable from 0.
        /// </summary>
        private bool oLD_PRICEFieldSpecified;

        /// <summary>
        /// Held as byte, so the VAT text must be a whole number from 0 to 255; 23 fits, while 23.5
        /// or 300 stops deserialization.
        /// </summary>
        private byte vATField;

        private System.Collections.Generic.List<DATAPRODUCTCATEGORY> cATEGORIESField;

        /// <summary>
        /// Each SIMILAR child must contain an integer; any other text fails deserialization of the
        /// whole document.
        /// </summary>
        private int[] sIMILAR_PRODUCTSField;

        private System.Collections.Generic.List<DATAPRODUCTMODEL> mODELSField;

        private System.Collections.Generic.List<DATAPRODUCTATTRIBUTE> aTTRIBUTESField;

        private System.Collections.Generic.List<DATAPRODUCTIMG> iMAGESField;

        public int ID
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

        public string NAME
        {
            get
            {
                return this.nAMEField;
            }
            set
            {
                this.nAMEField = value;
            }
        }

        public string DESC
        {
            get
            {
                return this.dESCField;
            }
            set
            {
                this.dESCField = value;
            }
        }

        public string PRODUCER
        {
            get
            {
                return this.pRODUCERField;
            }
            set
            {
                this.pRODUCERField = value;
            }
        }

        public DATAPRODUCTFLAGS FLAGS
        {
            get
            {
                return this.fLAGSField;
            }
            set
            {
                this.fLAGSField = value;
            }
        }

        public decimal PRICE
        {
            get
            {
                return this.pRICEField;
            }
            set
            {
                this.pRICEField = value;
            }
        }

        public decimal OLD_PRICE
        {
            get
            {
                return this.oLD_PRICEField;
            }
            set
            {
                this.oLD_PRICEField = value;
            }
        }

        /// <summary>
        /// XmlIgnore keeps this flag out of the XML itself; the serializer only uses it alongside
        /// OLD_PRICE.
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool OLD_PRICESpecified
        {
            get
            {
                return this.oLD_PRICEFieldSpecified;
            }
            set
            {
                this.oLD_PRICEFieldSpecified = value;
            }
        }

        public byte VAT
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

        /// <summary>
        /// Wrapped list: a CATEGORIES element whose CATEGORY children each become one entry; null
        /// entries are skipped on write.
        /// </summary>
        [System.Xml.Serialization.XmlArrayItemAttribute("CATEGORY", IsNullable = false)]
        public System.Collections.Generic.List<DATAPRODUCTCATEGORY> CATEGORIES
        {
            get
            {
                return this.cATEGORIESField;
            }
            set
            {
                this.cATEGORIESField = value;
            }
        }

        [System.Xml.Serialization.XmlArrayItemAttribute("SIMILAR", IsNullable = false)]
        public int[] SIMILAR_PRODUCTS
        {
            get
            {
                return this.sIMILAR_PRODUCTSField;
            }
            set
            {
                this.sIMILAR_PRODUCTSField = value;
            }
        }

        [System.Xml.Serialization.XmlArrayItemAttribute("MODEL", IsNullable = false)]
        public System.Collections.Generic.List<DATAPRODUCTMODEL> MODELS
        {
            get
            {
                return this.mODELSField;
            }
            set
            {
                this.mODELSField = value;
            }
        }

        [System.Xml.Serialization.XmlArrayItemAttribute("ATTRIBUTE", IsNullable = false)]
        public System.Collections.Generic.List<DATAPRODUCTATTRIBUTE> ATTRIBUTES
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

        [System.Xml.Serialization.XmlArrayItemAttribute("IMG", IsNullable = false)]
        public System.Collections.Generic.List<DATAPRODUCTIMG> IMAGES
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
    }
}
