/*
 * Main image of an offer, reduced to the url attribute of the main element.
 */
namespace ixraLio.objekty.online.KenayAg.DuzyXML
{
    [System.Serializable]
    [System.ComponentModel.DesignerCategory("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true)]
    public class offersGroupOImgsMain
    {
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string url { get; set; }
    }
}
