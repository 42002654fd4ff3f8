namespace ixraLio.objekty.online.Kontri.DuzyXML
{
    /// <summary>
    /// Names of the elements that the choice member Items can hold, read into ItemsElementName.
    /// </summary>
    [System.Xml.Serialization.XmlType(IncludeInSchema = false)]
    public enum ItemsChoiceType
    {
        surowiec1,
        surowiec2,
        surowiec3,
        surowiec4,
        surowiec5,
        surowiec6,
        surowiec7,
        surowiec8,
    }
}
