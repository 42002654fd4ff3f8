/*
 * Declares entry points only and keeps no state of its own. Strings cross as ANSI null-terminated
 * buffers, numbers as plain ints, and results the driver fills come back through pointers or a
 * caller-supplied buffer.
 */
using System.Reflection;
using System.Runtime.InteropServices;
using System.Text;

namespace lormeVan.Fiscalization.Tools
{
	/// <summary>
	/// P/Invoke declarations for the ELZAB printer driver (elzabdr.dll), as the Elzab cash-register
	/// class calls them. Every call returns 0 on success or the driver's error code, which
	/// pErrMessage turns into text.
	/// </summary>
	[Obfuscation]
	internal static class Elzab
	{
		/// <summary>
		/// Every declaration names this library, so the runtime loads it at the first call into any
		/// of them, and a missing file surfaces then as DllNotFoundException.
		/// </summary>
		private const string Driver = "elzabdr.dll";

		[DllImport(Driver, CharSet = CharSet.Ansi)]
		public static extern int CommunicationInit(int port, int speed, int attempts);

		[DllImport(Driver, CharSet = CharSet.Ansi)]
		public static extern int CommunicationInit2([MarshalAs(UnmanagedType.LPStr)] string ipAddress, int port, int attempts);

		[DllImport(Driver)]
		public static extern int CommunicationEnd();

		/// <summary>
		/// The driver writes the register count and seven rates into these addresses, so callers
		/// must pass the addresses of pinned or stack int locals from an unsafe block.
		/// </summary>
		[DllImport(Driver)]
		public static extern unsafe int ReadVAT(int* count, int* vat1, int* vat2, int* vat3, int* vat4, int* vat5, int* vat6, int* vat7);

		[DllImport(Driver, CharSet = CharSet.Ansi)]
		public static extern int pFillPayment(int paymentType, [MarshalAs(UnmanagedType.LPStr)] string paymentName, int amount, int change);

		[DllImport(Driver)]
		public static extern int ReceiptBegin();

		[DllImport(Driver, CharSet = CharSet.Ansi)]
		public static extern unsafe int pFillLines(int lineNumber, [MarshalAs(UnmanagedType.LPStr)] string text, int* printed);

		[DllImport(Driver, CharSet = CharSet.Ansi)]
		public static extern int pReceiptItemEx(int itemType, [MarshalAs(UnmanagedType.LPStr)] string name, int vatRegister, int discount, int quantity, int quantityDecimals, [MarshalAs(UnmanagedType.LPStr)] string unit, int price);

		[DllImport(Driver)]
		public static extern int OpenDrawer(int drawer);

		[DllImport(Driver)]
		public static extern int ReceiptEnd(int discount);

		[DllImport(Driver, CharSet = CharSet.Ansi)]
		public static extern int pErrMessage(int code, StringBuilder message);
	}
}
