namespace ixraLio.objekty.online.ForceTop.MalyXML
{
    /// <summary>
    /// A line of the feed: its item (the product's data).
    /// </summary>
    [System.Xml.Serialization.XmlType(AnonymousType = true)]
    public class DocumentInventoryReportLine
    {
        [System.Xml.Serialization.XmlElement("Line-Item")]
        public DocumentInventoryReportLineLineItem LineItem { get; set; }
    }
}
