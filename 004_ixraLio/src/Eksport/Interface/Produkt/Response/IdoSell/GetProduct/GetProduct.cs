/*
 * Product fetch wrapper: a results limit and the matching results.
 */
namespace ixraLio.Eksport.Interface.Produkt.Response.IdoSell.GetProduct
{
    public class GetProduct
    {
        public int resultsLimit { get; set; }
        public Result[] results { get; set; }
    }
}
