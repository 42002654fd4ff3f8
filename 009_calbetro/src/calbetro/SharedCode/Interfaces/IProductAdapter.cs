/*
 * Each product operation takes one request object and returns a response type of its own. Price
 * reading and price changing accept the same BulkProducsDto, so one bulk request can serve both.
 */
using calbetro.SharedCode.webAPI.Product;

namespace calbetro.SharedCode.Interfaces
{
    /// <summary>
    /// The ERP side of the web service for products, prices, photos and stock jobs; ProductService hands each call on to it.
    /// </summary>
    public interface IProductAdapter
    {
        ResponsePhotoDto AddPhoto(DataPhotoDto input);

        ResponsePWDto AddPW(DataPWDto input);

        ResponseDto AddProduct(DataDto input);

        ServiceResponseDto GetService(ServiceDataDto input);

        TaxResponseDto GetTax(TaxDataDto input);

        BulkProducsResponseDto GetPurchisePrices(BulkProducsDto input);

        ChangeProducsResponseDto ChangePrices(BulkProducsDto input);

        ResponseSetInternetDto SetInternet(SetInternetDto input);

        ResponseDto Search(SearchDto input);

        ResponseDto SearchEAN(SearchDto input);

        ResponseCheckFieldDto CheckField(CheckFieldDto input);

        ResponseDto DeletePhotos(DeletePhotoDto input);

        ResponsePriceListDto GetPriceList(MinimumDto input);

        ResponseParameterDto GetParameters(ParameterDto input);

        ResponseUpdateDto UpdateProduct(UpdateDto input);

        ResponsePriceUpdateDto UpdatePriceProduct(UpdatePriceDto input);

        ResponseDto SetDimensions(SetDimensionsDto input);

        /// <summary>
        /// The long-running jobs take progress and cancellation as object, so callers may pass any
        /// type, null included, and each implementation must check and cast what it expects.
        /// </summary>
        ResponseJobDto HideNotUpdated(JobDto input, object progress, object cancellation);

        ResponseJobDto ResetVirtualStock(JobDto input, object progress, object cancellation);
    }
}
