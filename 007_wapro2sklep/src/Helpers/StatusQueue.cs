namespace wapro2sklep
{
    /// <summary>
    /// Document types of the BSW queue (queue.DocType, Form1.ConfirmQueue's typeDoc): orders are
    /// confirmed as 1 (s_zam), receipts as 2 (sklep_receipt), invoices as 3 (sklep_invoice).
    /// </summary>
    public enum StatusQueue
    {
        Faktura = 3
    }
}
