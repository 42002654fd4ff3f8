/*
 * Holds nine dimension strings for three numbered unit packages, each with a Dł, Szer and Wys
 * value. C# identifiers cannot contain dots, so every property carries an XmlElement attribute
 * giving the real element name; for example, property Opakjednostk1Dł maps to element
 * Opak.jednostk.1Dł. including its trailing dot. XmlSerializer matches element names exactly and
 * case-sensitively, so the dots, the ł character and the trailing dot must stay character for
 * character. An element whose name differs is ignored on read and leaves its property null, with
 * no error. The values stay strings, so units and number formats are not checked.
 */
using System.Xml.Serialization;

namespace ixraLio.objekty.online.BelvoVo.DuzyXML
{
    [XmlType(AnonymousType = true)]
    public class pasazEnvelopePasazBodyLoadOffersOfferWymiaryJednostkowe {
        
        private string opakjednostk1DłField;
        
        private string opakjednostk1SzerField;
        
        private string opakjednostk1WysField;
        
        private string opakjednostk2DłField;
        
        private string opakjednostk2SzerField;
        
        private string opakjednostk2WysField;
        
        private string opakjednostk3DłField;
        
        private string opakjednostk3SzerField;
        
        private string opakjednostk3WysField;
        
        /// <summary>
        /// Package 1 group: these three elements differ from the package 2 and 3 groups below only
        /// by their digit.
        /// </summary>
        [XmlElement("Opak.jednostk.1Dł.")]
        public string Opakjednostk1Dł {
            get {
                return this.opakjednostk1DłField;
            }
            set {
                this.opakjednostk1DłField = value;
            }
        }
        
        [XmlElement("Opak.jednostk.1Szer.")]
        public string Opakjednostk1Szer {
            get {
                return this.opakjednostk1SzerField;
            }
            set {
                this.opakjednostk1SzerField = value;
            }
        }
        
        [XmlElement("Opak.jednostk.1Wys.")]
        public string Opakjednostk1Wys {
            get {
                return this.opakjednostk1WysField;
            }
            set {
                this.opakjednostk1WysField = value;
            }
        }
        
        /// <summary>
        /// Package 2 group, mapped the same way as package 1.
        /// </summary>
        [XmlElement("Opak.jednostk.2Dł.")]
        public string Opakjednostk2Dł {
            get {
                return this.opakjednostk2DłField;
            }
            set {
                this.opakjednostk2DłField = value;
            }
        }
        
        [XmlElement("Opak.jednostk.2Szer.")]
        public string Opakjednostk2Szer {
            get {
                return this.opakjednostk2SzerField;
            }
            set {
                this.opakjednostk2SzerField = value;
            }
        }
        
        [XmlElement("Opak.jednostk.2Wys.")]
        public string Opakjednostk2Wys {
            get {
                return this.opakjednostk2WysField;
            }
            set {
                this.opakjednostk2WysField = value;
            }
        }
        
        /// <summary>
        /// Package 3 group, mapped the same way as package 1.
        /// </summary>
        [XmlElement("Opak.jednostk.3Dł.")]
        public string Opakjednostk3Dł {
            get {
                return this.opakjednostk3DłField;
            }
            set {
                this.opakjednostk3DłField = value;
            }
        }
        
        [XmlElement("Opak.jednostk.3Szer.")]
        public string Opakjednostk3Szer {
            get {
                return this.opakjednostk3SzerField;
            }
            set {
                this.opakjednostk3SzerField = value;
            }
        }
        
        [XmlElement("Opak.jednostk.3Wys.")]
        public string Opakjednostk3Wys {
            get {
                return this.opakjednostk3WysField;
            }
            set {
                this.opakjednostk3WysField = value;
            }
        }
    }
}
