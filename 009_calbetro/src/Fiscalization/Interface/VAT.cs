using System.Reflection;

namespace lormeVan.Fiscalization.Interface
{
	/// <summary>
	/// A VAT register as the device reports it: its name ("PTUA"), its rate text ("23%") and its
	/// position in the device's answer.
	/// </summary>
	[Obfuscation]
	public class VAT
	{
		public string Name { get; set; } = string.Empty;

		public string Value { get; set; } = string.Empty;

		public int Order { get; set; }
	}
}
