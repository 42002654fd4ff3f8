using System.Reflection;

namespace Fiscalization.Interface
{
	/// <summary>
	/// The numeric values are the device-handle types passed to POS_CreateDeviceHandle.
	/// </summary>
	[Obfuscation]
	public enum Connection
	{
		RS232 = 1,
		USB = 2,
		NETWORK = 3
	}
}
