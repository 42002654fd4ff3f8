namespace ixraLio.objekty.online.Hasta.Cech_Wart
{
    /// <summary>
    /// Root element of the feed: its ROW elements.
    /// </summary>
    [System.Xml.Serialization.XmlType(AnonymousType = true)]
    [System.Xml.Serialization.XmlRoot(Namespace = "", IsNullable = false)]
    public class ROWSET
    {
        [System.Xml.Serialization.XmlElement("ROW")]
        public ROWSETROW[] ROW { get; set; }
    }
}
