namespace ixraLio.objekty.online.Brennenstuhl.DuzyXML
{
    /// <summary>
    /// The catalogue of the BMEcat document: its category system, products and the links of
    /// products to categories.
    /// </summary>
    [System.Xml.Serialization.XmlType(AnonymousType = true, Namespace = "https://www.etim-international.com/bmecat/40")]
    public class BMECATT_NEW_CATALOG
    {
        public BMECATT_NEW_CATALOGCATALOG_GROUP_SYSTEM CATALOG_GROUP_SYSTEM { get; set; }

        [System.Xml.Serialization.XmlElement("PRODUCT")]
        public BMECATT_NEW_CATALOGPRODUCT[] PRODUCT { get; set; }

        [System.Xml.Serialization.XmlElement("ARTICLE_TO_CATALOGGROUP_MAP")]
        public BMECATT_NEW_CATALOGARTICLE_TO_CATALOGGROUP_MAP[] ARTICLE_TO_CATALOGGROUP_MAP { get; set; }
    }

    /// <summary>
    /// The category system: its category nodes.
    /// </summary>
    [System.Xml.Serialization.XmlType(AnonymousType = true, Namespace = "https://www.etim-international.com/bmecat/40")]
    public class BMECATT_NEW_CATALOGCATALOG_GROUP_SYSTEM
    {
        [System.Xml.Serialization.XmlElement("CATALOG_STRUCTURE")]
        public BMECATT_NEW_CATALOGCATALOG_GROUP_SYSTEMCATALOG_STRUCTURE[] CATALOG_STRUCTURE { get; set; }
    }
}
