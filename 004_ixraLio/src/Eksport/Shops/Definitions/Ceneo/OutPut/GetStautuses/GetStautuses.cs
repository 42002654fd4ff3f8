using System.Collections.Generic;

namespace ixraLio.Eksport.Shops.Definitions.Ceneo.OutPut.GetStautuses
{
    /// <summary>
    /// Answer of BasketService.svc/OrderStates: the order states under d.results.
    /// </summary>
    public class GetStautuses
    {
        public D d { get; set; }
    }

    public class D
    {
        public List<Result> results { get; set; }
    }

    public class Result
    {
        public int Id { get; set; }
        public string Value { get; set; }
        public string Description { get; set; }
    }
}
