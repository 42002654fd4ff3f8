/*
 * Describes one ZBOZI entry of the DuzyXML feed, which IngrediConnector.PrzetworzDuzyXML returns
 * as a list. Every scalar member is a string, so no value is parsed or checked while reading, and
 * conversion is left to the caller. Two members read wrapped lists: one of plain strings and one
 * of DATAPOLOZKAPARAMETR objects.
 */
namespace ixraLio.objekty.online.Ingredi.DuzyXML
{
    using System.Xml.Serialization;

    /// <remarks/>
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    public partial class DATAPOLOZKA {
        
        /// <summary>
        /// Each scalar element maps to the property with the same upper-case name; XML names are
        /// case-sensitive, so a lower-case element is ignored and leaves the field null.
        /// </summary>
        private string nAZEVField;
        
        private string kODField;
        
        private string eANField;
        
        /// <summary>
        /// Filled only by an OBRAZEK element directly under the entry; OBRAZEK elements inside
        /// OBRAZKY_DALSI go to the array below, so the shared tag name does not clash.
        /// </summary>
        private string oBRAZEKField;
        
        /// <summary>
        /// '&lt;OBRAZKY_DALSI&gt;&lt;OBRAZEK&gt;x&lt;/OBRAZEK&gt;&lt;OBRAZEK&gt;y&lt;/OBRAZEK&gt;&lt;/OBRAZKY_DALSI&gt;'
        /// yields the array x, y; without the wrapper element the array stays null.
        /// </summary>
        private string[] oBRAZKY_DALSIField;
        
        private string mENAField;
        
        /// <summary>
        /// The three CENA_ members hold the text as sent, so a value like '1 234,50' is kept
        /// unchanged, and its separators must be handled by whoever converts it.
        /// </summary>
        private string cENA_DOPORUCENAField;
        
        private string cENA_S_DPHField;
        
        private string cENA_BEZ_DPHField;
        
        private string pOPISField;
        
        /// <summary>
        /// ZASOBA, NACESTE and SKLADEM are also strings: an empty element gives an empty string
        /// while a missing one gives null, so callers can tell the two apart.
        /// </summary>
        private string zASOBAField;
        
        private string nACESTEField;
        
        private string zARUKAField;
        
        private string sKLADEMField;
        
        /// <summary>
        /// Each PARAMETR child of the PARAMETRY wrapper becomes one DATAPOLOZKAPARAMETR; with no
        /// wrapper the property stays null.
        /// </summary>
        private DATAPOLOZKAPARAMETR[] pARAMETRYField;
        
        /// <remarks/>
        public string NAZEV {
            get {
                return this.nAZEVField;
            }
            set {
                this.nAZEVField = value;
            }
        }
        
        /// <remarks/>
        public string KOD {
            get {
                return this.kODField;
            }
            set {
                this.kODField = value;
            }
        }
        
        /// <remarks/>
        public string EAN {
            get {
                return this.eANField;
            }
            set {
                this.eANField = value;
            }
        }
        
        /// <remarks/>
        public string OBRAZEK {
            get {
                return this.oBRAZEKField;
            }
            set {
                this.oBRAZEKField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlArrayItemAttribute("OBRAZEK", IsNullable=false)]
        public string[] OBRAZKY_DALSI {
            get {
                return this.oBRAZKY_DALSIField;
            }
            set {
                this.oBRAZKY_DALSIField = value;
            }
        }
        
        /// <remarks/>
        public string MENA {
            get {
                return this.mENAField;
            }
            set {
                this.mENAField = value;
            }
        }
        
        /// <remarks/>
        public string CENA_DOPORUCENA {
            get {
                return this.cENA_DOPORUCENAField;
            }
            set {
                this.cENA_DOPORUCENAField = value;
            }
        }
        
        /// <remarks/>
        public string CENA_S_DPH {
            get {
                return this.cENA_S_DPHField;
            }
            set {
                this.cENA_S_DPHField = value;
            }
        }
        
        /// <remarks/>
        public string CENA_BEZ_DPH {
            get {
                return this.cENA_BEZ_DPHField;
            }
            set {
                this.cENA_BEZ_DPHField = value;
            }
        }
        
        /// <remarks/>
        public string POPIS {
            get {
                return this.pOPISField;
            }
            set {
                this.pOPISField = value;
            }
        }
        
        /// <remarks/>
        public string ZASOBA {
            get {
                return this.zASOBAField;
            }
            set {
                this.zASOBAField = value;
            }
        }
        
        /// <remarks/>
        public string NACESTE {
            get {
                return this.nACESTEField;
            }
            set {
                this.nACESTEField = value;
            }
        }
        
        /// <remarks/>
        public string ZARUKA {
            get {
                return this.zARUKAField;
            }
            set {
                this.zARUKAField = value;
            }
        }
        
        /// <remarks/>
        public string SKLADEM {
            get {
                return this.sKLADEMField;
            }
            set {
                this.sKLADEMField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlArrayItemAttribute("PARAMETR", IsNullable=false)]
        public DATAPOLOZKAPARAMETR[] PARAMETRY {
            get {
                return this.pARAMETRYField;
            }
            set {
                this.pARAMETRYField = value;
            }
        }
    }
}
