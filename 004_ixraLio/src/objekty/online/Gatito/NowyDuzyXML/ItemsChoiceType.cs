namespace ixraLio.objekty.online.Gatito.NowyDuzyXML
{
    /// <summary>
    /// Names of the elements that the choice member Items can hold, read into ItemsElementName.
    /// </summary>
    [System.Xml.Serialization.XmlType(IncludeInSchema = false)]
    public enum ItemsChoiceType
    {
        main,
        o,
    }
}
