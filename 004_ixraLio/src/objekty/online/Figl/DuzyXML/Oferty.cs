namespace ixraLio.objekty.online.Figl.DuzyXML
{
    /// <summary>
    /// Root element of the feed: its Oferta elements.
    /// </summary>
    [System.Xml.Serialization.XmlType(AnonymousType = true)]
    [System.Xml.Serialization.XmlRoot(Namespace = "", IsNullable = false)]
    public class Oferty
    {
        [System.Xml.Serialization.XmlElement("Oferta")]
        public System.Collections.Generic.List<OfertyOferta> Oferta { get; set; }
    }
}
