namespace ixraLio.objekty.online.Arkus.DuzyXML
{
    /// <summary>
    /// Root element of the merged feed that the reader writes (a list of position items).
    /// </summary>
    [System.Xml.Serialization.XmlType(AnonymousType = true)]
    [System.Xml.Serialization.XmlRoot(Namespace = "", IsNullable = false)]
    public class ArrayOfWarehousePositionPositionItem
    {
        [System.Xml.Serialization.XmlElement("WarehousePositionPositionItem")]
        public ArrayOfWarehousePositionPositionItemWarehousePositionPositionItem[] WarehousePositionPositionItem { get; set; }
    }
}
