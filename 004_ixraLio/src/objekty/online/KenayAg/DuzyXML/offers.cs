/*
 * Root offers element of the KenayAg large feed, holding one group of offers and a decimal version
 * attribute.
 */
namespace ixraLio.objekty.online.KenayAg.DuzyXML
{
    [System.Serializable]
    [System.ComponentModel.DesignerCategory("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true)]
    [System.Xml.Serialization.XmlRootAttribute(Namespace = "", IsNullable = false)]
    public class offers
    {
        public offersGroup group { get; set; }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        public decimal version { get; set; }
    }
}
