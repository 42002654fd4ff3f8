/*
 * Describes one grupy element of the KategorieXML feed, returned as a list by
 * IncomConnector.PrzetworzKategorieXML; id, idh and name are child elements read as plain text.
 */
namespace ixraLio.objekty.online.incom.KategorieXML
{
    using System.Xml.Serialization;

    /// <remarks/>
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    public partial class xmlGrupy {
        
        /// <summary>
        /// Kept as a string, so a value such as '007' keeps its leading zeros, and comparisons with
        /// other ids are textual.
        /// </summary>
        private string idField;
        
        private string idhField;
        
        private string nameField;
        
        /// <remarks/>
        public string id {
            get {
                return this.idField;
            }
            set {
                this.idField = value;
            }
        }
        
        /// <remarks/>
        public string idh {
            get {
                return this.idhField;
            }
            set {
                this.idhField = value;
            }
        }
        
        /// <remarks/>
        public string name {
            get {
                return this.nameField;
            }
            set {
                this.nameField = value;
            }
        }
    }
}
