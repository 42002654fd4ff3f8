namespace ixraLio.objekty.online.platon.DuzyXML {
    using System.Xml.Serialization;

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3761.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    public class CATALOGRC {
        
        private string dataUtworzeniaField;
        
        private string uRLOkladkaLinkField;
        
        private CATALOGRCRP[] pRODUCTSField;
        
        /// <remarks/>
        public string DataUtworzenia {
            get {
                return this.dataUtworzeniaField;
            }
            set {
                this.dataUtworzeniaField = value;
            }
        }
        
        /// <remarks/>
        public string URLOkladkaLink {
            get {
                return this.uRLOkladkaLinkField;
            }
            set {
                this.uRLOkladkaLinkField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlArrayItemAttribute("rp", IsNullable=false)]
        public CATALOGRCRP[] PRODUCTS {
            get {
                return this.pRODUCTSField;
            }
            set {
                this.pRODUCTSField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3761.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    public class CATALOGRCRP {
        
        private int aField;
        private string acField;
        
        private string bField;
        
        private string cField;
        
        private string dField;
        
        private string eField;
        
        private string fField;
        
        private string gField;
        
        private string hField;
        
        private string iField;
        
        private string jField;
        
        private string kField;
        
        private string lField;
        
        private string mField;
        
        private string nField;
        
        private string oField;
        
        private string pField;
        
        private bool pFieldSpecified;
        
        private string rField;
        
        private string sField;
        
        private string tField;
        
        private string uField;

        private string wField;
        
        private decimal xField;
        
        private string yField;
        
        private string zField;
        
        private string bpzField;
        
        private string sdField;
        
        private string sopField;
        
        /// <remarks/>
        public int a {
            get {
                return this.aField;
            }
            set {
                this.aField = value;
            }
        }
        public string ac {
            get
            {
                return this.acField;
            }
            set
            {
                this.acField = value;
            }
        }

        /// <remarks/>
        public string b {
            get {
                return this.bField;
            }
            set {
                this.bField = value;
            }
        }
        
        /// <remarks/>
        public string c {
            get {
                return this.cField;
            }
            set {
                this.cField = value;
            }
        }
        
        /// <remarks/>
        public string d {
            get {
                return this.dField;
            }
            set {
                this.dField = value;
            }
        }
        
        /// <remarks/>
        public string e {
            get {
                return this.eField;
            }
            set {
                this.eField = value;
            }
        }
        
        /// <remarks/>
        public string f {
            get {
                return this.fField;
            }
            set {
                this.fField = value;
            }
        }
        
        /// <remarks/>
        public string g {
            get {
                return this.gField;
            }
            set {
                this.gField = value;
            }
        }
        
        /// <remarks/>
        public string h {
            get {
                return this.hField;
            }
            set {
                this.hField = value;
            }
        }
        
        /// <remarks/>
        public string i {
            get {
                return this.iField;
            }
            set {
                this.iField = value;
            }
        }
        
        /// <remarks/>
        public string j {
            get {
                return this.jField;
            }
            set {
                this.jField = value;
            }
        }
        
        /// <remarks/>
        public string k {
            get {
                return this.kField;
            }
            set {
                this.kField = value;
            }
        }
        
        /// <remarks/>
        public string l {
            get {
                return this.lField;
            }
            set {
                this.lField = value;
            }
        }
        
        /// <remarks/>
        public string m {
            get {
                return this.mField;
            }
            set {
                this.mField = value;
            }
        }
        
        /// <remarks/>
        public string n {
            get {
                return this.nField;
            }
            set {
                this.nField = value;
            }
        }
        
        /// <remarks/>
        public string o {
            get {
                return this.oField;
            }
            set {
                this.oField = value;
            }
        }
        
        /// <remarks/>
        public string p {
            get {
                return this.pField;
            }
            set {
                this.pField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool pSpecified {
            get {
                return this.pFieldSpecified;
            }
            set {
                this.pFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public string r {
            get {
                return this.rField;
            }
            set {
                this.rField = value;
            }
        }
        
        /// <remarks/>
        public string s {
            get {
                return this.sField;
            }
            set {
                this.sField = value;
            }
        }
        
        /// <remarks/>
        public string t {
            get {
                return this.tField;
            }
            set {
                this.tField = value;
            }
        }
        
        /// <remarks/>
        public string u {
            get {
                return this.uField;
            }
            set {
                this.uField = value;
            }
        }
        
        /// <remarks/>
        public string w {
            get {
                return this.wField;
            }
            set {
                this.wField = value;
            }
        }
        
        /// <remarks/>
        public decimal x {
            get {
                return this.xField;
            }
            set {
                this.xField = value;
            }
        }
        
        /// <remarks/>
        public string y {
            get {
                return this.yField;
            }
            set {
                this.yField = value;
            }
        }
        
        /// <remarks/>
        public string z {
            get {
                return this.zField;
            }
            set {
                this.zField = value;
            }
        }
        
        /// <remarks/>
        public string bpz {
            get {
                return this.bpzField;
            }
            set {
                this.bpzField = value;
            }
        }
        
        /// <remarks/>
        public string sd {
            get {
                return this.sdField;
            }
            set {
                this.sdField = value;
            }
        }
        
        /// <remarks/>
        public string sop {
            get {
                return this.sopField;
            }
            set {
                this.sopField = value;
            }
        }
    }
}
