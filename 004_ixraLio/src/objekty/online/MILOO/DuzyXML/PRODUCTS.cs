/*
 * Describes the product feed's XML shape for XmlSerializer: a PRODUCTS root holds repeated PRODUCT
 * elements, and each one is read into a PRODUCTSPRODUCT. Each property binds to the child element
 * with the same name. Most values stay strings, so codes, sizes, weights, stock and package counts
 * arrive as raw text and are left for the consuming code to interpret. The two decimal members are
 * parsed by the serializer itself and are paired with bool Specified flags, and the photo list is
 * a nested array. Renaming a property changes the element it binds to.
 */
namespace ixraLio.objekty.online.MILOO.DuzyXML
{
    using System.Xml.Serialization;

    /// <summary>
    /// The XmlRoot attribute with an empty namespace requires the document element to be PRODUCTS
    /// with no xmlns; a namespaced root makes the serializer reject the document.
    /// </summary>
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true)]
    [System.Xml.Serialization.XmlRootAttribute(Namespace = "", IsNullable = false)]
    public class PRODUCTS
    {

        private PRODUCTSPRODUCT[] pRODUCTField;

        /// <summary>
        /// XmlElement on an array puts each PRODUCT directly under PRODUCTS with no wrapper
        /// element, and a document with no PRODUCT elements leaves the array null rather than
        /// empty.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("PRODUCT")]
        public PRODUCTSPRODUCT[] PRODUCT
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
    }

    /// <summary>
    /// One PRODUCT element: KOD_ART binds to &lt;KOD_ART&gt;, NAZWA to &lt;NAZWA&gt; and so on, and
    /// any element missing from the feed leaves its string null.
    /// </summary>
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true)]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class PRODUCTSPRODUCT
    {

        /// <summary>
        /// KOD_ART and EAN are kept as strings, so leading zeros in a code such as 05901234123457
        /// survive.
        /// </summary>
        private string kOD_ARTField;

        private string eANField;

        private string nAZWAField;

        private string nAZWA_ANGField;

        private string nAZWA_DEField;

        /// <summary>
        /// Unlike the decimal members, CEN_STALA_BRUT is text, so its flag only records presence
        /// and any number format in it is accepted.
        /// </summary>
        private string cEN_STALA_BRUTField;

        private bool cEN_STALA_BRUTFieldSpecified;

        private string pR_TYPField;

        /// <summary>
        /// Parsed by the serializer with invariant XML number rules:
        /// &lt;PR_WART&gt;12.50&lt;/PR_WART&gt; gives 12.50m, while a comma decimal such as 12,50
        /// makes deserialization throw.
        /// </summary>
        private decimal pR_WARTField;

        private bool pR_WARTFieldSpecified;

        private decimal wART_PO_RABACIEField;

        private bool wART_PO_RABACIEFieldSpecified;

        private string oPIS_AField;

        private string oPIS_BField;

        private string oPIS_CField;

        private string mONTAZField;

        private string mATERIALField;

        private string kOLORField;

        private string kONSERWACJAField;

        private string sZT_DL_CMField;

        private string sZT_WYS_CMField;

        private string sZT_SZER_CMField;

        private string sZT_WAG_NETField;

        private string iL_PACZEKField;

        private string sTANHField;

        private string kOLEKCJAField;

        private string sTRUField;

        private string[] pHOTOS_FILESField;

        public string KOD_ART
        {
            get
            {
                return this.kOD_ARTField;
            }
            set
            {
                this.kOD_ARTField = value;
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

        public string NAZWA
        {
            get
            {
                return this.nAZWAField;
            }
            set
            {
                this.nAZWAField = value;
            }
        }

        public string NAZWA_ANG
        {
            get
            {
                return this.nAZWA_ANGField;
            }
            set
            {
                this.nAZWA_ANGField = value;
            }
        }

        public string NAZWA_DE
        {
            get
            {
                return this.nAZWA_DEField;
            }
            set
            {
                this.nAZWA_DEField = value;
            }
        }

        public string CEN_STALA_BRUT
        {
            get
            {
                return this.cEN_STALA_BRUTField;
            }
            set
            {
                this.cEN_STALA_BRUTField = value;
            }
        }

        /// <summary>
        /// XmlSerializer treats a bool named after a member plus Specified as that member's
        /// presence flag. It sets the flag true when &lt;CEN_STALA_BRUT&gt; is read and writes the
        /// element only while the flag is true. XmlIgnore keeps the flag itself out of the XML.
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool CEN_STALA_BRUTSpecified
        {
            get
            {
                return this.cEN_STALA_BRUTFieldSpecified;
            }
            set
            {
                this.cEN_STALA_BRUTFieldSpecified = value;
            }
        }

        public string PR_TYP
        {
            get
            {
                return this.pR_TYPField;
            }
            set
            {
                this.pR_TYPField = value;
            }
        }

        public decimal PR_WART
        {
            get
            {
                return this.pR_WARTField;
            }
            set
            {
                this.pR_WARTField = value;
            }
        }

        /// <summary>
        /// Tells an absent &lt;PR_WART&gt; apart from one holding 0: both leave PR_WART at 0m, but
        /// only a present element sets this flag true.
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool PR_WARTSpecified
        {
            get
            {
                return this.pR_WARTFieldSpecified;
            }
            set
            {
                this.pR_WARTFieldSpecified = value;
            }
        }

        public decimal WART_PO_RABACIE
        {
            get
            {
                return this.wART_PO_RABACIEField;
            }
            set
            {
                this.wART_PO_RABACIEField = value;
            }
        }

        /// <summary>
        /// The same presence flag for WART_PO_RABACIE; check it before treating a 0m value as real.
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool WART_PO_RABACIESpecified
        {
            get
            {
                return this.wART_PO_RABACIEFieldSpecified;
            }
            set
            {
                this.wART_PO_RABACIEFieldSpecified = value;
            }
        }

        public string OPIS_A
        {
            get
            {
                return this.oPIS_AField;
            }
            set
            {
                this.oPIS_AField = value;
            }
        }

        public string OPIS_B
        {
            get
            {
                return this.oPIS_BField;
            }
            set
            {
                this.oPIS_BField = value;
            }
        }

        public string OPIS_C
        {
            get
            {
                return this.oPIS_CField;
            }
            set
            {
                this.oPIS_CField = value;
            }
        }

        public string MONTAZ
        {
            get
            {
                return this.mONTAZField;
            }
            set
            {
                this.mONTAZField = value;
            }
        }

        public string MATERIAL
        {
            get
            {
                return this.mATERIALField;
            }
            set
            {
                this.mATERIALField = value;
            }
        }

        public string KOLOR
        {
            get
            {
                return this.kOLORField;
            }
            set
            {
                this.kOLORField = value;
            }
        }

        public string KONSERWACJA
        {
            get
            {
                return this.kONSERWACJAField;
            }
            set
            {
                this.kONSERWACJAField = value;
            }
        }

        /// <summary>
        /// Dimension and weight values are kept as text, so a value such as 45,5 is accepted here
        /// whatever its decimal separator.
        /// </summary>
        public string SZT_DL_CM
        {
            get
            {
                return this.sZT_DL_CMField;
            }
            set
            {
                this.sZT_DL_CMField = value;
            }
        }

        public string SZT_WYS_CM
        {
            get
            {
                return this.sZT_WYS_CMField;
            }
            set
            {
                this.sZT_WYS_CMField = value;
            }
        }

        public string SZT_SZER_CM
        {
            get
            {
                return this.sZT_SZER_CMField;
            }
            set
            {
                this.sZT_SZER_CMField = value;
            }
        }

        public string SZT_WAG_NET
        {
            get
            {
                return this.sZT_WAG_NETField;
            }
            set
            {
                this.sZT_WAG_NETField = value;
            }
        }

        public string IL_PACZEK
        {
            get
            {
                return this.iL_PACZEKField;
            }
            set
            {
                this.iL_PACZEKField = value;
            }
        }

        /// <summary>
        /// STANH is text as well, so an empty or non-numeric stock value does not stop the feed
        /// from loading.
        /// </summary>
        public string STANH
        {
            get
            {
                return this.sTANHField;
            }
            set
            {
                this.sTANHField = value;
            }
        }

        public string KOLEKCJA
        {
            get
            {
                return this.kOLEKCJAField;
            }
            set
            {
                this.kOLEKCJAField = value;
            }
        }

        public string STRU
        {
            get
            {
                return this.sTRUField;
            }
            set
            {
                this.sTRUField = value;
            }
        }

        /// <summary>
        /// Nested list:
        /// &lt;PHOTOS_FILES&gt;&lt;PHOTO&gt;a.jpg&lt;/PHOTO&gt;&lt;PHOTO&gt;b.jpg&lt;/PHOTO&gt;&lt;/PHOTOS_FILES&gt;
        /// gives a two-entry array. IsNullable=false means a null entry is left out on writing
        /// instead of being written as an xsi:nil PHOTO.
        /// </summary>
        [System.Xml.Serialization.XmlArrayItemAttribute("PHOTO", IsNullable = false)]
        public string[] PHOTOS_FILES
        {
            get
            {
                return this.pHOTOS_FILESField;
            }
            set
            {
                this.pHOTOS_FILESField = value;
            }
        }
    }
}
