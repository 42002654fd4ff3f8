using System.Reflection;

namespace lormeVan.Fiscalization.Interface
{
	/// <summary>
	/// Where the cash register is and how the receipt is paid. Name is the port ("COM3", "3") or,
	/// for NETWORK, "host:port".
	/// </summary>
	[Obfuscation]
	public class Parametr
	{
		public string Name { get; set; } = string.Empty;

		public int Speed { get; set; }

		public Connection TypeConnection { get; set; }

		public string PaymentName { get; set; } = string.Empty;

		public int PaymentId { get; set; }

		public string NIP { get; set; } = string.Empty;

		public string Number { get; set; } = string.Empty;

		public bool TestVAT { get; set; }
	}
}
