using calbetro.SharedCode.webAPI;

namespace calbetro.SharedCode.Interfaces
{
    /// <summary>
    /// The ERP side of the web service for sessions with the ERP; ConnectionService hands each call on to it.
    /// </summary>
    public interface IConnectionAdapter
    {
        ResponseResult OpenConnection(ConnectionDto config);

        ResponseResult CloseConnection(CloseDto close);

        ResponseCountResult CountConnection();
    }
}
