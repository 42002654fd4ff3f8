/*
 * One additional image of an offer, taken from the url attribute of an alt element under imgs.
 */
namespace ixraLio.objekty.online.MarkiZeta.ProductsXML
{

    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    public class offersOImgsAlt
    {

        private string urlField;

        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string url
        {
            get
            {
                return this.urlField;
            }
            set
            {
                this.urlField = value;
            }
        }
    }
}
