namespace wapro2sklep
{
    /// <summary>
    /// The kinds of document the BWS queue holds (Form1.TypeBSWDoc, queue.DocType): 1 orders,
    /// 2 invoices, 3 receipts (CheckBSWDocs reads 1 from orders and 2, 3 from documents), and the
    /// order state changes.
    /// </summary>
    public enum QueueSource
    {
        BSWOrder = 1,
        BSWInvoice = 2,
        BSWReceipt = 3,
        BSWState = 4
    }
}
