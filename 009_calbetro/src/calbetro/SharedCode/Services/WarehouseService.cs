/*
 * Facade with one warehouse lookup that passes its DTO to the injected adapter and returns the
 * adapter's response unchanged.
 */
using calbetro.SharedCode.Interfaces;
using calbetro.SharedCode.webAPI.Warehouse;

namespace calbetro.SharedCode.Services
{
    public class WarehouseService
    {
        private readonly IWarehouseAdapter _adapter;

        public WarehouseService(IWarehouseAdapter adapter)
        {
            _adapter = adapter;
        }

        public ResponseDto GetWarehouse(DataDto input)
        {
            return _adapter.GetWarehouse(input);
        }
    }
}
