/*
 * Groups an offer's size data into three nested objects, ogolne, jednostkowe and waga, each
 * serialized as a child element whose lower-case name matches the property. A null property writes
 * no element, and a missing element leaves the property null when reading, so code that walks down
 * to a single value must check each level for null.
 */
using System.Xml.Serialization;

namespace ixraLio.objekty.online.BelvoVo.DuzyXML
{
    [XmlType(AnonymousType = true)]
    public class pasazEnvelopePasazBodyLoadOffersOfferWymiary {
        
        private pasazEnvelopePasazBodyLoadOffersOfferWymiaryOgolne ogolneField;
        
        private pasazEnvelopePasazBodyLoadOffersOfferWymiaryJednostkowe jednostkoweField;
        
        private pasazEnvelopePasazBodyLoadOffersOfferWymiaryWaga wagaField;
        
        public pasazEnvelopePasazBodyLoadOffersOfferWymiaryOgolne ogolne {
            get {
                return this.ogolneField;
            }
            set {
                this.ogolneField = value;
            }
        }
        
        public pasazEnvelopePasazBodyLoadOffersOfferWymiaryJednostkowe jednostkowe {
            get {
                return this.jednostkoweField;
            }
            set {
                this.jednostkoweField = value;
            }
        }
        
        public pasazEnvelopePasazBodyLoadOffersOfferWymiaryWaga waga {
            get {
                return this.wagaField;
            }
            set {
                this.wagaField = value;
            }
        }
    }
}
