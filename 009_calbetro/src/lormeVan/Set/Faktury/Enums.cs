namespace lormeVan.Set.Faktury
{
    /// <summary>
    /// The kind of document an Invoice asks for (Invoice.IsAdditionalType); 0 is a plain invoice.
    /// AddReceipt tests 5 (WZ) and 6 (RW) by number.
    /// </summary>
    public enum AdditionalTypeEnum
    {
        InvoiceReceiptName = 1,
        InvoiceReceiptNoName = 2,
        Invoice = 3,
        InOrder = 4,
        WZ = 5,
        RW = 6,
        FZ = 7,
        ChangeWZtoInvoice = 8,
        RemoveWZ = 9,
        Correcting = 10,
        InvoiceMargin = 11,
        MM = 12
    }

    /// <summary>
    /// Invoice.ReceiptType: 1 a receipt with the buyer's name.
    /// </summary>
    public enum ReceiptType
    {
        Normal = 0,
        Personal = 1
    }

    /// <summary>
    /// IvoicePrintInput.IsDetal: 1 a retail invoice (the documents program sends 1 or 0).
    /// </summary>
    public enum Detal
    {
        Retail = 1,
        UProxy = 2,
        NoDetal = 3
    }
}
