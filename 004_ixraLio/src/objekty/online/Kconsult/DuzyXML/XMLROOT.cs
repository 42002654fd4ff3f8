namespace ixraLio.objekty.online.Kconsult.DuzyXML
{
    /// <summary>
    /// Root element of the feed: its Towar elements.
    /// </summary>
    [System.Xml.Serialization.XmlType(AnonymousType = true)]
    [System.Xml.Serialization.XmlRoot(Namespace = "", IsNullable = false)]
    public class XMLROOT
    {
        [System.Xml.Serialization.XmlElement("Towar")]
        public XMLROOTTowar[] Towar { get; set; }
    }
}
