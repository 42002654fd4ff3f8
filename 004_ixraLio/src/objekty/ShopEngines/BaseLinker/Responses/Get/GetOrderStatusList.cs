using System.Collections.Generic;

namespace ixraLio.objekty.ShopEngines.BaseLinker.Responses.Get
{
    /// <summary>
    /// Answer of getOrderStatusList: the order statuses of the account.
    /// </summary>
    public class GetOrderStatusList : BaseLinkerResponseBaseClass
    {
        public List<Status> statuses { get; set; }

        public class Status
        {
            public int id { get; set; }
            public string name { get; set; }
        }
    }
}
