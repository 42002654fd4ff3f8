namespace ixraLio.objekty.online.Alan.DuzyXML
{
    /// <summary>
    /// Element of the feed that the reader names; it holds no values that the program reads.
    /// </summary>
    [System.Xml.Serialization.XmlType(AnonymousType = true)]
    public class offersOA
    {
    }
}
