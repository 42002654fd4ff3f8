/*
 * Reply holding invoices typed with the shared Invoice model from Interface.Documents.
 */
namespace ixraLio.Eksport.Shops.Definitions.Baselinker.Output
{
    using ixraLio.Eksport.Interface.Documents;

    using System.Collections.Generic;

    [System.Reflection.Obfuscation]
    public class GetInvoices : Status
    {
        public IList<Invoice> invoices { get; set; }
    }
}
