using calbetro.SharedCode.webAPI.Category;

namespace calbetro.SharedCode.Interfaces
{
    /// <summary>
    /// The ERP side of the web service for product categories and attributes; CategoryService hands each call on to it.
    /// </summary>
    public interface ICategoryAdapter
    {
        ResponseDto RemoveAll(DataDto input);

        ResponseDto DeleteProductCategory(DataDto input);

        ResponseDto AssignProductCategory(DataDto input);

        ResponseDto Check(DataDto input);

        ResponseDto DeleteAttribute(DataDto input);

        ResponseDto CheckAddOrUpdate(DataDto input);
    }
}
