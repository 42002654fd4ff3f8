namespace ixraLio.objekty.online.b2bike.MalyXML
{
    /// <summary>
    /// Root element of the feed: its products element.
    /// </summary>
    [System.Xml.Serialization.XmlType(AnonymousType = true)]
    [System.Xml.Serialization.XmlRoot(Namespace = "", IsNullable = false)]
    public class offer
    {
        public offerProducts products { get; set; }
    }
}
