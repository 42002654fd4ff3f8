/*
 * Holds four weight values of an offer as strings, serialized as child elements whose names match
 * the properties exactly, underscores included, because no XmlElement attributes rename them.
 * Since the values are strings, an empty or non-numeric element is read without error and left for
 * the caller to convert. A missing element leaves its property null.
 */
using System.Xml.Serialization;

namespace ixraLio.objekty.online.BelvoVo.DuzyXML
{
    [XmlType(AnonymousType = true)]
    public class pasazEnvelopePasazBodyLoadOffersOfferWymiaryWaga {
        
        private string waga_sprzetuField;
        
        private string opak_jednostkoweField;
        
        private string opak_zbiorczeField;
        
        private string maks_uzytkownikaField;
        
        public string waga_sprzetu {
            get {
                return this.waga_sprzetuField;
            }
            set {
                this.waga_sprzetuField = value;
            }
        }
        
        public string opak_jednostkowe {
            get {
                return this.opak_jednostkoweField;
            }
            set {
                this.opak_jednostkoweField = value;
            }
        }
        
        public string opak_zbiorcze {
            get {
                return this.opak_zbiorczeField;
            }
            set {
                this.opak_zbiorczeField = value;
            }
        }
        
        public string maks_uzytkownika {
            get {
                return this.maks_uzytkownikaField;
            }
            set {
                this.maks_uzytkownikaField = value;
            }
        }
    }
}
