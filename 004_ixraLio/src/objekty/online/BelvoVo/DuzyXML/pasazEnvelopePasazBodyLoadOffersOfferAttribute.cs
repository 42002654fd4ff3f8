/*
 * XML shape for one name/value pair of an offer; with no mapping attributes, XmlSerializer writes
 * both properties as child elements named name and value.
 */
using System.Xml.Serialization;

namespace ixraLio.objekty.online.BelvoVo.DuzyXML
{
    [XmlType(AnonymousType = true)]
    public class pasazEnvelopePasazBodyLoadOffersOfferAttribute {
        
        private string nameField;
        
        private string valueField;
        
        public string name {
            get {
                return this.nameField;
            }
            set {
                this.nameField = value;
            }
        }
        
        public string value {
            get {
                return this.valueField;
            }
            set {
                this.valueField = value;
            }
        }
    }
}
