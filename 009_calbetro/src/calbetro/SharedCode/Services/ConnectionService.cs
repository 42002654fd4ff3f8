/*
 * Forwards connection open, close and count requests to the injected IConnectionAdapter and
 * returns its results unchanged. Nothing is checked or cached here, so connection state lives in
 * the adapter.
 */
using calbetro.SharedCode.Interfaces;
using calbetro.SharedCode.webAPI;

namespace calbetro.SharedCode.Services
{
	/// <summary>
	/// Serwis połączeń ze wstrzykniętym adapterem
	/// </summary>
	public class ConnectionService
	{
		private readonly IConnectionAdapter _adapter;

		public ConnectionService(IConnectionAdapter adapter)
		{
			_adapter = adapter;
		}

		public ResponseResult OpenConnection(ConnectionDto config)
		{
			return _adapter.OpenConnection(config);
		}

		public ResponseResult CloseConnection(CloseDto close)
		{
			return _adapter.CloseConnection(close);
		}

		public ResponseCountResult CountConnection()
		{
			return _adapter.CountConnection();
		}
	}
}
