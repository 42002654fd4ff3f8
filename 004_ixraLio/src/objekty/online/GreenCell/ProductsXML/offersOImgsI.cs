/*
 * Binds one i image element, reading only its url attribute as text; an element without url leaves
 * the property null.
 */
namespace ixraLio.objekty.online.GreenCell.ProductsXML
{
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true)]
    public class offersOImgsI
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
