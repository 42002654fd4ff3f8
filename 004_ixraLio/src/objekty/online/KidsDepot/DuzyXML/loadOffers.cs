/*
 * Root of the KidsDepot offer file: a loadOffers element in the urn:ExportB2B namespace. Its
 * offers wrapper holds one offer element per product.
 */
namespace ixraLio.objekty.online.KidsDepot.DuzyXML
{
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true, Namespace = "urn:ExportB2B")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace = "urn:ExportB2B", IsNullable = false)]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class loadOffers
    {
        /// <summary>
        /// Stays null when the offers wrapper element is absent.
        /// </summary>
        private loadOffersOffer[] offersField;

        [System.Xml.Serialization.XmlArrayItemAttribute("offer", IsNullable = false)]
        public loadOffersOffer[] offers
        {
            get
            {
                return this.offersField;
            }
            set
            {
                this.offersField = value;
            }
        }
    }
}
