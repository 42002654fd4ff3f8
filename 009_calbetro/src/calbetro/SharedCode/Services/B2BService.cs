/*
 * Thin facade over an injected B2B adapter. Each method passes its DTO straight to the adapter
 * method of the same name and returns that response unchanged. It adds no checks, logging or state
 * of its own.
 */
using calbetro.SharedCode.Interfaces;
using calbetro.SharedCode.webAPI.B2B;

namespace calbetro.SharedCode.Services
{
    public class B2BService
    {
        private readonly IB2BAdapter _adapter;

        public B2BService(IB2BAdapter adapter)
        {
            // The adapter is stored as given. A null adapter only fails when the first method is
            // called.
            _adapter = adapter;
        }

        /// <summary>
        /// Add Invoice
        /// </summary>
        public ResponseDto AddInvoice(DataDto input)
        {
            return _adapter.AddInvoice(input);
        }

        /// <summary>
        /// Add WZ
        /// </summary>
        public ResponseDto AddWZ(DataDto input)
        {
            return _adapter.AddWZ(input);
        }

        /// <summary>
        /// Add PurchaseInvoice
        /// </summary>
        public ResponseDto AddPurchaseInvoice(DataDto input)
        {
            return _adapter.AddPurchaseInvoice(input);
        }

        /// <summary>
        /// Add Przyjecie
        /// </summary>
        public ResponseDto AddPrzyjecie(DataDto input)
        {
            return _adapter.AddPrzyjecie(input);
        }
    }
}
