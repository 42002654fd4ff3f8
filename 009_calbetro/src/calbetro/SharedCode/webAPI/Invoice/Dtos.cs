namespace calbetro.SharedCode.webAPI.Invoice
{
    // Requests of the web service's invoice calls. This program only hands them on to the ERP
    // adapter (IInvoiceAdapter); nothing here reads their fields.

    public class DataDto
    {
    }

    public class ReceiptPrintInputDto
    {
    }

    public class IvoicePrintInputDto
    {
    }

    public class FlagInputDto
    {
    }
}
