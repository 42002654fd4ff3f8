using calbetro.SharedCode.webAPI.B2B;

namespace calbetro.SharedCode.Interfaces
{
    /// <summary>
    /// The ERP side of the web service for drop-shipping documents between two companies (B2B); B2BService hands each call on to it.
    /// </summary>
    public interface IB2BAdapter
    {
        ResponseDto AddInvoice(DataDto input);

        ResponseDto AddWZ(DataDto input);

        ResponseDto AddPurchaseInvoice(DataDto input);

        ResponseDto AddPrzyjecie(DataDto input);
    }
}
