/*
 * XmlSerializer root for the MarkiZeta offers feed: the offers element carries a decimal version
 * attribute, and its repeated o children fill the o array directly, with no wrapping element.
 */
namespace ixraLio.objekty.online.MarkiZeta.ProductsXML
{

    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true)]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="", IsNullable=false)]
    public class offers
    {

        private offersO[] oField;

        private decimal versionField;

        [System.Xml.Serialization.XmlElementAttribute("o")]
        public offersO[] o
        {
            get
            {
                return this.oField;
            }
            set
            {
                this.oField = value;
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        public decimal version
        {
            get
            {
                return this.versionField;
            }
            set
            {
                this.versionField = value;
            }
        }
    }
}
