namespace ixraLio.objekty.online.Arkus.AtrybutyXML
{
    /// <summary>
    /// Root element of the feed: its positions (Position elements).
    /// </summary>
    [System.Xml.Serialization.XmlType(AnonymousType = true)]
    [System.Xml.Serialization.XmlRoot(Namespace = "", IsNullable = false)]
    public class Warehouse
    {
        [System.Xml.Serialization.XmlElement("Position")]
        public WarehousePosition[] Positions { get; set; }
    }
}
