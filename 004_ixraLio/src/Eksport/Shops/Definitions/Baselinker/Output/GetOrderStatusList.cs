/*
 * Reply listing order statuses as id and name pairs.
 */
namespace ixraLio.Eksport.Shops.Definitions.Baselinker.Output
{
    using System.Collections.Generic;

    using ixraLio;

    [System.Reflection.Obfuscation]
    public class GetOrderStatusList : ixraLio.Eksport.Shops.Definitions.Baselinker.Output.Status
    {
        /// <summary>
        /// Status here means the nested id/name class below, not the Output.Status base class.
        /// </summary>
        public IList<Status> statuses { get; set; }

        [System.Reflection.Obfuscation]
        public class Status
        {
            public int id { get; set; }
            public string name { get; set; }
        }
    }
}
