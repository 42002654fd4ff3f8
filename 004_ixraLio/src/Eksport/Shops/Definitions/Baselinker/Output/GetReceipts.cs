/*
 * Reply whose orders list uses the shared Order model from Interface.Documents.
 */
namespace ixraLio.Eksport.Shops.Definitions.Baselinker.Output
{
    using ixraLio.Eksport.Interface.Documents;

    using System.Collections.Generic;

    [System.Reflection.Obfuscation]
    public class GetReceipts : Status
    {
        public IList<Order> orders { get; set; }
    }
}
