/*
 * Holds the two overall size blocks of an offer, Rozlozony and Opakzbiorcz, each a separate class
 * with its own Dł, Szer and Wys strings.
 */
using System.Xml.Serialization;

namespace ixraLio.objekty.online.BelvoVo.DuzyXML
{
    [XmlType(AnonymousType = true)]
    public class pasazEnvelopePasazBodyLoadOffersOfferWymiaryOgolne {
        
        private pasazEnvelopePasazBodyLoadOffersOfferWymiaryOgolneRozlozony rozlozonyField;

        private pasazEnvelopePasazBodyLoadOffersOfferWymiaryOgolneOpakzbiorcz opakzbiorczField;
        
        public pasazEnvelopePasazBodyLoadOffersOfferWymiaryOgolneRozlozony Rozlozony {
            get {
                return this.rozlozonyField;
            }
            set {
                this.rozlozonyField = value;
            }
        }
        
        /// <summary>
        /// The dotted element name Opak.zbiorcz. cannot be a C# identifier, so it is given here;
        /// Rozlozony needs no attribute because its property name equals its element name.
        /// </summary>
        [XmlElement("Opak.zbiorcz.")]
        public pasazEnvelopePasazBodyLoadOffersOfferWymiaryOgolneOpakzbiorcz Opakzbiorcz {
            get {
                return this.opakzbiorczField;
            }
            set {
                this.opakzbiorczField = value;
            }
        }
    }
}
