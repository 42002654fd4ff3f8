/*
 * Images wrapper of an offer, exposing only the main image element.
 */
namespace ixraLio.objekty.online.KenayAg.DuzyXML
{
    [System.Serializable]
    [System.ComponentModel.DesignerCategory("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true)]
    public class offersGroupOImgs
    {
        public offersGroupOImgsMain main { get; set; }
    }
}
