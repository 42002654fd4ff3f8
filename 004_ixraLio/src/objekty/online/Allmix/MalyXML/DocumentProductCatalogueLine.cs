namespace ixraLio.objekty.online.Allmix.MalyXML
{
    /// <summary>
    /// A line of the feed: its item (the product's data).
    /// </summary>
    [System.Xml.Serialization.XmlType(AnonymousType = true)]
    public class DocumentProductCatalogueLine
    {
        [System.Xml.Serialization.XmlElement("Line-Item")]
        public DocumentProductCatalogueLineLineItem LineItem { get; set; }
    }
}
