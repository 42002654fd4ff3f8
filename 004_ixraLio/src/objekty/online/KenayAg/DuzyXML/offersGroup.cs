/*
 * A named group whose repeated o elements are read directly into the o array, one entry per offer.
 */
namespace ixraLio.objekty.online.KenayAg.DuzyXML
{
    [System.Serializable]
    [System.ComponentModel.DesignerCategory("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true)]
    public class offersGroup
    {
        [System.Xml.Serialization.XmlElementAttribute("o")]
        public offersGroupO[] o { get; set; }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string name { get; set; }
    }
}
