/*
 * Passes each category request straight to the injected ICategoryAdapter and returns the adapter's
 * ResponseDto unchanged. The service adds no validation, so input checks and null handling belong
 * to the adapter. The constructor does not null-check the adapter, so a null adapter fails only
 * when a method is first called.
 */
using calbetro.SharedCode.Interfaces;
using calbetro.SharedCode.webAPI.Category;

namespace calbetro.SharedCode.Services
{
	/// <summary>
	/// Serwis kategorii ze wstrzykniętym adapterem
	/// </summary>
	public class CategoryService
	{
		private readonly ICategoryAdapter _adapter;

		public CategoryService(ICategoryAdapter adapter)
		{
			_adapter = adapter;
		}

		public ResponseDto RemoveAll(DataDto input)
		{
			return _adapter.RemoveAll(input);
		}

		public ResponseDto DeleteProductCategory(DataDto input)
		{
			return _adapter.DeleteProductCategory(input);
		}

		public ResponseDto AssignProductCategory(DataDto input)
		{
			return _adapter.AssignProductCategory(input);
		}

		public ResponseDto Check(DataDto input)
		{
			return _adapter.Check(input);
		}

		public ResponseDto DeleteAttribute(DataDto input)
		{
			return _adapter.DeleteAttribute(input);
		}

		public ResponseDto CheckAddOrUpdate(DataDto input)
		{
			return _adapter.CheckAddOrUpdate(input);
		}
	}
}
