/*
 * Carries one IdoSell producer's id and name from a brands answer.
 */
namespace ixraLio.Eksport.Interface.Produkt.Response.IdoSell.Brands
{
    public class Producer
    {
        public long? id { get; set; }
        public string name { get; set; }
    }
}
