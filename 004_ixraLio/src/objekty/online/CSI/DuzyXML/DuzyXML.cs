namespace ixraLio.objekty.online.CSI.DuzyXML {
    using System.Xml.Serialization;

    [System.CodeDom.Compiler.GeneratedCodeAttribute( "xsd", "4.0.30319.33440" )]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute( "code" )]
    [System.Xml.Serialization.XmlTypeAttribute( AnonymousType = true )]
    [System.Xml.Serialization.XmlRootAttribute( Namespace = "", IsNullable = false )]
    public partial class produkty {

        private produktyProdukt[] produktField;
        
        [System.Xml.Serialization.XmlElementAttribute( "produkt" )]
        public produktyProdukt[] produkt {
            get {
                return this.produktField;
            }
            set {
                this.produktField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute( "xsd", "4.0.30319.33440" )]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute( "code" )]
    [System.Xml.Serialization.XmlTypeAttribute( AnonymousType = true )]
    public partial class produktyProdukt {

        private uint iDField;

        private string nAZWAField;

        private string gRUPAIDField;

        private string nAZWAGRUPYField;

        private string sTANMAGField;

        private string kATALOGOWYField;

        private string kATALOGOWY_DODATKOWYField;

        private string pRODUCENTField;

        private decimal cENAField;

        private byte stockField;

        private produktyProduktZDJECIEGLOWNE[] zDJECIAField;

        public uint ID {
            get {
                return this.iDField;
            }
            set {
                this.iDField = value;
            }
        }

        public string NAZWA {
            get {
                return this.nAZWAField;
            }
            set {
                this.nAZWAField = value;
            }
        }

        public string GRUPAID {
            get {
                return this.gRUPAIDField;
            }
            set {
                this.gRUPAIDField = value;
            }
        }

        public string NAZWAGRUPY {
            get {
                return this.nAZWAGRUPYField;
            }
            set {
                this.nAZWAGRUPYField = value;
            }
        }

        public string STANMAG {
            get {
                return this.sTANMAGField;
            }
            set {
                this.sTANMAGField = value;
            }
        }

        public string KATALOGOWY {
            get {
                return this.kATALOGOWYField;
            }
            set {
                this.kATALOGOWYField = value;
            }
        }

        public string KATALOGOWY_DODATKOWY {
            get {
                return this.kATALOGOWY_DODATKOWYField;
            }
            set {
                this.kATALOGOWY_DODATKOWYField = value;
            }
        }

        public string PRODUCENT {
            get {
                return this.pRODUCENTField;
            }
            set {
                this.pRODUCENTField = value;
            }
        }

        public decimal CENA {
            get {
                return this.cENAField;
            }
            set {
                this.cENAField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute( "STOCK" )]
        public byte STOCK {
            get {
                return this.stockField;
            }
            set {
                this.stockField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute( "ZDJECIE_GLOWNE" )]
        public produktyProduktZDJECIEGLOWNE[] ZDJECIA {
            get {
                return this.zDJECIAField;
            }
            set {
                this.zDJECIAField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute( "xsd", "4.0.30319.33440" )]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute( "code" )]
    [System.Xml.Serialization.XmlTypeAttribute( AnonymousType = true )]
    public partial class produktyProduktZDJECIEGLOWNE {

        private string malEField;

        [System.Xml.Serialization.XmlElementAttribute( "MALE" )]
        public string MALE {
            get {
                return this.malEField;
            }
            set {
                this.malEField = value;
            }
        }
    }
}
