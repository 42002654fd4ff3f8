/*
 * Exposes product operations by forwarding each input to the injected IProductAdapter and
 * returning its result unchanged. These include adding products, photos and PW documents, price
 * and tax lookups, searches and updates. The adapter is the service's only state and is not
 * null-checked, so a null adapter shows up as a NullReferenceException on the first call. Most
 * methods map one to one onto adapter methods of the same name. The two job methods also supply
 * extra adapter arguments.
 */
using calbetro.SharedCode.Interfaces;
using calbetro.SharedCode.webAPI.Product;

namespace calbetro.SharedCode.Services
{
	/// <summary>
	/// Serwis produktów ze wstrzykniętym adapterem
	/// </summary>
	public class ProductService
	{
		private readonly IProductAdapter _adapter;

		public ProductService(IProductAdapter adapter)
		{
			_adapter = adapter;
		}

		public ResponsePhotoDto AddPhoto(DataPhotoDto input)
		{
			return _adapter.AddPhoto(input);
		}

		public ResponsePWDto AddPW(DataPWDto input)
		{
			return _adapter.AddPW(input);
		}

		public ResponseDto AddProduct(DataDto input)
		{
			return _adapter.AddProduct(input);
		}

		public ServiceResponseDto GetService(ServiceDataDto input)
		{
			return _adapter.GetService(input);
		}

		public TaxResponseDto GetTax(TaxDataDto input)
		{
			return _adapter.GetTax(input);
		}

		public BulkProducsResponseDto GetPurchisePrices(BulkProducsDto input)
		{
			return _adapter.GetPurchisePrices(input);
		}

		public ChangeProducsResponseDto ChangePrices(BulkProducsDto input)
		{
			return _adapter.ChangePrices(input);
		}

		public ResponseSetInternetDto SetInternet(SetInternetDto input)
		{
			return _adapter.SetInternet(input);
		}

		public ResponseDto Search(SearchDto input)
		{
			return _adapter.Search(input);
		}

		public ResponseDto SearchEAN(SearchDto input)
		{
			return _adapter.SearchEAN(input);
		}

		public ResponseCheckFieldDto CheckField(CheckFieldDto input)
		{
			return _adapter.CheckField(input);
		}

		public ResponseDto DeletePhotos(DeletePhotoDto input)
		{
			return _adapter.DeletePhotos(input);
		}

		public ResponsePriceListDto GetPriceList(MinimumDto input)
		{
			return _adapter.GetPriceList(input);
		}

		public ResponseParameterDto GetParameters(ParameterDto input)
		{
			return _adapter.GetParameters(input);
		}

		public ResponseUpdateDto UpdateProduct(UpdateDto input)
		{
			return _adapter.UpdateProduct(input);
		}

		public ResponsePriceUpdateDto UpdatePriceProduct(UpdatePriceDto input)
		{
			return _adapter.UpdatePriceProduct(input);
		}

		public ResponseDto SetDimensions(SetDimensionsDto input)
		{
			return _adapter.SetDimensions(input);
		}

		/// <summary>
		/// The adapter's two extra arguments are passed as null, so callers of this service cannot
		/// set them. How the job runs without them is up to the adapter.
		/// </summary>
		public ResponseJobDto HideNotUpdated(JobDto input)
		{
			return _adapter.HideNotUpdated(input, null, null);
		}

		/// <summary>
		/// As in HideNotUpdated, both extra adapter arguments are null.
		/// </summary>
		public ResponseJobDto ResetVirtualStock(JobDto input)
		{
			return _adapter.ResetVirtualStock(input, null, null);
		}
	}
}
