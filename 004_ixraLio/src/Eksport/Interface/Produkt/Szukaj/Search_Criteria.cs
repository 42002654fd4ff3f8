/*
 * Search criteria: groups of filters, each filter a field, value and condition type, plus page
 * size and current page.
 */
namespace ixraLio.Eksport.Interface.Produkt.Szukaj
{
    public partial class Search_Criteria
    {
        public Filter_Groups[] filter_groups { get; set; }
        public int page_size { get; set; }
        /// <summary>
        /// Non-nullable, so a missing key leaves 0.
        /// </summary>
        public int current_page { get; set; }
    }

    public partial class Filter_Groups
    {
        public Filter[] filters { get; set; }
    }

    public partial class Filter
    {
        public string field { get; set; }
        public string value { get; set; }
        public string condition_type { get; set; }
    }
}
