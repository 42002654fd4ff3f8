/*
 * Carries six prices of one offer as plain strings, each written as a child element with the same
 * name as its property. Because nothing is typed as a number, XmlSerializer does no parsing or
 * formatting: decimal separators, blanks and any text pass through unchanged in both directions,
 * so conversion to amounts, and any check that a Brutto value matches its Netto partner, is left
 * to whoever fills or reads this object. AnonymousType means the class has no schema type name of
 * its own and appears only as the contents of the element that holds it.
 */
using System.Xml.Serialization;

namespace ixraLio.objekty.online.BelvoVo.DuzyXML
{
    [XmlType(AnonymousType = true)]
    public class pasazEnvelopePasazBodyLoadOffersOfferCeny {
        
        private string cenaSugerowanaPrzedPromocjaBruttoField;
        
        private string cenaSugerowanaPrzedPromocjaNettoField;
        
        private string cenaSugerowanaBruttoField;
        
        private string cenaSugerowanaNettoField;
        
        private string cenaIndywidualnaNettoField;
        
        private string cenaNettoPoRabacieField;
        
        /// <summary>
        /// CenaSugerowanaPrzedPromocjaBrutto and CenaSugerowanaPrzedPromocjaNetto are separate
        /// strings; setting one does not update the other.
        /// </summary>
        public string CenaSugerowanaPrzedPromocjaBrutto {
            get {
                return this.cenaSugerowanaPrzedPromocjaBruttoField;
            }
            set {
                this.cenaSugerowanaPrzedPromocjaBruttoField = value;
            }
        }
        
        public string CenaSugerowanaPrzedPromocjaNetto {
            get {
                return this.cenaSugerowanaPrzedPromocjaNettoField;
            }
            set {
                this.cenaSugerowanaPrzedPromocjaNettoField = value;
            }
        }
        
        public string CenaSugerowanaBrutto {
            get {
                return this.cenaSugerowanaBruttoField;
            }
            set {
                this.cenaSugerowanaBruttoField = value;
            }
        }
        
        public string CenaSugerowanaNetto {
            get {
                return this.cenaSugerowanaNettoField;
            }
            set {
                this.cenaSugerowanaNettoField = value;
            }
        }
        
        public string CenaIndywidualnaNetto {
            get {
                return this.cenaIndywidualnaNettoField;
            }
            set {
                this.cenaIndywidualnaNettoField = value;
            }
        }
        
        public string CenaNettoPoRabacie {
            get {
                return this.cenaNettoPoRabacieField;
            }
            set {
                this.cenaNettoPoRabacieField = value;
            }
        }
    }
}
