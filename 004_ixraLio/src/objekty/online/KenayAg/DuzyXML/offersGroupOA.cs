/*
 * One named offer attribute. Its name comes from the XML attribute and Value comes from the
 * element's text content.
 */
namespace ixraLio.objekty.online.KenayAg.DuzyXML
{
    [System.Serializable]
    [System.ComponentModel.DesignerCategory("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true)]
    public class offersGroupOA
    {
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string name { get; set; }

        [System.Xml.Serialization.XmlTextAttribute()]
        public string Value { get; set; }
    }
}
