namespace ixraLio.objekty.online.AWNarzedzia.DuzyXML
{
    /// <summary>
    /// Root element of the feed, holding the elements its connector reads.
    /// </summary>
    [System.Xml.Serialization.XmlType(AnonymousType = true)]
    [System.Xml.Serialization.XmlRoot(Namespace = "", IsNullable = false)]
    public class ArrayOfProdukt
    {
        [System.Xml.Serialization.XmlElement("produkt")]
        public ArrayOfProduktProdukt[] produkt { get; set; }
    }
}
