namespace ixraLio.objekty.online.AquaNova.DuzyXML
{
    /// <summary>
    /// Root element of the feed, holding the elements its connector reads.
    /// </summary>
    [System.Xml.Serialization.XmlType(AnonymousType = true)]
    [System.Xml.Serialization.XmlRoot(Namespace = "", IsNullable = false)]
    public class produkty
    {
        [System.Xml.Serialization.XmlElement("produkt")]
        public produktyProdukt[] produkt { get; set; }
    }
}
