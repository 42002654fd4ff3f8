using calbetro.SharedCode.webAPI.Warehouse;

namespace calbetro.SharedCode.Interfaces
{
    /// <summary>
    /// The ERP side of the web service for warehouses; WarehouseService hands each call on to it.
    /// </summary>
    public interface IWarehouseAdapter
    {
        ResponseDto GetWarehouse(DataDto input);
    }
}
