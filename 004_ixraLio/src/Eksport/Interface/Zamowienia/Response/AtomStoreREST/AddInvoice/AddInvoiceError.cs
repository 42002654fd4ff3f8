namespace ixraLio.Eksport.Interface.Zamowienia
{
    /// <summary>
    /// Body of a 400 answer to documents/create: the messages about the invoice number.
    /// </summary>
    public class AddInvoiceError
    {
        public string status { get; set; }
        public AddInvoiceErrorDetails error_details { get; set; }
    }

    public class AddInvoiceErrorDetails
    {
        public string[] number { get; set; }
    }
}
