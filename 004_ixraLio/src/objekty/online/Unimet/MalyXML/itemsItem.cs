/*
 * Holds one entry of the Unimet MalyXML file. PrzetworzMalyXML deserializes the file into
 * MalyXML.items and returns its item entries as a list of these objects. Each of the public
 * properties maps to the child element of the same name and stores its text unchanged as a string.
 * A property stays null when its element is missing.
 */
namespace ixraLio.objekty.online.Unimet.MalyXML
{
    using System.Xml.Serialization;

    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    public class itemsItem {
        
        private string iD_KARTOTEKIField;
        
        private string iD_HERMESField;
        
        private string sYMBOLField;
        
        private string sTANField;
        
        private string mIN_ZAMField;
        
        private string sTAN_NA_MAGAZYNIE_MINField;
        
        /// <summary>
        /// Of these elements, ID_KARTOTEKI, MIN_ZAM and STAN_NA_MAGAZYNIE_MIN also appear on the
        /// DuzyXML itemsItem. Values from both files are plain strings, so any matching between
        /// them compares text exactly as written.
        /// </summary>
        public string ID_KARTOTEKI {
            get {
                return this.iD_KARTOTEKIField;
            }
            set {
                this.iD_KARTOTEKIField = value;
            }
        }
        
        public string ID_HERMES {
            get {
                return this.iD_HERMESField;
            }
            set {
                this.iD_HERMESField = value;
            }
        }
        
        public string SYMBOL {
            get {
                return this.sYMBOLField;
            }
            set {
                this.sYMBOLField = value;
            }
        }
        
        public string STAN {
            get {
                return this.sTANField;
            }
            set {
                this.sTANField = value;
            }
        }
        
        public string MIN_ZAM {
            get {
                return this.mIN_ZAMField;
            }
            set {
                this.mIN_ZAMField = value;
            }
        }
        
        public string STAN_NA_MAGAZYNIE_MIN {
            get {
                return this.sTAN_NA_MAGAZYNIE_MINField;
            }
            set {
                this.sTAN_NA_MAGAZYNIE_MINField = value;
            }
        }
    }
}
