/*
 * AtomStore REST reply to a status update, holding only a status string.
 */
namespace ixraLio.Eksport.Interface.Status.Response.AtomStoreREST.UpdateOrderStatus
{
    public class UpdateOrderStatus
    {
        public string status { get; set; }
    }
}
