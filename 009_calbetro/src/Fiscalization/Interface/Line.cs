using System.Reflection;

namespace lormeVan.Fiscalization.Interface
{
	/// <summary>
	/// One receipt line: gross unit price, quantity, the VAT rate as text ("23", "ZW") and its
	/// letter on the printout (VATABC).
	/// </summary>
	[Obfuscation]
	public class Line
	{
		public decimal Price { get; set; }

		public decimal Qty { get; set; }

		public string Name { get; set; } = string.Empty;

		public string SKU { get; set; } = string.Empty;

		public string VAT { get; set; } = string.Empty;

		public string VATABC { get; set; } = string.Empty;

		public string JM { get; set; } = string.Empty;
	}
}
