namespace ixraLio.objekty.online.Sportvida.DuzyXML
{
    /// <summary>
    /// Root element of the feed: its pozycja elements.
    /// </summary>
    [System.Xml.Serialization.XmlType(AnonymousType = true)]
    [System.Xml.Serialization.XmlRoot(Namespace = "", IsNullable = false)]
    public class sportvida
    {
        [System.Xml.Serialization.XmlElement("pozycja")]
        public sportvidaPozycja[] pozycja { get; set; }
    }
}
