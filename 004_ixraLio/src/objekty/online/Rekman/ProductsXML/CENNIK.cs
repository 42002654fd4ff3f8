using System.Xml.Serialization;

namespace ixraLio.objekty.online.Rekman.ProductsXML
{
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.4084.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true)]
    [System.Xml.Serialization.XmlRootAttribute(Namespace = "", IsNullable = false)]
    public partial class CENNIK {

        private CENNIKARTYKUL[] aRTYKULField;

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("ARTYKUL")]
        public CENNIKARTYKUL[] ARTYKUL {
            get {
                return this.aRTYKULField;
            }
            set {
                this.aRTYKULField = value;
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.4084.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true)]
    public partial class CENNIKARTYKUL {

        private string pRODUCTS_IDField;

        private string kOD_REKMANField;

        private string kOD_PRODUCENTField;

        private string pRODUCTS_NAMEField;

        private string pRODUCTS_DESCRIPTIONField;

        private string pRODUCTS_IMAGEField;

        private string kOD_KRESKOWYField;

        private string wIEKField;

        private string wYMIARYField;

        private string sKALAField;

        private byte pODATEKField;

        private string pRODUCTS_DATE_ADDEDField;

        private string cATEGORY_TREEField;

        private string cATEGORY_NAMEField;

        private string pRODUCENTField;

        private ushort pRODUCTS_QUANTITYField;

        private decimal cENA_NETTOField;

        private decimal cENA_NETTO_BEZ_RABATUField;

        private string kOD_REKMAN_NEWField;

        /// <remarks/>
        public string PRODUCTS_ID {
            get {
                return this.pRODUCTS_IDField;
            }
            set {
                this.pRODUCTS_IDField = value;
            }
        }

        /// <remarks/>
        public string KOD_REKMAN {
            get {
                return this.kOD_REKMANField;
            }
            set {
                this.kOD_REKMANField = value;
            }
        }

        /// <remarks/>
        public string KOD_PRODUCENT {
            get {
                return this.kOD_PRODUCENTField;
            }
            set {
                this.kOD_PRODUCENTField = value;
            }
        }

        /// <remarks/>
        public string PRODUCTS_NAME {
            get {
                return this.pRODUCTS_NAMEField;
            }
            set {
                this.pRODUCTS_NAMEField = value;
            }
        }

        /// <remarks/>
        public string PRODUCTS_DESCRIPTION {
            get {
                return this.pRODUCTS_DESCRIPTIONField;
            }
            set {
                this.pRODUCTS_DESCRIPTIONField = value;
            }
        }

        /// <remarks/>
        public string PRODUCTS_IMAGE {
            get {
                return this.pRODUCTS_IMAGEField;
            }
            set {
                this.pRODUCTS_IMAGEField = value;
            }
        }

        /// <remarks/>
        public string KOD_KRESKOWY {
            get {
                return this.kOD_KRESKOWYField;
            }
            set {
                this.kOD_KRESKOWYField = value;
            }
        }

        /// <remarks/>
        public string WIEK {
            get {
                return this.wIEKField;
            }
            set {
                this.wIEKField = value;
            }
        }

        /// <remarks/>
        public string WYMIARY {
            get {
                return this.wYMIARYField;
            }
            set {
                this.wYMIARYField = value;
            }
        }

        /// <remarks/>
        public string SKALA {
            get {
                return this.sKALAField;
            }
            set {
                this.sKALAField = value;
            }
        }

        /// <remarks/>
        public byte PODATEK {
            get {
                return this.pODATEKField;
            }
            set {
                this.pODATEKField = value;
            }
        }

        /// <remarks/>
        public string PRODUCTS_DATE_ADDED {
            get {
                return this.pRODUCTS_DATE_ADDEDField;
            }
            set {
                this.pRODUCTS_DATE_ADDEDField = value;
            }
        }

        /// <remarks/>
        public string CATEGORY_TREE {
            get {
                return this.cATEGORY_TREEField?.Trim('/');
            }
            set {
                this.cATEGORY_TREEField = value;
            }
        }

        /// <remarks/>
        public string CATEGORY_NAME {
            get {
                return this.cATEGORY_NAMEField;
            }
            set {
                this.cATEGORY_NAMEField = value;
            }
        }

        /// <remarks/>
        public string PRODUCENT {
            get {
                return this.pRODUCENTField;
            }
            set {
                this.pRODUCENTField = value;
            }
        }

        /// <remarks/>
        public ushort PRODUCTS_QUANTITY {
            get {
                return this.pRODUCTS_QUANTITYField;
            }
            set {
                this.pRODUCTS_QUANTITYField = value;
            }
        }

        /// <remarks/>
        public decimal CENA_NETTO {
            get {
                return this.cENA_NETTOField;
            }
            set {
                this.cENA_NETTOField = value;
            }
        }

        /// <remarks/>
        public decimal CENA_NETTO_BEZ_RABATU {
            get {
                return this.cENA_NETTO_BEZ_RABATUField;
            }
            set {
                this.cENA_NETTO_BEZ_RABATUField = value;
            }
        }

        /// <remarks/>
        public string KOD_REKMAN_NEW {
            get {
                return this.kOD_REKMAN_NEWField;
            }
            set {
                this.kOD_REKMAN_NEWField = value;
            }
        }
    }


}
