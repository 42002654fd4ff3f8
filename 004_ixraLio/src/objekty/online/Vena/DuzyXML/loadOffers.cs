/*
 * Root of the Vena offers file in the urn:ExportB2B namespace. XmlSerializer maps the loadOffers
 * element to this class, and VenaConnector reads its offers array.
 */
using System.Xml.Serialization;

namespace ixraLio.objekty.online.Vena.DuzyXML
{
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="urn:ExportB2B")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="urn:ExportB2B", IsNullable=false)]
    public class loadOffers {
        
        private loadOffersOffer[] offersField;
        
        /// <summary>
        /// Expects an offers wrapper with one offer child per entry. A missing wrapper leaves the
        /// array null.
        /// </summary>
        [System.Xml.Serialization.XmlArrayItemAttribute("offer", IsNullable=false)]
        public loadOffersOffer[] offers {
            get {
                return this.offersField;
            }
            set {
                this.offersField = value;
            }
        }
    }
}
