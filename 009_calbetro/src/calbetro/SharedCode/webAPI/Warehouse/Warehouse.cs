/*
 * Request and reply for a single warehouse, identified by id and name. The class names match the
 * B2B DataDto and ResponseDto, so code importing both namespaces must qualify them.
 */
using InsERT.Moria.ModelDanych;

namespace calbetro.SharedCode.webAPI.Warehouse
{
    public class DataDto
    {
        public string SessionId { get; set; } = string.Empty;
        public int WarehouseId { get; set; }
        public string WarehouseName { get; set; } = string.Empty;
    }

    public class ResponseDto
    {
        public bool Result { get; set; }
        public string Msg { get; set; } = string.Empty;
        public int WarehouseId { get; set; }
        public string WarehouseName { get; set; } = string.Empty;
    }
}
