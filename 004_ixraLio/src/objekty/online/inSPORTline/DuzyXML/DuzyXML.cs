/*
 * Maps one product variant element of the inSPORTline feed, with its PARAM child, for
 * XmlSerializer. Each public property reads the child element with the same upper-case name, so
 * the casing here must match the feed exactly. Missing elements leave strings null and numbers
 * zero, and extra elements are ignored. Text that is not a whole number in range for a numeric
 * property's type makes the whole Deserialize call fail.
 */
using System.Xml.Serialization;

namespace ixraLio.objekty.online.inSPORTline.DuzyXML
{
    [System.Serializable()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true)]
    public partial class SHOPSHOPITEMVARIANT
    {

        /// <summary>
        /// The private fields back the upper-case properties of the same stem; the serializer works
        /// only through the public properties.
        /// </summary>
        private string iMGURLField;

        /// <summary>
        /// VARIANT_ID is a uint that accepts 0 to 4294967295, so a negative id or one with a
        /// fractional part cannot be read.
        /// </summary>
        private uint vARIANT_IDField;

        /// <summary>
        /// EAN and PRODUCTNO are strings, so leading zeros and any non-digit characters are kept
        /// exactly as written.
        /// </summary>
        private string eANField;

        private string pRODUCTNOField;

        private string pRODUCTNAMEEXTField;

        private SHOPSHOPITEMVARIANTPARAM pARAMField;

        private string aVAILABILITYField;

        /// <summary>
        /// IN_STOCK, IN_STOCK_VO, IN_STOCK_EX, STOCK_PR, STOCK_OS and STOCK_BR are bytes limited to
        /// 0 to 255. A value of 256 or -1 in any of them stops reading of the whole feed.
        /// STOCK_MAIN is a string and accepts any text.
        /// </summary>
        private byte iN_STOCKField;

        private string aVAILABILITY_VOField;

        private byte iN_STOCK_VOField;

        private string aVAILABILITY_EXField;

        private byte iN_STOCK_EXField;

        private string sTOCK_MAINField;

        private byte sTOCK_PRField;

        private byte sTOCK_OSField;

        private byte sTOCK_BRField;

        public string IMGURL
        {
            get
            {
                return this.iMGURLField;
            }
            set
            {
                this.iMGURLField = value;
            }
        }

        public uint VARIANT_ID
        {
            get
            {
                return this.vARIANT_IDField;
            }
            set
            {
                this.vARIANT_IDField = value;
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

        public string PRODUCTNAMEEXT
        {
            get
            {
                return this.pRODUCTNAMEEXTField;
            }
            set
            {
                this.pRODUCTNAMEEXTField = value;
            }
        }

        /// <summary>
        /// PARAM is a nested element. When a variant has no PARAM child this property stays null,
        /// so code reading BARVA or VELIKOST must check it first.
        /// </summary>
        public SHOPSHOPITEMVARIANTPARAM PARAM
        {
            get
            {
                return this.pARAMField;
            }
            set
            {
                this.pARAMField = value;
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

        public byte IN_STOCK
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

        public byte IN_STOCK_VO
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

        public byte IN_STOCK_EX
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

        public byte STOCK_PR
        {
            get
            {
                return this.sTOCK_PRField;
            }
            set
            {
                this.sTOCK_PRField = value;
            }
        }

        public byte STOCK_OS
        {
            get
            {
                return this.sTOCK_OSField;
            }
            set
            {
                this.sTOCK_OSField = value;
            }
        }

        public byte STOCK_BR
        {
            get
            {
                return this.sTOCK_BRField;
            }
            set
            {
                this.sTOCK_BRField = value;
            }
        }
    }

    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true)]
    public partial class SHOPSHOPITEMVARIANTPARAM
    {

        private string bARVAField;

        private string vELIKOSTField;

        /// <summary>
        /// BARVA and VELIKOST are plain strings taken from the PARAM element's children with
        /// exactly those names.
        /// </summary>
        public string BARVA
        {
            get
            {
                return this.bARVAField;
            }
            set
            {
                this.bARVAField = value;
            }
        }

        public string VELIKOST
        {
            get
            {
                return this.vELIKOSTField;
            }
            set
            {
                this.vELIKOSTField = value;
            }
        }
    }
}
