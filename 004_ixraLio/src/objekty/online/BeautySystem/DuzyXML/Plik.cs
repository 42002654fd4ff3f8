namespace ixraLio.objekty.online.BeautySystem.DuzyXML
{
    /// <summary>
    /// Root element of the feed: its Towary (Towar elements).
    /// </summary>
    [System.Xml.Serialization.XmlType(AnonymousType = true)]
    [System.Xml.Serialization.XmlRoot(Namespace = "", IsNullable = false)]
    public class Plik
    {
        [System.Xml.Serialization.XmlArray("Towary")]
        [System.Xml.Serialization.XmlArrayItem("Towar", IsNullable = false)]
        public PlikTowar[] Towary { get; set; }
    }
}
