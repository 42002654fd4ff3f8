using System;
using System.Xml.Serialization;

namespace ixraLio.objekty.online.MaxiProfi.DuzyXML
{
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3761.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="", IsNullable=false)]
    public partial class Towary {
        
        private TowaryTowar[] towarField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("Towar")]
        public TowaryTowar[] Towar {
            get {
                return this.towarField;
            }
            set {
                this.towarField = value;
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3761.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    public partial class TowaryTowar {
        
        private string kodKreskowyField;
        
        private string grupaField;
        
        private string nazwaField;
        
        private string cenaHurtowaNettoField;
        
        private string iloscField;
        
        private string opisField;
        
        private string producentField;
        
        private string[][] obrazkiField;

        /// <remarks/>
        public string KodKreskowy {
            get {
                return this.kodKreskowyField;
            }
            set {
                this.kodKreskowyField = value;
            }
        }

        /// <remarks/>
        public string Grupa {
            get {
                return this.grupaField;
            }
            set {
                this.grupaField = value;
            }
        }

        /// <remarks/>
        public string Nazwa {
            get {
                return this.nazwaField;
            }
            set {
                this.nazwaField = value;
            }
        }

        /// <remarks/>
        public string CenaHurtowaNetto {
            get {
                return this.cenaHurtowaNettoField;
            }
            set {
                this.cenaHurtowaNettoField = value;
            }
        }

        /// <remarks/>
        public string Ilosc {
            get {
                return this.iloscField;
            }
            set {
                this.iloscField = value;
            }
        }

        /// <remarks/>
        public string Opis {
            get {
                return this.opisField;
            }
            set {
                this.opisField = value;
            }
        }

        /// <remarks/>
        public string Producent {
            get {
                return this.producentField;
            }
            set {
                this.producentField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlArrayItemAttribute("Obrazek", IsNullable=false)]
        [System.Xml.Serialization.XmlArrayItemAttribute("Link", IsNullable=false, NestingLevel=1)]
        public string[][] Obrazki {
            get {
                return this.obrazkiField;
            }
            set {
                this.obrazkiField = value;
            }
        }
    }
}
