/*
 * Data classes for a category tree: one root entry and nested category entries, kept in
 * subCategories dictionaries keyed by text, so the tree can be any depth. Each category carries
 * its parent id, the ids along its path and the ids of its articles.
 */
namespace ixraLio.objekty.online.Simon.Categories
{
    public class Rootobject
    {
        public int id { get; set; }
        public int parentId { get; set; }
        public string name { get; set; }
        public object[] path { get; set; }
        public System.Collections.Generic.Dictionary<string, category> subCategories { get; set; }
    }

    public class category
    {
        public int id { get; set; }
        public int parentId { get; set; }
        public string name { get; set; }
        public int[] path { get; set; }
        public int[] articleIdList { get; set; }
        public object[] relatedArticles { get; set; }
        public object[] relatedFrames { get; set; }
        public System.Collections.Generic.Dictionary<string, category> subCategories { get; set; }
    }

}
