/*
 * Holds the three size strings of the Opak.zbiorcz. block, with dotted element names supplied
 * through XmlElement because the real names end in a dot. The class matches the Rozlozony block
 * field for field, but the two are separate types, so neither can be assigned to the other's
 * property.
 */
using System.Xml.Serialization;

namespace ixraLio.objekty.online.BelvoVo.DuzyXML
{
    [XmlType(AnonymousType = true)]
    public class pasazEnvelopePasazBodyLoadOffersOfferWymiaryOgolneOpakzbiorcz {
        
        private string dłField;
        
        private string szerField;
        
        private string wysField;
        
        [XmlElement("Dł.")]
        public string Dł {
            get {
                return this.dłField;
            }
            set {
                this.dłField = value;
            }
        }
        
        [XmlElement("Szer.")]
        public string Szer {
            get {
                return this.szerField;
            }
            set {
                this.szerField = value;
            }
        }
        
        [XmlElement("Wys.")]
        public string Wys {
            get {
                return this.wysField;
            }
            set {
                this.wysField = value;
            }
        }
    }
}
