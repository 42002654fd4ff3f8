namespace ixraLio.objekty.online.WEGA.DuzyXML
{
    /// <summary>
    /// Root element of the feed: its group of offers.
    /// </summary>
    [System.Xml.Serialization.XmlType(AnonymousType = true)]
    [System.Xml.Serialization.XmlRoot(Namespace = "", IsNullable = false)]
    public class offers
    {
        public offersGroup group { get; set; }
    }
}
