/*
 * Carries a product's name, descriptions and SEO fields in one language, with no logic of its own.
 */
namespace bralaVik.web.ProduktyPomoc
{
    /// <summary>
    /// A language version row of the "wersje" table.
    /// </summary>
    public class Wersja
    {
        /// <summary>
        /// An int, as in Parametry, while Produkty.Id is a long.
        /// </summary>
        public int Produkt { get; set; }
        public string Lang { get; set; }
        public string Name { get; set; }
        public string Description { get; set; }
        public string Short { get; set; }
        public string SEO_Title { get; set; }
        public string SEO_Desc { get; set; }
        public string SEO_Url { get; set; }
        public string SEO_Keywords { get; set; }
    }
}
