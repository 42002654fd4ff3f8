namespace ixraLio.objekty.online.ProfiNPD.DuzyXML
{
    /// <summary>
    /// Names of the elements that the choice member Items can hold, read into ItemsElementName.
    /// </summary>
    [System.Xml.Serialization.XmlType(IncludeInSchema = false)]
    public enum ItemsChoiceType
    {
        id_0,
        id_1,
        id_10,
        id_11,
        id_12,
        id_13,
        id_14,
        id_15,
        id_2,
        id_3,
        id_4,
        id_5,
        id_6,
        id_7,
        id_8,
        id_9,
    }
}
