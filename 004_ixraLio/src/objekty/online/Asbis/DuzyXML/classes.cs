/*
 * These classes let XmlSerializer read the price file used by AsbisConnector. The CONTENT root
 * holds header values as child elements and a PRICES element that wraps one PRICE element per
 * product. Each member maps to an element with the same upper-case name. Header codes have
 * unsigned integer types, so their text must parse as such. Most per-product fields are strings,
 * so prices, availability and warranty stay raw text for callers to convert.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;

namespace ixraLio.objekty.online.Asbis.DuzyXML
{
    [Serializable]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true)]
    [System.Xml.Serialization.XmlRootAttribute(Namespace = "", IsNullable = false)]
    public partial class CONTENT
    {

        /// <summary>
        /// Holds values from 0 to 65535. Text outside that range, or non-numeric text, fails the
        /// whole deserialization.
        /// </summary>
        private ushort cOMP_CODEField;

        private string lANGField;

        /// <summary>
        /// Unsigned 64-bit, so a negative value such as -1 fails deserialization.
        /// </summary>
        private ulong cOMP_CODE_BUYERField;

        /// <summary>
        /// Declared as object, like the three fields below, so no string or numeric type is imposed
        /// on these elements. Code reading them must check the runtime type instead of assuming a
        /// string.
        /// </summary>
        private object sEARCH_CODEField;

        private object mANUFACTURER_NAMEField;

        private object tYPE_NAMEField;

        private object sUPPLY_TYPEField;

        private List<CONTENTPRICE> pRICESField;

        public ushort COMP_CODE
        {
            get
            {
                return this.cOMP_CODEField;
            }
            set
            {
                this.cOMP_CODEField = value;
            }
        }

        public string LANG
        {
            get
            {
                return this.lANGField;
            }
            set
            {
                this.lANGField = value;
            }
        }

        public ulong COMP_CODE_BUYER
        {
            get
            {
                return this.cOMP_CODE_BUYERField;
            }
            set
            {
                this.cOMP_CODE_BUYERField = value;
            }
        }

        public object SEARCH_CODE
        {
            get
            {
                return this.sEARCH_CODEField;
            }
            set
            {
                this.sEARCH_CODEField = value;
            }
        }

        public object MANUFACTURER_NAME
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

        public object TYPE_NAME
        {
            get
            {
                return this.tYPE_NAMEField;
            }
            set
            {
                this.tYPE_NAMEField = value;
            }
        }

        public object SUPPLY_TYPE
        {
            get
            {
                return this.sUPPLY_TYPEField;
            }
            set
            {
                this.sUPPLY_TYPEField = value;
            }
        }

        /// <summary>
        /// Read from a PRICES wrapper with one PRICE child per product, so three PRICE elements
        /// give a three-item list. If PRICES is absent, the list stays null and the ToList call in
        /// AsbisConnector throws.
        /// </summary>
        [System.Xml.Serialization.XmlArrayItemAttribute("PRICE", IsNullable = false)]
        public List<CONTENTPRICE> PRICES
        {
            get
            {
                return this.pRICESField;
            }
            set
            {
                this.pRICESField = value;
            }
        }
    }
    [Serializable]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true)]
    public partial class CONTENTPRICE
    {

        /// <summary>
        /// Held as text like most per-product fields. Its value is copied verbatim from the
        /// element.
        /// </summary>
        private string wICField;

        private string dESCRIPTIONField;

        private string vENDOR_NAMEField;

        private string gROUP_NAMEField;

        private string vPF_NAMEField;

        private string cURRENCY_CODEField;

        /// <summary>
        /// Kept as text, so availability can be a number or a word without breaking
        /// deserialization.
        /// </summary>
        private string aVAILField;

        /// <summary>
        /// Kept as text, so no decimal separator is assumed. Both 12,50 and 12.50 pass through
        /// unchanged, and the caller must parse them.
        /// </summary>
        private string rETAIL_PRICEField;

        private string mY_PRICEField;

        private string wARRANTYTERMField;

        private string gROUP_IDField;

        /// <summary>
        /// This is the only numeric per-product field. Non-numeric or negative text fails
        /// deserialization of the whole file, and a missing element leaves 0.
        /// </summary>
        private uint vENDOR_IDField;

        private string sMALL_IMAGEField;

        private string pRODUCT_CARDField;

        /// <summary>
        /// Kept as text so leading zeros in the code are preserved.
        /// </summary>
        private string eANField;

        public string WIC
        {
            get
            {
                return this.wICField;
            }
            set
            {
                this.wICField = value;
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

        public string VENDOR_NAME
        {
            get
            {
                return this.vENDOR_NAMEField;
            }
            set
            {
                this.vENDOR_NAMEField = value;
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

        public string VPF_NAME
        {
            get
            {
                return this.vPF_NAMEField;
            }
            set
            {
                this.vPF_NAMEField = value;
            }
        }

        public string CURRENCY_CODE
        {
            get
            {
                return this.cURRENCY_CODEField;
            }
            set
            {
                this.cURRENCY_CODEField = value;
            }
        }

        public string AVAIL
        {
            get
            {
                return this.aVAILField;
            }
            set
            {
                this.aVAILField = value;
            }
        }

        public string RETAIL_PRICE
        {
            get
            {
                return this.rETAIL_PRICEField;
            }
            set
            {
                this.rETAIL_PRICEField = value;
            }
        }

        public string MY_PRICE
        {
            get
            {
                return this.mY_PRICEField;
            }
            set
            {
                this.mY_PRICEField = value;
            }
        }

        public string WARRANTYTERM
        {
            get
            {
                return this.wARRANTYTERMField;
            }
            set
            {
                this.wARRANTYTERMField = value;
            }
        }

        public string GROUP_ID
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

        public uint VENDOR_ID
        {
            get
            {
                return this.vENDOR_IDField;
            }
            set
            {
                this.vENDOR_IDField = value;
            }
        }

        public string SMALL_IMAGE
        {
            get
            {
                return this.sMALL_IMAGEField;
            }
            set
            {
                this.sMALL_IMAGEField = value;
            }
        }

        public string PRODUCT_CARD
        {
            get
            {
                return this.pRODUCT_CARDField;
            }
            set
            {
                this.pRODUCT_CARDField = value;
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
    }


}
