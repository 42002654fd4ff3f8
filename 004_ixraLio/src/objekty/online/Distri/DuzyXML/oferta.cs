namespace ixraLio.objekty.online.Distri.DuzyXML
{
    /// <summary>
    /// Root element of the feed, holding the elements its connector reads.
    /// </summary>
    [System.Xml.Serialization.XmlType(AnonymousType = true)]
    [System.Xml.Serialization.XmlRoot(Namespace = "", IsNullable = false)]
    public class oferta
    {
        [System.Xml.Serialization.XmlElement("produkt")]
        public System.Collections.Generic.List<ofertaProdukt> produkt { get; set; }
    }
}
