/*
 * Reply to a product image deletion, carrying only a status string.
 */
using Newtonsoft.Json;


namespace ixraLio.Eksport.Interface.Produkt.Response.AtomStoreREST.DeleteProductImages
{
    public class DeleteProductImages
    {
        public string status { get; set; }
    }







}
