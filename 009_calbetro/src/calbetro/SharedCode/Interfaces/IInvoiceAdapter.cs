using calbetro.SharedCode.webAPI.Invoice;

namespace calbetro.SharedCode.Interfaces
{
    /// <summary>
    /// The ERP side of the web service for sales documents, receipts and their printouts; InvoiceService hands each call on to it.
    /// </summary>
    public interface IInvoiceAdapter
    {
        ResponseDto AddInvoice(DataDto input);

        ResponseDto AddReceipt(DataDto input);

        ResponseDto PrintReceipt(ReceiptPrintInputDto input);

        ResponseDto PrintInvoice(IvoicePrintInputDto input);

        ResponseDto AddFlag(FlagInputDto input);
    }
}
