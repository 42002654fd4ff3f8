using System.Reflection;

namespace lormeVan.Fiscalization.Interface
{
	/// <summary>
	/// Outcome of a cash-register call. Error means the device could not be reached or refused the
	/// document; PrintError marks a receipt that was sent but needs the operator's attention.
	/// </summary>
	[Obfuscation]
	public class Message
	{
		public bool Error { get; set; }

		public string Msg { get; set; } = string.Empty;

		public bool? PrintError { get; set; }
	}
}
