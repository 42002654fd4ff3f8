namespace ixraLio.objekty.online.eHurtowniaSportowa.KategorieXML
{
    /// <summary>
    /// Root element of the feed: its ArticleGroup elements.
    /// </summary>
    [System.Xml.Serialization.XmlType(AnonymousType = true)]
    [System.Xml.Serialization.XmlRoot(Namespace = "", IsNullable = false)]
    public class ArticleGroups
    {
        [System.Xml.Serialization.XmlElement("ArticleGroup")]
        public ArticleGroupsArticleGroup[] ArticleGroup { get; set; }
    }
}
