/*
 * One entry of ResponseDto.Lines, with decimal Price and Qty, and with Name, SKU, VAT, VATABC and
 * JM held as strings that start empty.
 */
using System.Reflection;

namespace calbetro.SharedCode.webAPI.Invoice
{
	public class FiscalLine
	{
		[Obfuscation]
		public decimal Price { get; set; }

		[Obfuscation]
		public decimal Qty { get; set; }

		[Obfuscation]
		public string Name { get; set; } = string.Empty;

		[Obfuscation]
		public string SKU { get; set; } = string.Empty;

		[Obfuscation]
		public string VAT { get; set; } = string.Empty;

		[Obfuscation]
		public string VATABC { get; set; } = string.Empty;

		[Obfuscation]
		public string JM { get; set; } = string.Empty;
	}
}
