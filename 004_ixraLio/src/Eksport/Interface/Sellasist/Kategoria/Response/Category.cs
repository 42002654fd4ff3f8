/*
 * Deserialization targets for a Sellasist category (id, title, parent) and for the bare id in a
 * NewCategory response.
 */
namespace ixraLio.Eksport.Interface.Sellasist.Kategoria.Response
{
    public class Category
    {
        public int? id { get; set; }
        public string title { get; set; }
        public int? parent { get; set; }
    }

    public class NewCategory
    {
        public int? id { get; set; }
    }
}
