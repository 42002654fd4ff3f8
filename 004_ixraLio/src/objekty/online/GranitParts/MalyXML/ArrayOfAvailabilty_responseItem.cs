namespace ixraLio.objekty.online.GranitParts.MalyXML
{
    /// <summary>
    /// Root element of the feed, holding the elements its connector reads.
    /// </summary>
    [System.Xml.Serialization.XmlType(AnonymousType = true)]
    [System.Xml.Serialization.XmlRoot(Namespace = "", IsNullable = false)]
    public class ArrayOfAvailabilty_responseItem
    {
        [System.Xml.Serialization.XmlElement("availabilty_responseItem")]
        public ArrayOfAvailabilty_responseItemAvailabilty_responseItem[] availabilty_responseItem { get; set; }
    }
}
