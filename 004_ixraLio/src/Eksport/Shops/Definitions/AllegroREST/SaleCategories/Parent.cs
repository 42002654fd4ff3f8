/*
 * A parent reference that carries only an id.
 */
namespace ixraLio.Eksport.Shops.Definitions.AllegroREST.SaleCategories
{
    public class Parent
    {
        public string id { get; set; }
    }
}
