using System.Xml.Serialization;

namespace ixraLio.objekty.online.CatShop.DuzyXML
{
    /// <remarks />
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3761.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true)]
    [System.Xml.Serialization.XmlRootAttribute(Namespace = "", IsNullable = false)]
    public partial class offers {

        private offersGroup groupField;

        private byte versionField;

        /// <remarks />
        public offersGroup group {
            get {
                return this.groupField;
            }
            set {
                this.groupField = value;
            }
        }

        /// <remarks />
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public byte version {
            get {
                return this.versionField;
            }
            set {
                this.versionField = value;
            }
        }
    }

    /// <remarks />
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3761.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true)]
    public partial class offersGroup {

        private offersGroupO[] oField;

        private string nameField;

        /// <remarks />
        [System.Xml.Serialization.XmlElementAttribute("o")]
        public offersGroupO[] o {
            get {
                return this.oField;
            }
            set {
                this.oField = value;
            }
        }

        /// <remarks />
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string name {
            get {
                return this.nameField;
            }
            set {
                this.nameField = value;
            }
        }
    }

    /// <remarks />
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3761.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true)]
    public partial class offersGroupO {

        private string catField;

        private string nameField;

        private offersGroupOImgs imgsField;

        private offersGroupOA[] attrsField;

        private ushort idField;

        private string urlField;

        private decimal priceField;

        private byte availField;

        private uint stockField;

        /// <remarks />
        public string cat {
            get {
                return this.catField;
            }
            set {
                this.catField = value;
            }
        }

        /// <remarks />
        public string name {
            get {
                return this.nameField;
            }
            set {
                this.nameField = value;
            }
        }

        /// <remarks />
        public offersGroupOImgs imgs {
            get {
                return this.imgsField;
            }
            set {
                this.imgsField = value;
            }
        }

        /// <remarks />
        [System.Xml.Serialization.XmlArrayItemAttribute("a", IsNullable = false)]
        public offersGroupOA[] attrs {
            get {
                return this.attrsField;
            }
            set {
                this.attrsField = value;
            }
        }

        /// <remarks />
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public ushort id {
            get {
                return this.idField;
            }
            set {
                this.idField = value;
            }
        }

        /// <remarks />
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string url {
            get {
                return this.urlField;
            }
            set {
                this.urlField = value;
            }
        }

        /// <remarks />
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public decimal price {
            get {
                return this.priceField;
            }
            set {
                this.priceField = value;
            }
        }

        /// <remarks />
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public byte avail {
            get {
                return this.availField;
            }
            set {
                this.availField = value;
            }
        }

        /// <remarks />
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public uint stock {
            get {
                return this.stockField;
            }
            set {
                this.stockField = value;
            }
        }
    }

    /// <remarks />
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3761.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true)]
    public partial class offersGroupOImgs {

        private offersGroupOImgsMain mainField;

        private offersGroupOImgsI[] iField;

        /// <remarks />
        public offersGroupOImgsMain main {
            get {
                return this.mainField;
            }
            set {
                this.mainField = value;
            }
        }

        /// <remarks />
        [System.Xml.Serialization.XmlElementAttribute("i")]
        public offersGroupOImgsI[] i {
            get {
                return this.iField;
            }
            set {
                this.iField = value;
            }
        }
    }

    /// <remarks />
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3761.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true)]
    public partial class offersGroupOImgsMain {

        private string urlField;

        /// <remarks />
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string url {
            get {
                return this.urlField;
            }
            set {
                this.urlField = value;
            }
        }
    }

    /// <remarks />
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3761.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true)]
    public partial class offersGroupOImgsI {

        private string urlField;

        /// <remarks />
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string url {
            get {
                return this.urlField;
            }
            set {
                this.urlField = value;
            }
        }
    }

    /// <remarks />
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3761.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true)]
    public partial class offersGroupOA {

        private string nameField;

        private string valueField;

        /// <remarks />
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string name {
            get {
                return this.nameField;
            }
            set {
                this.nameField = value;
            }
        }

        /// <remarks />
        [System.Xml.Serialization.XmlTextAttribute()]
        public string Value {
            get {
                return this.valueField;
            }
            set {
                this.valueField = value;
            }
        }
    }


}
