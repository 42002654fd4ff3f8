namespace ixraLio.objekty.online.PRAXIS.DuzyXML
{
    /// <summary>
    /// Root element of the feed: its Record elements.
    /// </summary>
    [System.Xml.Serialization.XmlType(AnonymousType = true)]
    [System.Xml.Serialization.XmlRoot(Namespace = "", IsNullable = false)]
    public class Subskrypcja
    {
        [System.Xml.Serialization.XmlElement("Record")]
        public SubskrypcjaRecord[] Record { get; set; }
    }
}
