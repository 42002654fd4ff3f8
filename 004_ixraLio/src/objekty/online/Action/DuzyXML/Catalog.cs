namespace ixraLio.objekty.online.Action.DuzyXML
{
    /// <summary>
    /// Root element of the feed; it holds no values that the program reads.
    /// </summary>
    [System.Xml.Serialization.XmlType(AnonymousType = true)]
    [System.Xml.Serialization.XmlRoot(Namespace = "", IsNullable = false)]
    public class Catalog
    {
    }
}
