namespace ixraLio.objekty.online.AB.CategoriesMetaGroups
{
    /// <summary>
    /// A metagroup: its id, its name and the ids of the groups (categories) it holds.
    /// </summary>
    [System.Xml.Serialization.XmlType(AnonymousType = true)]
    public class gatewayMetagroup
    {
        public string id { get; set; }

        public string name { get; set; }

        [System.Xml.Serialization.XmlArrayItem("group", IsNullable = false)]
        public string[] groups { get; set; }
    }
}
