/*
 * One page of IdoSell couriers: total result count, count on this page, page index and limit, then
 * an id, a name and a pickup-point flag per courier.
 */
namespace ixraLio.Eksport.Interface.Status.Response.IdoSell.Courier
{
    public class Couriers
    {
        public int resultsNumberAll { get; set; }
        public int resultsNumberPage { get; set; }
        public int resultsPage { get; set; }
        public int resultsLimit { get; set; }
        public Result[] result { get; set; }
    }

    public class Result
    {
        public int courierId { get; set; }
        public string name { get; set; }
        public bool hasPickupPoints { get; set; }
    }

}
