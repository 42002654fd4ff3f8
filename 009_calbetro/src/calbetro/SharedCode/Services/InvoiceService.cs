/*
 * Forwards invoice and receipt creation, printing and flag requests to the injected
 * IInvoiceAdapter and returns its ResponseDto as is. The service holds no state besides the
 * adapter and adds no checks, so each call's outcome, including on null input, depends on the
 * adapter.
 */
using calbetro.SharedCode.Interfaces;
using calbetro.SharedCode.webAPI.Invoice;

namespace calbetro.SharedCode.Services
{
	/// <summary>
	/// Serwis faktur ze wstrzykniętym adapterem
	/// </summary>
	public class InvoiceService
	{
		private readonly IInvoiceAdapter _adapter;

		public InvoiceService(IInvoiceAdapter adapter)
		{
			_adapter = adapter;
		}

		public ResponseDto AddInvoice(DataDto input)
		{
			return _adapter.AddInvoice(input);
		}

		public ResponseDto AddReceipt(DataDto input)
		{
			return _adapter.AddReceipt(input);
		}

		public ResponseDto PrintReceipt(ReceiptPrintInputDto input)
		{
			return _adapter.PrintReceipt(input);
		}

		public ResponseDto PrintInvoice(IvoicePrintInputDto input)
		{
			return _adapter.PrintInvoice(input);
		}

		public ResponseDto AddFlag(FlagInputDto input)
		{
			return _adapter.AddFlag(input);
		}
	}
}
