namespace ixraLio.Eksport.Interface.Documents.IdoSell
{
    public class OrdersDocumentsInsertDocument
    {
    }
}
