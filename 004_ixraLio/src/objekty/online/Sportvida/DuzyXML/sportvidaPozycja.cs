/*
 * Maps one pozycja element of the Sportvida feed for XmlSerializer. Product code, name, stock,
 * description and EAN are read from child elements of the same names. SportvidaConnector returns
 * the whole sportvida root, so callers reach these items through it.
 */
namespace ixraLio.objekty.online.Sportvida.DuzyXML {
    using System.Xml.Serialization;

    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    public class sportvidaPozycja {
        
        private string kod_towaruField;
        
        private string nazwaField;
        
        /// <summary>
        /// stan is a ushort, so whole numbers from 0 to 65535 load. Values such as -1, 2.5 or an
        /// empty element fail the whole file, and a missing element leaves 0.
        /// </summary>
        private ushort stanField;
        
        private string opisField;
        
        private string eanField;
        
        public string kod_towaru {
            get {
                return this.kod_towaruField;
            }
            set {
                this.kod_towaruField = value;
            }
        }
        
        public string nazwa {
            get {
                return this.nazwaField;
            }
            set {
                this.nazwaField = value;
            }
        }
        
        public ushort stan {
            get {
                return this.stanField;
            }
            set {
                this.stanField = value;
            }
        }
        
        public string opis {
            get {
                return this.opisField;
            }
            set {
                this.opisField = value;
            }
        }
        
        public string ean {
            get {
                return this.eanField;
            }
            set {
                this.eanField = value;
            }
        }
    }
}
