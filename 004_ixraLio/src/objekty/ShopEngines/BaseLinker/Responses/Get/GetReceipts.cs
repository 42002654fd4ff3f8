using System.Collections.Generic;

namespace ixraLio.objekty.ShopEngines.BaseLinker.Responses.Get
{
    /// <summary>
    /// Answer of getReceipts: the orders whose receipts wait to be printed, read straight into the
    /// program's own order documents.
    /// </summary>
    public class GetReceipts : BaseLinkerResponseBaseClass
    {
        public List<ixraLio.Eksport.Interface.Documents.Order> orders { get; set; }
    }
}
