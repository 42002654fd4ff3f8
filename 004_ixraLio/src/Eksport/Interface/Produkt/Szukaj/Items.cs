/*
 * One search result page: the items, the criteria that produced them and a total count.
 */
namespace ixraLio.Eksport.Interface.Produkt.Szukaj
{
    public partial class Items
    {
        public Item[] items { get; set; }
        public Search_Criteria search_criteria { get; set; }
        public int total_count { get; set; }
    }
}
