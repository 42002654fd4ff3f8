using System.Reflection;

namespace lormeVan.Fiscalization.Interface
{
	/// <summary>
	/// The numeric values are the device-handle types passed to POS_CreateDeviceHandle.
	/// </summary>
	[Obfuscation]
	public enum Connection
	{
		RS232 = 1,
		USB = 2,
		NETWORK = 3,
		// The names the settings screen uses for the same two kinds.
		Local = RS232,
		TCP_IP = NETWORK
	}
}
