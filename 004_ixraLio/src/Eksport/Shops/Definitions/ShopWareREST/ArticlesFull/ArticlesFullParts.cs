using System.Collections.Generic;

namespace ixraLio.Eksport.Shops.Definitions.ShopWareREST.ArticlesFull
{
    /// <summary>
    /// One article as "articles/{id}" returns it: its texts, tax, categories, pictures, main
    /// detail, its variants (details) and the configurator groups the variants' options refer to.
    /// </summary>
    public class Data
    {
        public int id { get; set; }
        public string name { get; set; }
        public string descriptionLong { get; set; }
        public List<Category> categories { get; set; }
        public List<Image> images { get; set; }
        public Maindetail mainDetail { get; set; }
        public Tax tax { get; set; }
        public List<Detail> details { get; set; }
        public ConfiguratorSet configuratorSet { get; set; }
    }

    /// <summary>
    /// A variant of the article: its number, EAN, stock, prices and the options that make it.
    /// </summary>
    public class Detail
    {
        public int id { get; set; }
        public string number { get; set; }
        public string ean { get; set; }
        public int inStock { get; set; }
        public Price[] prices { get; set; }
        public List<ConfiguratorOption> configuratorOptions { get; set; }
    }

    /// <summary>
    /// An option of a variant: its name and the id of the group it belongs to.
    /// </summary>
    public class ConfiguratorOption
    {
        public int id { get; set; }
        public int groupId { get; set; }
        public string name { get; set; }
    }

    /// <summary>
    /// The variant groups of the article.
    /// </summary>
    public class ConfiguratorSet
    {
        public List<ConfiguratorGroup> groups { get; set; }
    }

    public class ConfiguratorGroup
    {
        public int id { get; set; }
        public string name { get; set; }
    }
}
