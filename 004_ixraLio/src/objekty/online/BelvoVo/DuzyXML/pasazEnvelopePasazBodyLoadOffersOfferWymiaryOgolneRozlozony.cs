/*
 * Holds the three size strings of the Rozlozony block under the dotted element names Dł., Szer.
 * and Wys. These are the same child names the Opak.zbiorcz. block uses; only the parent element
 * tells the two apart.
 */
using System.Xml.Serialization;

namespace ixraLio.objekty.online.BelvoVo.DuzyXML
{
    [XmlType(AnonymousType = true)]
    public class pasazEnvelopePasazBodyLoadOffersOfferWymiaryOgolneRozlozony {
        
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
