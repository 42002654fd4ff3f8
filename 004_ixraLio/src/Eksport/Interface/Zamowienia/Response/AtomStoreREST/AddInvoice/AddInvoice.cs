/*
 * Holds only the status string of the invoice answer.
 */
namespace ixraLio.Eksport.Interface.Zamowienia.Response.AtomStoreREST.AddInvoice
{
    public class AddInvoice
    {
        public string status { get; set; }
    }
}
