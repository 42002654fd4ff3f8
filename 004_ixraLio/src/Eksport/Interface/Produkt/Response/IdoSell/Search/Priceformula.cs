/*
 * Holds a formula's id, parameters and function as uninterpreted strings; nothing here evaluates
 * them.
 */
namespace ixraLio.Eksport.Interface.Produkt.Response.IdoSell.Search
{
    public class Priceformula
    {
        public string priceFormulaId { get; set; }
        public string priceFormulaParameters { get; set; }
        public string priceFormulaFunction { get; set; }
    }
}
