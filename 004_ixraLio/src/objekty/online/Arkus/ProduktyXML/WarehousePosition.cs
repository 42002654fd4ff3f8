namespace ixraLio.objekty.online.Arkus.ProduktyXML
{
    /// <summary>
    /// A position of the warehouse feed: its item (the product's data, stock and prices).
    /// </summary>
    [System.Xml.Serialization.XmlType(AnonymousType = true)]
    public class WarehousePosition
    {
        [System.Xml.Serialization.XmlElement("Position-Item")]
        public WarehousePositionPositionItem PositionItem { get; set; }
    }
}
