/*
 * Shapes for reading a paged brand listing: Brands holds one page of producers plus result
 * counters, and Lang_Data pairs a language id and text with two image configurations.
 */
namespace ixraLio.Eksport.Interface.Produkt.Response.IdoSell.Brands
{
    public class Brands
    {
        public Producer[] producers { get; set; }
        public int results_number_all { get; set; }
        public int results_number_page { get; set; }
        public int results_page { get; set; }
        public int results_limit { get; set; }
    }

    public partial class Lang_Data
    {
        public string lang_id { get; set; }
        public string text { get; set; }
        public Productslistimagesconfiguration productsListImagesConfiguration { get; set; }
        public Productcardimagesconfiguration productCardImagesConfiguration { get; set; }
    }

    public partial class Productslistimagesconfiguration
    {
        /// <summary>
        /// Graphics are plain strings; the two configuration classes have identical members but
        /// remain distinct types, so values cannot be assigned across them without copying.
        /// </summary>
        public string singleGraphic { get; set; }
        public string pcGraphic { get; set; }
        public string tabletGraphic { get; set; }
        public string phoneGraphic { get; set; }
    }

    public partial class Productcardimagesconfiguration
    {
        public string singleGraphic { get; set; }
        public string pcGraphic { get; set; }
        public string tabletGraphic { get; set; }
        public string phoneGraphic { get; set; }
    }
}
