namespace ixraLio.objekty.online.Dedra.DuzyXML
{
    /// <summary>
    /// Element of the feed that the reader names; it holds no values that the program reads.
    /// </summary>
    [System.Xml.Serialization.XmlType(AnonymousType = true)]
    public class product_listProductBuy_price_netto
    {
    }
}
