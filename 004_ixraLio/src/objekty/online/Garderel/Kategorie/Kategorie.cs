/*
 * Flat category list envelope with untyped meta and a data array; its entries aren't nested,
 * unlike the GraphQL category model.
 */
namespace ixraLio.objekty.online.Garderel.Kategorie
{
    public class Rootobject
    {
        public object[] meta { get; set; }
        public Datum[] data { get; set; }
    }

    public class Datum
    {
        public int id { get; set; }
        public string name { get; set; }
        public string slug { get; set; }
        public string externalId { get; set; }
        public string parentId { get; set; }
    }

}
