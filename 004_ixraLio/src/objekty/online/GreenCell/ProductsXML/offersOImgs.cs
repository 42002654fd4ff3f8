/*
 * Holds an offer's images. The main element maps to one offersOImgsMain, and each i element
 * directly inside imgs, with no wrapper because of XmlElement, becomes one entry of the i list.
 * That list stays null when no i appears.
 */
namespace ixraLio.objekty.online.GreenCell.ProductsXML
{
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true)]
    public class offersOImgs
    {

        private offersOImgsMain mainField;

        private System.Collections.Generic.List<offersOImgsI> iField;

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

        [System.Xml.Serialization.XmlElementAttribute("i")]
        public System.Collections.Generic.List<offersOImgsI> i
        {
            get
            {
                return this.iField;
            }
            set
            {
                this.iField = value;
            }
        }
    }
}
