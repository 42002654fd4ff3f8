/*
 * Extension data of a searched item: website ids, category links with positions, configurable
 * options, linked product ids and a stock item.
 */
namespace ixraLio.Eksport.Interface.Produkt.Szukaj
{
    public partial class Extension_Attributes
    {
        public int[] website_ids { get; set; }
        public Category_Links[] category_links { get; set; }
        public Configurable_Product_Options[] configurable_product_options { get; set; }
        public int[] configurable_product_links { get; set; }
        public Stock_Item stock_item { get; set; }
    }

    public partial class Category_Links
    {
        public int position { get; set; }
        /// <summary>
        /// category_id is a string, unlike the int position.
        /// </summary>
        public string category_id { get; set; }
    }
}
