namespace ixraLio.objekty.online.Delta.DuzyXMLNowy
{
    /// <summary>
    /// Root element of the feed, holding the elements its connector reads.
    /// </summary>
    [System.Xml.Serialization.XmlType(AnonymousType = true)]
    [System.Xml.Serialization.XmlRoot(Namespace = "", IsNullable = false)]
    public class table_data
    {
        [System.Xml.Serialization.XmlElement("row")]
        public System.Collections.Generic.List<table_dataRow> row { get; set; }
    }
}
