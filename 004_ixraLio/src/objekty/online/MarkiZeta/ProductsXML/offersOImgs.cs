/*
 * Image block of a MarkiZeta offer: one main child, read into main, and any number of alt
 * children; XmlElement puts the alt elements straight into the list without a wrapping element.
 */
namespace ixraLio.objekty.online.MarkiZeta.ProductsXML
{

    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    public class offersOImgs
    {

        private offersOImgsMain mainField;

        private System.Collections.Generic.List<offersOImgsAlt> altField;

        public offersOImgsMain main
        {
            get
            {
                return this.mainField;
            }
            set
            {
                this.mainField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute("alt")]
        public System.Collections.Generic.List<offersOImgsAlt> alt
        {
            get
            {
                return this.altField;
            }
            set
            {
                this.altField = value;
            }
        }
    }
}
