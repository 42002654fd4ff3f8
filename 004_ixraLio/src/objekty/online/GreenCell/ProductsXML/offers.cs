/*
 * Root of the offers XML document. Each o element directly under the root fills one slot of the o
 * array, with no wrapper element, and the root's version attribute is read into a byte.
 */
namespace ixraLio.objekty.online.GreenCell.ProductsXML
{
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true)]
    [System.Xml.Serialization.XmlRootAttribute(Namespace = "", IsNullable = false)]
    public class offers
    {

        private offersO[] oField;

        /// <summary>
        /// version is a byte, so a non-numeric attribute, or one outside 0 to 255, makes
        /// deserialization of the whole document fail. A missing attribute leaves 0.
        /// </summary>
        private byte versionField;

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
        public byte version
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
