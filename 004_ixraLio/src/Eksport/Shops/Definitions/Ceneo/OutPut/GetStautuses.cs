using System.Collections.Generic;

namespace ixraLio.Eksport.Shops.Definitions.Ceneo.OutPut.GetStautuses
{
    /// <summary>
    /// Answer of BasketService.svc/OrderStates: the order states sit in d.results.
    /// </summary>
    public class GetStautuses
    {
        public D d { get; set; }
    }

    public class D
    {
        public List<Result> results { get; set; }
    }

    /// <summary>
    /// One order state: its number, its code (Value) and its description.
    /// </summary>
    public class Result
    {
        public int Id { get; set; }
        public string Value { get; set; }
        public string Description { get; set; }
    }
}
