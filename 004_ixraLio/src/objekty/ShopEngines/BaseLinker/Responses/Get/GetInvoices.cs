using System.Collections.Generic;

namespace ixraLio.objekty.ShopEngines.BaseLinker.Responses.Get
{
    /// <summary>
    /// Answer of getInvoices: the invoices (at most 100 a call), read straight into the program's
    /// own invoice documents.
    /// </summary>
    public class GetInvoices : BaseLinkerResponseBaseClass
    {
        public List<ixraLio.Eksport.Interface.Documents.Invoice> invoices { get; set; }
    }
}
