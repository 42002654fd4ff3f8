/*
 * Row shape for category data read by XmlSerializer. It holds eight text values, each filled from
 * a child element of the same name. The class has no XmlRoot attribute, so if it is used as a
 * document root its element name defaults to the class name.
 */
using System;
using System.Data.SqlClient;
using ixraLio.objekty.online.Hasta.Kategorie;
using Newtonsoft.Json;
using Chilkat;

namespace ixraLio.objekty.online.Hasta.Kategorie
{
    /// <remarks/>
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class ROWSETROW {
        
        /// <summary>
        /// No value is parsed or validated here. A text such as "abc" in ID is stored exactly as
        /// read.
        /// </summary>
        private string idField;
        
        private string kATEGORIAField;
        
        private string kATEGORIA_ALIASField;
        
        private string kATE_IDField;
        
        private string kOLEJNOSCField;
        
        private string uKRYJField;

        private string kOLORField;

        /// <summary>
        /// Like the other fields, ZDJECIE is null when its element is absent and "" when the
        /// element is empty.
        /// </summary>
        private string zDJECIEField;

        /// <remarks/>
        public string ID {
            // This ROWSETROW is a separate type from the classes of the same name in the JM and
            // Towary namespaces. Only the namespace in the reference decides which one is used.
            get {
                return this.idField;
            }
            set {
                this.idField = value;
            }
        }
        
        /// <remarks/>
        public string KATEGORIA {
            get {
                return this.kATEGORIAField;
            }
            set {
                this.kATEGORIAField = value;
            }
        }
        
        /// <remarks/>
        public string KATEGORIA_ALIAS {
            get {
                return this.kATEGORIA_ALIASField;
            }
            set {
                this.kATEGORIA_ALIASField = value;
            }
        }
        
        /// <remarks/>
        public string KATE_ID {
            get {
                return this.kATE_IDField;
            }
            set {
                this.kATE_IDField = value;
            }
        }
        
        /// <remarks/>
        public string KOLEJNOSC {
            get {
                return this.kOLEJNOSCField;
            }
            set {
                this.kOLEJNOSCField = value;
            }
        }
        
        /// <remarks/>
        public string UKRYJ {
            get {
                return this.uKRYJField;
            }
            set {
                this.uKRYJField = value;
            }
        }

        /// <remarks/>
        public string KOLOR {
            get {
                return this.kOLORField;
            }
            set {
                this.kOLORField = value;
            }
        }

        /// <remarks/>
        public string ZDJECIE {
            get {
                return this.zDJECIEField;
            }
            set {
                this.zDJECIEField = value;
            }
        }
    }
}
