namespace ixraLio.objekty.online.ArtPol.DuzyXML
{
    /// <summary>
    /// The group element: its offers (o elements).
    /// </summary>
    [System.Xml.Serialization.XmlType(AnonymousType = true)]
    public class offersGroup
    {
        [System.Xml.Serialization.XmlElement("o")]
        public offersGroupO[] o { get; set; }
    }
}
