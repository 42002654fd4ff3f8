/*
 * Declares managed entry points into the native libposcmbth.dll library and one Win32 call, and
 * adds GetError, which turns a numeric code into a string. The native functions work on opaque
 * IntPtr handles, and their parameter names show how they chain. The hGlobalDevice handle from
 * POS_CreateDeviceHandle goes to POS_OpenDevice, whose result is the hLocalDevice argument of the
 * request calls. A request handle from POS_CreateRequest or POS_CreateRequestEx is then filled,
 * posted, waited on, read and destroyed. Most native calls return a uint, the same type GetError
 * takes. The class keeps no state: every member is a const or a static method.
 */
using System;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Text;
namespace lormeVan.Fiscalization.Tools
{
	/// <summary>
	/// Holds no instance data, so its const fields and static methods are used directly through the
	/// class name. Being internal, it can only be reached from inside its own assembly.
	/// </summary>
	[Obfuscation]
	internal class ToolPosnet
	{
		/// <summary>
		/// These interface selector values are typed int, like the deviceType parameter of
		/// POS_CreateDeviceHandle, so they can be passed without a cast. The three values are
		/// distinct, 1 to 3.
		/// </summary>
		[Obfuscation]
		public const int POSNET_INTERFACE_RS232 = 1;
		[Obfuscation]
		public const int POSNET_INTERFACE_USB = 2;
		[Obfuscation]
		public const int POSNET_INTERFACE_ETH = 3;
		/// <summary>
		/// All 32 bits are set (0xFFFFFFFF, equal to uint.MaxValue), so as a bit mask every flag is
		/// on. It is typed uint to match the debugLevel parameter of POS_SetDebugLevel.
		/// </summary>
		[Obfuscation]
		public const uint POSNET_DEBUG_ALL = 4294967295u;
		/// <summary>
		/// Parameter codes for POS_SetDeviceParam: 131073 is 0x20001, and the two below are 0x20005
		/// and 0x20006. This one is declared uint and the other two int. Positive int constants
		/// convert to uint implicitly, so all three can be passed as paramCode without a cast.
		/// </summary>
		[Obfuscation]
		public const uint POSNET_DEV_PARAM_COMSETTINGS = 131073u;
		[Obfuscation]
		public const int POSNET_DEV_PARAM_IP = 131077;
		[Obfuscation]
		public const int POSNET_DEV_PARAM_IPPORT = 131078;
		/// <summary>
		/// Typed int, while POS_PostRequest takes a byte mode. The constant 0 lies inside byte's
		/// range of 0 to 255, so C# converts it implicitly when it is passed directly as a
		/// constant.
		/// </summary>
		[Obfuscation]
		public const int POSNET_REQMODE_SPOOL = 0;
		/// <summary>
		/// Zero typed as uint, so it compares directly with the uint results of the native calls
		/// below without any sign conversion.
		/// </summary>
		[Obfuscation]
		public const uint POSNET_STATUS_OK = 0u;
		/// <summary>
		/// The declarations below name the handle returned here hGlobalDevice. Because the return
		/// type is IntPtr, the marshaller treats it as a plain value and attaches no ownership or
		/// cleanup to it. Its declared counterpart is POS_DestroyDeviceHandle.
		/// </summary>
		[DllImport("libposcmbth.dll", EntryPoint = "POS_CreateDeviceHandle")]
		[Obfuscation]
		public static extern IntPtr POS_CreateDeviceHandle(int deviceType);
		/// <summary>
		/// Takes the hGlobalDevice handle rather than an opened one. Its string uses LPTStr, whose
		/// character width follows the platform, whereas the other string parameters in this class
		/// use LPStr, which is one-byte ANSI.
		/// </summary>
		[DllImport("libposcmbth.dll", EntryPoint = "POS_SetDebugFileName")]
		[Obfuscation]
		public static extern void POS_SetDebugFileName(IntPtr hGlobalDevice, [MarshalAs(UnmanagedType.LPTStr)] string desktopName);
		/// <summary>
		/// Returns nothing, so this call gives no status to check. The level is a uint such as
		/// POSNET_DEBUG_ALL.
		/// </summary>
		[DllImport("libposcmbth.dll", EntryPoint = "POS_SetDebugLevel")]
		[Obfuscation]
		public static extern void POS_SetDebugLevel(IntPtr hGlobalDevice, uint debugLevel);
		/// <summary>
		/// The handle parameter here is named hDevice, neither global nor local. paramValue is
		/// always sent as a null-terminated ANSI string, so a numeric setting must be formatted as
		/// text first: a value of 6666 is passed as "6666". The result is a uint.
		/// </summary>
		[DllImport("libposcmbth.dll", EntryPoint = "POS_SetDeviceParam")]
		[Obfuscation]
		public static extern uint POS_SetDeviceParam(IntPtr hDevice, uint paramCode, [MarshalAs(UnmanagedType.LPStr)] string paramValue);
		/// <summary>
		/// Takes the hGlobalDevice handle and returns a second handle. The declarations below name
		/// that one hLocalDevice and pass it to POS_CloseDevice, POS_CreateRequest,
		/// POS_CreateRequestEx and POS_GetError.
		/// </summary>
		[DllImport("libposcmbth.dll", EntryPoint = "POS_OpenDevice")]
		[Obfuscation]
		public static extern IntPtr POS_OpenDevice(IntPtr hGlobalDevice);
		/// <summary>
		/// Takes the hLocalDevice handle that POS_OpenDevice returned. POS_DestroyDeviceHandle
		/// below takes hGlobalDevice instead, so the two handles go to separate calls.
		/// </summary>
		[DllImport("libposcmbth.dll", EntryPoint = "POS_CloseDevice")]
		[Obfuscation]
		public static extern uint POS_CloseDevice(IntPtr hLocalDevice);
		/// <summary>
		/// Counterpart of POS_CreateDeviceHandle. It takes the same hGlobalDevice value that
		/// POS_SetDebugFileName, POS_SetDebugLevel and POS_OpenDevice take, and returns a uint like
		/// POS_CloseDevice.
		/// </summary>
		[DllImport("libposcmbth.dll", EntryPoint = "POS_DestroyDeviceHandle")]
		[Obfuscation]
		public static extern uint POS_DestroyDeviceHandle(IntPtr hGlobalDevice);
		/// <summary>
		/// Creates a request on an opened device and returns its handle. That handle is the
		/// hRequest argument of the push, post, wait, status, response and destroy calls. The
		/// command is marshalled as a null-terminated ANSI string.
		/// </summary>
		[DllImport("libposcmbth.dll", EntryPoint = "POS_CreateRequest")]
		[Obfuscation]
		public static extern IntPtr POS_CreateRequest(IntPtr hLocalDevice, [MarshalAs(UnmanagedType.LPStr)] string command);
		/// <summary>
		/// Unlike its neighbours, this declaration names no EntryPoint, so the marshaller binds it
		/// by the method's own name, POS_CreateRequestEx. It also takes a second ANSI string,
		/// parameters, in the same call. The format of that string is not set anywhere in this
		/// class.
		/// </summary>
		[DllImport("libposcmbth.dll")]
		public static extern IntPtr POS_CreateRequestEx(IntPtr hLocalDevice, [MarshalAs(UnmanagedType.LPStr)] string command, [MarshalAs(UnmanagedType.LPStr)] string parameters);
		/// <summary>
		/// Adds one name/value pair to a request handle. Both parts are ANSI strings, so any
		/// number, amount or flag must already be formatted as text by the caller.
		/// </summary>
		[DllImport("libposcmbth.dll", EntryPoint = "POS_PushRequestParam")]
		[Obfuscation]
		public static extern uint POS_PushRequestParam(IntPtr hRequest, [MarshalAs(UnmanagedType.LPStr)] string param_name, [MarshalAs(UnmanagedType.LPStr)] string param_value);
		/// <summary>
		/// mode is a single byte. POSNET_REQMODE_SPOOL (0) is the only mode constant declared in
		/// this class.
		/// </summary>
		[DllImport("libposcmbth.dll", EntryPoint = "POS_PostRequest")]
		[Obfuscation]
		public static extern uint POS_PostRequest(IntPtr hRequest, byte mode);
		/// <summary>
		/// Takes the request handle and a uint timeout and returns a uint, like the status calls
		/// around it. This is an ordinary synchronous P/Invoke, so the calling thread stays inside
		/// the native call until it returns.
		/// </summary>
		[DllImport("libposcmbth.dll", EntryPoint = "POS_WaitForRequestCompleted")]
		[Obfuscation]
		public static extern uint POS_WaitForRequestCompleted(IntPtr hRequest, uint timeout);
		/// <summary>
		/// Returns the request's status as a uint, the same type as POSNET_STATUS_OK and as
		/// GetError's klucz parameter. The result can therefore be compared, or passed straight to
		/// GetError, without conversion.
		/// </summary>
		[DllImport("libposcmbth.dll", EntryPoint = "POS_GetRequestStatus")]
		[Obfuscation]
		public static extern uint POS_GetRequestStatus(IntPtr hRequest);
		/// <summary>
		/// Request handles from both POS_CreateRequest and POS_CreateRequestEx are released through
		/// this one declaration. The IntPtr is passed by value, so the caller's variable still
		/// holds the old value after the call.
		/// </summary>
		[DllImport("libposcmbth.dll", EntryPoint = "POS_DestroyRequest")]
		[Obfuscation]
		public static extern uint POS_DestroyRequest(IntPtr hRequest);
		/// <summary>
		/// Takes the opened hLocalDevice handle, not a request handle. It returns a uint code,
		/// which can be passed to GetError or to POS_GetErrorString.
		/// </summary>
		[DllImport("libposcmbth.dll", EntryPoint = "POS_GetError")]
		[Obfuscation]
		public static extern uint POS_GetError(IntPtr hLocalDevice);
		/// <summary>
		/// Returns a pointer rather than a string. With an IntPtr return the marshaller neither
		/// copies nor frees the native text, so the caller must convert it, for example with one of
		/// the Marshal.PtrToString methods. CharSet.Auto does not change how lang is marshalled,
		/// because MarshalAs fixes it as LPStr.
		/// </summary>
		[DllImport("libposcmbth.dll", EntryPoint = "POS_GetErrorString", CharSet = CharSet.Auto)]
		[Obfuscation]
		public static extern IntPtr POS_GetErrorString(uint code, [MarshalAs(UnmanagedType.LPStr)] string lang);
		/// <summary>
		/// retVal must be a StringBuilder whose Capacity is at least retValLen. The marshaller
		/// gives native code a buffer sized from that capacity and copies the text back up to the
		/// first null, so a larger length than the capacity would let native code write past the
		/// buffer. For example, new StringBuilder(256) pairs with retValLen 256.
		/// </summary>
		[DllImport("libposcmbth.dll", EntryPoint = "POS_GetResponseValue", CharSet = CharSet.Ansi)]
		[Obfuscation]
		public static extern uint POS_GetResponseValue(IntPtr hRequest, [MarshalAs(UnmanagedType.LPStr)] string paramName, StringBuilder retVal, uint retValLen);
		/// <summary>
		/// The Win32 GetWindowsDirectory, unrelated to the device library. It writes the Windows
		/// directory path into lpBuffer and returns the number of characters copied, not counting
		/// the terminating null. If uSize is too small it returns the size needed instead, and it
		/// returns 0 on failure. CharSet.Auto selects the wide variant on current Windows.
		/// </summary>
		[DllImport("kernel32.dll", CharSet = CharSet.Auto)]
		[Obfuscation]
		public static extern uint GetWindowsDirectory(StringBuilder lpBuffer, uint uSize);
		/// <summary>
		/// retName and retVal are both caller-allocated StringBuilder buffers, but only one length,
		/// retValLen, is passed. Each builder's Capacity limits what is copied back into it. Unlike
		/// POS_GetResponseValue, the caller supplies no parameter name here and receives a name in
		/// retName.
		/// </summary>
		[DllImport("libposcmbth.dll", CharSet = CharSet.Ansi)]
		[Obfuscation]
		public static extern uint POS_PopResponseValue(IntPtr hRequest, StringBuilder retName, StringBuilder retVal, uint retValLen);
		/// <summary>
		/// Maps a code to a string without calling into the native library, so it needs no device
		/// or request handle. Each listed case passes one fixed int to
		/// SG9KiyIbtdgGDf12qr.z2jc63fLkugS1X8Q9N.tE1kD1vbB and returns that call's result. Any
		/// unlisted code reaches the default branch, which appends the code's decimal digits. Every
		/// argument is a constant expression, so it is folded at compile time and costs nothing per
		/// call.
		/// </summary>
		public static string GetError(uint klucz)
		{
			// C# rejects duplicate case labels, so each code has at most one entry, and the order
			// of the cases does not affect which one matches. Any code from POS_GetError or
			// POS_GetRequestStatus can be passed in unchanged.
			switch (klucz)
			{
			// Codes 0 to 18 form the first band. Code 4 has no case of its own, so GetError(4)
			// goes to the default branch and its result ends with the digit "4".
			case 0u:
				// The argument is a constant XOR of two int literals. XOR cannot overflow, so no
				// unchecked wrapper is needed here, unlike the subtraction forms further down.
				return SG9KiyIbtdgGDf12qr.z2jc63fLkugS1X8Q9N.tE1kD1vbB(-996543279 ^ -997586697);
			case 1u:
				// A left shift of a negative int constant compiles without unchecked, because C#
				// never overflow-checks shifts. Bits moved past bit 31 are simply dropped.
				return SG9KiyIbtdgGDf12qr.z2jc63fLkugS1X8Q9N.tE1kD1vbB(-525151627 << 5 ^ 373928640);
			case 2u:
				// This subtraction stays inside int's range, yet it is still wrapped in unchecked
				// like the others. Removing unchecked would only matter where the constant result
				// leaves the range.
				return SG9KiyIbtdgGDf12qr.z2jc63fLkugS1X8Q9N.tE1kD1vbB(unchecked(534312439 - 1210016560) ^ -676696457);
			case 3u:
				// Three-term XOR. ^ is left-associative, so the first two literals are combined
				// before the third.
				return SG9KiyIbtdgGDf12qr.z2jc63fLkugS1X8Q9N.tE1kD1vbB(-1342034125 ^ 1516693535 ^ -361285082);
			case 5u:
				return SG9KiyIbtdgGDf12qr.z2jc63fLkugS1X8Q9N.tE1kD1vbB(1082741798 ^ 1083877724);
			case 6u:
				return SG9KiyIbtdgGDf12qr.z2jc63fLkugS1X8Q9N.tE1kD1vbB(1799723823 ^ 1800824107);
			case 7u:
				return SG9KiyIbtdgGDf12qr.z2jc63fLkugS1X8Q9N.tE1kD1vbB(-225771126 ^ -747931034 ^ 569607558);
			case 8u:
				return SG9KiyIbtdgGDf12qr.z2jc63fLkugS1X8Q9N.tE1kD1vbB(-519655010 ^ -518697092);
			case 9u:
				return SG9KiyIbtdgGDf12qr.z2jc63fLkugS1X8Q9N.tE1kD1vbB(-406086356 << 2 ^ -1623356538);
			case 10u:
				return SG9KiyIbtdgGDf12qr.z2jc63fLkugS1X8Q9N.tE1kD1vbB(-201269020 ^ -200073458);
			case 11u:
				// -1183093352 - 1437247502 falls below int.MinValue (-2147483648). Here unchecked
				// is what lets the constant expression compile: the result wraps modulo 2^32
				// instead of causing a compile-time error.
				return SG9KiyIbtdgGDf12qr.z2jc63fLkugS1X8Q9N.tE1kD1vbB(unchecked(-1183093352 - 1437247502) ^ 1673840098);
			case 12u:
				return SG9KiyIbtdgGDf12qr.z2jc63fLkugS1X8Q9N.tE1kD1vbB(-487324055 ^ -488634515);
			case 13u:
				return SG9KiyIbtdgGDf12qr.z2jc63fLkugS1X8Q9N.tE1kD1vbB(-514951959 << 1 ^ -1031215082);
			case 14u:
				return SG9KiyIbtdgGDf12qr.z2jc63fLkugS1X8Q9N.tE1kD1vbB(-225771126 ^ -747931034 ^ 569670008);
			case 15u:
				return SG9KiyIbtdgGDf12qr.z2jc63fLkugS1X8Q9N.tE1kD1vbB(-1052256015 ^ -1051468821);
			case 16u:
				return SG9KiyIbtdgGDf12qr.z2jc63fLkugS1X8Q9N.tE1kD1vbB(90202029 ^ 91511821);
			case 17u:
				// -1641500660 - 1553732822 also falls below int.MinValue, so it depends on
				// unchecked in the same way. The same outer expression recurs in cases 48, 61,
				// 4391920 and 4456450, each with a different final literal.
				return SG9KiyIbtdgGDf12qr.z2jc63fLkugS1X8Q9N.tE1kD1vbB(unchecked(-1641500660 - 1553732822) ^ 1100521232);
			case 18u:
				return SG9KiyIbtdgGDf12qr.z2jc63fLkugS1X8Q9N.tE1kD1vbB(-996543279 ^ -997330847);
			// Second band, 32 to 39. Codes 19 to 31 have no case and fall to default.
			// unchecked(-(-1362393008)) negates twice, which gives back the positive literal
			// without overflow.
			case 32u:
				return SG9KiyIbtdgGDf12qr.z2jc63fLkugS1X8Q9N.tE1kD1vbB(unchecked(-(-1362393008)) ^ 1361081074);
			case 33u:
				return SG9KiyIbtdgGDf12qr.z2jc63fLkugS1X8Q9N.tE1kD1vbB(1189769009 ^ 1191078591);
			case 34u:
				return SG9KiyIbtdgGDf12qr.z2jc63fLkugS1X8Q9N.tE1kD1vbB(-234170254 ^ -232858010);
			case 35u:
				return SG9KiyIbtdgGDf12qr.z2jc63fLkugS1X8Q9N.tE1kD1vbB(1323611844 ^ 1324396636);
			case 36u:
				return SG9KiyIbtdgGDf12qr.z2jc63fLkugS1X8Q9N.tE1kD1vbB(191496777 ^ 192808277);
			case 37u:
				return SG9KiyIbtdgGDf12qr.z2jc63fLkugS1X8Q9N.tE1kD1vbB(1797746158 << 6 ^ -909149166);
			case 38u:
				return SG9KiyIbtdgGDf12qr.z2jc63fLkugS1X8Q9N.tE1kD1vbB(-837181811 ^ -837970287);
			case 39u:
				return SG9KiyIbtdgGDf12qr.z2jc63fLkugS1X8Q9N.tE1kD1vbB(unchecked(-121612545 + -839544020) ^ -962469247);
			// Third band, 48 to 64, with no gaps. Codes 40 to 47 go to default.
			case 48u:
				return SG9KiyIbtdgGDf12qr.z2jc63fLkugS1X8Q9N.tE1kD1vbB(unchecked(-1641500660 - 1553732822) ^ 1100517904);
			case 49u:
				return SG9KiyIbtdgGDf12qr.z2jc63fLkugS1X8Q9N.tE1kD1vbB(-525151627 << 5 ^ 374228844);
			case 50u:
				return SG9KiyIbtdgGDf12qr.z2jc63fLkugS1X8Q9N.tE1kD1vbB(-784714325 ^ -785498119);
			case 51u:
				return SG9KiyIbtdgGDf12qr.z2jc63fLkugS1X8Q9N.tE1kD1vbB(unchecked(-1848399441 + 1944242025) ^ 94534640);
			case 52u:
				return SG9KiyIbtdgGDf12qr.z2jc63fLkugS1X8Q9N.tE1kD1vbB(1266456556 ^ 1265147004);
			case 53u:
				// >> on a negative int is an arithmetic shift: the sign bit is copied in from the
				// left, so the shifted value stays negative.
				return SG9KiyIbtdgGDf12qr.z2jc63fLkugS1X8Q9N.tE1kD1vbB(-924597204 >> 2 ^ -231932631);
			case 54u:
				return SG9KiyIbtdgGDf12qr.z2jc63fLkugS1X8Q9N.tE1kD1vbB(-201361592 ^ -202671220);
			case 55u:
				return SG9KiyIbtdgGDf12qr.z2jc63fLkugS1X8Q9N.tE1kD1vbB(191496777 ^ 192810773);
			case 56u:
				return SG9KiyIbtdgGDf12qr.z2jc63fLkugS1X8Q9N.tE1kD1vbB(-979320650 ^ -978006346);
			case 57u:
				return SG9KiyIbtdgGDf12qr.z2jc63fLkugS1X8Q9N.tE1kD1vbB(-459807795 >> 1 ^ -228589746);
			case 58u:
				return SG9KiyIbtdgGDf12qr.z2jc63fLkugS1X8Q9N.tE1kD1vbB(1406510273 ^ 1405201319);
			case 59u:
				// 1442561359 << 3 goes beyond int's range. The bits moved past bit 31 are
				// discarded rather than raising an error, so no unchecked is written.
				return SG9KiyIbtdgGDf12qr.z2jc63fLkugS1X8Q9N.tE1kD1vbB(1442561359 << 3 ^ -1345717660);
			case 60u:
				return SG9KiyIbtdgGDf12qr.z2jc63fLkugS1X8Q9N.tE1kD1vbB(-1691882360 ^ -1691091886);
			case 61u:
				return SG9KiyIbtdgGDf12qr.z2jc63fLkugS1X8Q9N.tE1kD1vbB(unchecked(-1641500660 - 1553732822) ^ 1100515914);
			case 62u:
				return SG9KiyIbtdgGDf12qr.z2jc63fLkugS1X8Q9N.tE1kD1vbB(-122235767 ^ -123550047);
			case 63u:
				return SG9KiyIbtdgGDf12qr.z2jc63fLkugS1X8Q9N.tE1kD1vbB(-996543279 ^ -997333455);
			case 64u:
				return SG9KiyIbtdgGDf12qr.z2jc63fLkugS1X8Q9N.tE1kD1vbB(1787778098 ^ 1788561328);
			// Between 65 and 65535 only 112 and 113 are listed. Every other code in that range
			// goes to default.
			case 112u:
				return SG9KiyIbtdgGDf12qr.z2jc63fLkugS1X8Q9N.tE1kD1vbB(2054538074 ^ 1131429762 ^ 957474968);
			case 113u:
				return SG9KiyIbtdgGDf12qr.z2jc63fLkugS1X8Q9N.tE1kD1vbB(unchecked(534312439 - 1210016560) ^ -676493797);
			// 65536 is 0x10000, and this band runs without gaps up to 65546 (0x1000A).
			case 65536u:
				return SG9KiyIbtdgGDf12qr.z2jc63fLkugS1X8Q9N.tE1kD1vbB(-1976847110 << 6 ^ -1963381820);
			case 65537u:
				return SG9KiyIbtdgGDf12qr.z2jc63fLkugS1X8Q9N.tE1kD1vbB(715335782 ^ -874307514 ^ -514581106);
			case 65538u:
				return SG9KiyIbtdgGDf12qr.z2jc63fLkugS1X8Q9N.tE1kD1vbB(-122235767 ^ -123551091);
			case 65539u:
				// ~ flips every bit, so ~x equals -x - 1. The compiler folds it like the other
				// constant operators.
				return SG9KiyIbtdgGDf12qr.z2jc63fLkugS1X8Q9N.tE1kD1vbB(~-679924826 ^ 680706563);
			case 65540u:
				return SG9KiyIbtdgGDf12qr.z2jc63fLkugS1X8Q9N.tE1kD1vbB(unchecked(617078815 - 1402629630) ^ -784767793);
			case 65541u:
				return SG9KiyIbtdgGDf12qr.z2jc63fLkugS1X8Q9N.tE1kD1vbB(unchecked(-1059360610 - -103467369) ^ -955110053);
			case 65542u:
				return SG9KiyIbtdgGDf12qr.z2jc63fLkugS1X8Q9N.tE1kD1vbB(1644172831 ^ 1645478361);
			case 65543u:
				return SG9KiyIbtdgGDf12qr.z2jc63fLkugS1X8Q9N.tE1kD1vbB(-406086356 << 2 ^ -1623561044);
			case 65544u:
				return SG9KiyIbtdgGDf12qr.z2jc63fLkugS1X8Q9N.tE1kD1vbB(unchecked(-1848399441 + 1944242025) ^ 94529980);
			case 65545u:
				return SG9KiyIbtdgGDf12qr.z2jc63fLkugS1X8Q9N.tE1kD1vbB(638879313 ^ 637574999);
			case 65546u:
				return SG9KiyIbtdgGDf12qr.z2jc63fLkugS1X8Q9N.tE1kD1vbB(unchecked(-1183093352 - 1437247502) ^ 1673846002);
			// 65793 is 0x10101, and this band runs without gaps up to 65814 (0x10116). Codes 65547
			// to 65792 fall to default.
			case 65793u:
				return SG9KiyIbtdgGDf12qr.z2jc63fLkugS1X8Q9N.tE1kD1vbB(unchecked(-(661038806)) ^ -661831450);
			case 65794u:
				return SG9KiyIbtdgGDf12qr.z2jc63fLkugS1X8Q9N.tE1kD1vbB(1189769009 ^ 1191081329);
			case 65795u:
				return SG9KiyIbtdgGDf12qr.z2jc63fLkugS1X8Q9N.tE1kD1vbB(-223582405 ^ -222790257);
			case 65796u:
				return SG9KiyIbtdgGDf12qr.z2jc63fLkugS1X8Q9N.tE1kD1vbB(unchecked(-1527239868 - -961527469) ^ -564923687);
			case 65797u:
				return SG9KiyIbtdgGDf12qr.z2jc63fLkugS1X8Q9N.tE1kD1vbB(unchecked(-599334467 - -1219956674) ^ 619309795);
			case 65798u:
				return SG9KiyIbtdgGDf12qr.z2jc63fLkugS1X8Q9N.tE1kD1vbB(617306454 ^ 618612038);
			case 65799u:
				return SG9KiyIbtdgGDf12qr.z2jc63fLkugS1X8Q9N.tE1kD1vbB(90202029 ^ 91505449);
			case 65800u:
				return SG9KiyIbtdgGDf12qr.z2jc63fLkugS1X8Q9N.tE1kD1vbB(unchecked(1981178903 + -966651598) ^ 1013737905);
			case 65801u:
				return SG9KiyIbtdgGDf12qr.z2jc63fLkugS1X8Q9N.tE1kD1vbB(-1691882360 ^ -1691094556);
			case 65802u:
				return SG9KiyIbtdgGDf12qr.z2jc63fLkugS1X8Q9N.tE1kD1vbB(191496777 ^ 192815017);
			case 65803u:
				return SG9KiyIbtdgGDf12qr.z2jc63fLkugS1X8Q9N.tE1kD1vbB(1593035157 ^ 1592252365);
			case 65804u:
				return SG9KiyIbtdgGDf12qr.z2jc63fLkugS1X8Q9N.tE1kD1vbB(-459807795 >> 1 ^ -228593866);
			case 65805u:
				return SG9KiyIbtdgGDf12qr.z2jc63fLkugS1X8Q9N.tE1kD1vbB(2054538074 ^ 1131429762 ^ 957473680);
			case 65806u:
				return SG9KiyIbtdgGDf12qr.z2jc63fLkugS1X8Q9N.tE1kD1vbB(-1306409356 << 4 ^ 570980480);
			case 65807u:
				return SG9KiyIbtdgGDf12qr.z2jc63fLkugS1X8Q9N.tE1kD1vbB(1914660391 ^ 1913341471);
			case 65808u:
				return SG9KiyIbtdgGDf12qr.z2jc63fLkugS1X8Q9N.tE1kD1vbB(unchecked(-1527239868 - -961527469) ^ -564934335);
			case 65809u:
				return SG9KiyIbtdgGDf12qr.z2jc63fLkugS1X8Q9N.tE1kD1vbB(-979320650 ^ -978001506);
			case 65810u:
				return SG9KiyIbtdgGDf12qr.z2jc63fLkugS1X8Q9N.tE1kD1vbB(-519655010 ^ -518877122);
			case 65811u:
				return SG9KiyIbtdgGDf12qr.z2jc63fLkugS1X8Q9N.tE1kD1vbB(-1342034125 ^ 1516693535 ^ -361700044);
			case 65812u:
				return SG9KiyIbtdgGDf12qr.z2jc63fLkugS1X8Q9N.tE1kD1vbB(-122235767 ^ -123537895);
			case 65813u:
				return SG9KiyIbtdgGDf12qr.z2jc63fLkugS1X8Q9N.tE1kD1vbB(~194230261 ^ -193434878);
			case 65814u:
				return SG9KiyIbtdgGDf12qr.z2jc63fLkugS1X8Q9N.tE1kD1vbB(unchecked(-(1061800811)) ^ -1063119083);
			// 4390912 is 0x430000, so the keys here start at 0x43001E. From this point the keys
			// rise in order but leave many gaps, and each missing value reaches default.
			case 4390942u:
				return SG9KiyIbtdgGDf12qr.z2jc63fLkugS1X8Q9N.tE1kD1vbB(-1641742197 ^ -1640946829);
			case 4390962u:
				return SG9KiyIbtdgGDf12qr.z2jc63fLkugS1X8Q9N.tE1kD1vbB(1636205102 ^ 1610309827 ^ 1047119517);
			case 4390963u:
				return SG9KiyIbtdgGDf12qr.z2jc63fLkugS1X8Q9N.tE1kD1vbB(921188362 ^ 1043711090 ^ 147445928);
			case 4390964u:
				return SG9KiyIbtdgGDf12qr.z2jc63fLkugS1X8Q9N.tE1kD1vbB(unchecked(-1059360610 - -103467369) ^ -955113667);
			case 4390965u:
				return SG9KiyIbtdgGDf12qr.z2jc63fLkugS1X8Q9N.tE1kD1vbB(1323611844 ^ 1324389216);
			case 4390966u:
				return SG9KiyIbtdgGDf12qr.z2jc63fLkugS1X8Q9N.tE1kD1vbB(2054538074 ^ 1131429762 ^ 957471434);
			case 4390967u:
				return SG9KiyIbtdgGDf12qr.z2jc63fLkugS1X8Q9N.tE1kD1vbB(-1008500502 ^ -1007180138);
			case 4390968u:
				return SG9KiyIbtdgGDf12qr.z2jc63fLkugS1X8Q9N.tE1kD1vbB(1787778098 ^ 1788572378);
			case 4391235u:
				return SG9KiyIbtdgGDf12qr.z2jc63fLkugS1X8Q9N.tE1kD1vbB(-1746596143 << 3 ^ -1086565926);
			case 4391272u:
				return SG9KiyIbtdgGDf12qr.z2jc63fLkugS1X8Q9N.tE1kD1vbB(-1691882360 ^ -1691104460);
			case 4391273u:
				return SG9KiyIbtdgGDf12qr.z2jc63fLkugS1X8Q9N.tE1kD1vbB(833498533 ^ 834274691);
			case 4391274u:
				return SG9KiyIbtdgGDf12qr.z2jc63fLkugS1X8Q9N.tE1kD1vbB(626383561 ^ 625078853);
			case 4391275u:
				return SG9KiyIbtdgGDf12qr.z2jc63fLkugS1X8Q9N.tE1kD1vbB(1056935713 ^ 1055631319);
			case 4391276u:
				return SG9KiyIbtdgGDf12qr.z2jc63fLkugS1X8Q9N.tE1kD1vbB(1646791590 ^ 1648108246);
			case 4391277u:
				return SG9KiyIbtdgGDf12qr.z2jc63fLkugS1X8Q9N.tE1kD1vbB(-1910717546 ^ -1912018506);
			case 4391294u:
				return SG9KiyIbtdgGDf12qr.z2jc63fLkugS1X8Q9N.tE1kD1vbB(~2088045262 ^ -2086740093);
			case 4391295u:
				return SG9KiyIbtdgGDf12qr.z2jc63fLkugS1X8Q9N.tE1kD1vbB(-519655010 ^ -518874480);
			case 4391296u:
				return SG9KiyIbtdgGDf12qr.z2jc63fLkugS1X8Q9N.tE1kD1vbB(-36075213 ^ -36855209);
			case 4391312u:
				return SG9KiyIbtdgGDf12qr.z2jc63fLkugS1X8Q9N.tE1kD1vbB(2131387427 ^ 2132692881);
			case 4391316u:
				return SG9KiyIbtdgGDf12qr.z2jc63fLkugS1X8Q9N.tE1kD1vbB(90202029 ^ 91518047);
			case 4391372u:
				return SG9KiyIbtdgGDf12qr.z2jc63fLkugS1X8Q9N.tE1kD1vbB(unchecked(-121612545 + -839544020) ^ -962476455);
			case 4391373u:
				return SG9KiyIbtdgGDf12qr.z2jc63fLkugS1X8Q9N.tE1kD1vbB(unchecked(-(-167662368)) ^ 166363126);
			case 4391392u:
				return SG9KiyIbtdgGDf12qr.z2jc63fLkugS1X8Q9N.tE1kD1vbB(1056935713 ^ 1055629923);
			case 4391393u:
				return SG9KiyIbtdgGDf12qr.z2jc63fLkugS1X8Q9N.tE1kD1vbB(-487324055 ^ -488625195);
			case 4391394u:
				return SG9KiyIbtdgGDf12qr.z2jc63fLkugS1X8Q9N.tE1kD1vbB(1799723823 ^ 1800516865);
			case 4391395u:
				return SG9KiyIbtdgGDf12qr.z2jc63fLkugS1X8Q9N.tE1kD1vbB(-1084994777 ^ -1086298791);
			case 4391396u:
				return SG9KiyIbtdgGDf12qr.z2jc63fLkugS1X8Q9N.tE1kD1vbB(719862453 ^ 721163353);
			case 4391397u:
				return SG9KiyIbtdgGDf12qr.z2jc63fLkugS1X8Q9N.tE1kD1vbB(-1841429610 ^ 693275224 ^ -1149720922);
			case 4391398u:
				return SG9KiyIbtdgGDf12qr.z2jc63fLkugS1X8Q9N.tE1kD1vbB(1082741798 ^ 1084062618);
			case 4391399u:
				return SG9KiyIbtdgGDf12qr.z2jc63fLkugS1X8Q9N.tE1kD1vbB(-1976847110 << 6 ^ -1963389222);
			case 4391412u:
				return SG9KiyIbtdgGDf12qr.z2jc63fLkugS1X8Q9N.tE1kD1vbB(-1746596143 << 3 ^ -1086568870);
			case 4391413u:
				return SG9KiyIbtdgGDf12qr.z2jc63fLkugS1X8Q9N.tE1kD1vbB(-1789901891 << 6 ^ 1409605246);
			case 4391414u:
				return SG9KiyIbtdgGDf12qr.z2jc63fLkugS1X8Q9N.tE1kD1vbB(-748665149 ^ -747341969);
			case 4391415u:
				return SG9KiyIbtdgGDf12qr.z2jc63fLkugS1X8Q9N.tE1kD1vbB(324540016 << 3 ^ -1697349240);
			// 4391612 is 0x430000 plus 700 in decimal, and a run of consecutive keys follows.
			// 4391637 is missing from that run, so that code goes to default.
			case 4391612u:
				return SG9KiyIbtdgGDf12qr.z2jc63fLkugS1X8Q9N.tE1kD1vbB(-52600546 ^ -1703023872 ^ 1723119816);
			case 4391613u:
				return SG9KiyIbtdgGDf12qr.z2jc63fLkugS1X8Q9N.tE1kD1vbB(617306454 ^ 618621558);
			case 4391614u:
				return SG9KiyIbtdgGDf12qr.z2jc63fLkugS1X8Q9N.tE1kD1vbB(-1008500502 ^ -1007176802);
			case 4391615u:
				return SG9KiyIbtdgGDf12qr.z2jc63fLkugS1X8Q9N.tE1kD1vbB(402977954 << 4 ^ -2141488686);
			case 4391616u:
				return SG9KiyIbtdgGDf12qr.z2jc63fLkugS1X8Q9N.tE1kD1vbB(~2146413311 ^ -2147196610);
			case 4391617u:
				return SG9KiyIbtdgGDf12qr.z2jc63fLkugS1X8Q9N.tE1kD1vbB(-1008500502 ^ -1007176588);
			case 4391618u:
				return SG9KiyIbtdgGDf12qr.z2jc63fLkugS1X8Q9N.tE1kD1vbB(unchecked(-(1061800811)) ^ -1063124893);
			case 4391625u:
				return SG9KiyIbtdgGDf12qr.z2jc63fLkugS1X8Q9N.tE1kD1vbB(1787778098 ^ 1788567908);
			case 4391626u:
				return SG9KiyIbtdgGDf12qr.z2jc63fLkugS1X8Q9N.tE1kD1vbB(unchecked(617078815 - 1402629630) ^ -784775277);
			case 4391627u:
				return SG9KiyIbtdgGDf12qr.z2jc63fLkugS1X8Q9N.tE1kD1vbB(-1841429610 ^ 693275224 ^ -1149714436);
			case 4391628u:
				return SG9KiyIbtdgGDf12qr.z2jc63fLkugS1X8Q9N.tE1kD1vbB(1507224743 ^ 1505909267);
			case 4391629u:
				return SG9KiyIbtdgGDf12qr.z2jc63fLkugS1X8Q9N.tE1kD1vbB(-1841429610 ^ 693275224 ^ -1149714704);
			case 4391630u:
				return SG9KiyIbtdgGDf12qr.z2jc63fLkugS1X8Q9N.tE1kD1vbB(-519655010 ^ -518879694);
			case 4391631u:
				return SG9KiyIbtdgGDf12qr.z2jc63fLkugS1X8Q9N.tE1kD1vbB(-131720222 ^ -130931718);
			case 4391632u:
				return SG9KiyIbtdgGDf12qr.z2jc63fLkugS1X8Q9N.tE1kD1vbB(-514951959 << 1 ^ -1031220928);
			case 4391633u:
				return SG9KiyIbtdgGDf12qr.z2jc63fLkugS1X8Q9N.tE1kD1vbB(-924597204 >> 2 ^ -231945753);
			case 4391634u:
				return SG9KiyIbtdgGDf12qr.z2jc63fLkugS1X8Q9N.tE1kD1vbB(-731408932 ^ -730616644);
			case 4391635u:
				return SG9KiyIbtdgGDf12qr.z2jc63fLkugS1X8Q9N.tE1kD1vbB(-1320703829 >> 1 ^ -659034697);
			case 4391636u:
				return SG9KiyIbtdgGDf12qr.z2jc63fLkugS1X8Q9N.tE1kD1vbB(-1078994459 ^ -1078205531);
			case 4391638u:
				return SG9KiyIbtdgGDf12qr.z2jc63fLkugS1X8Q9N.tE1kD1vbB(-450333847 ^ -449033813);
			case 4391639u:
				return SG9KiyIbtdgGDf12qr.z2jc63fLkugS1X8Q9N.tE1kD1vbB(-979320650 ^ -977994770);
			case 4391640u:
				return SG9KiyIbtdgGDf12qr.z2jc63fLkugS1X8Q9N.tE1kD1vbB(1442561359 << 3 ^ -1345728118);
			case 4391641u:
				return SG9KiyIbtdgGDf12qr.z2jc63fLkugS1X8Q9N.tE1kD1vbB(-1746596143 << 3 ^ -1086567718);
			case 4391642u:
				return SG9KiyIbtdgGDf12qr.z2jc63fLkugS1X8Q9N.tE1kD1vbB(1797746158 << 6 ^ -909162668);
			case 4391643u:
				return SG9KiyIbtdgGDf12qr.z2jc63fLkugS1X8Q9N.tE1kD1vbB(833498533 ^ 834277515);
			case 4391644u:
				return SG9KiyIbtdgGDf12qr.z2jc63fLkugS1X8Q9N.tE1kD1vbB(-317104470 ^ -88692342 ^ 398183082);
			case 4391645u:
				return SG9KiyIbtdgGDf12qr.z2jc63fLkugS1X8Q9N.tE1kD1vbB(191496777 ^ 192823207);
			case 4391646u:
				return SG9KiyIbtdgGDf12qr.z2jc63fLkugS1X8Q9N.tE1kD1vbB(-223582405 ^ -222799585);
			case 4391647u:
				return SG9KiyIbtdgGDf12qr.z2jc63fLkugS1X8Q9N.tE1kD1vbB(-131720222 ^ -130931346);
			// 4391648 and 4391649 are not listed, so those codes reach default.
			case 4391650u:
				return SG9KiyIbtdgGDf12qr.z2jc63fLkugS1X8Q9N.tE1kD1vbB(1442561359 << 3 ^ -1345727342);
			case 4391651u:
				return SG9KiyIbtdgGDf12qr.z2jc63fLkugS1X8Q9N.tE1kD1vbB(-122235767 ^ -123540515);
			case 4391652u:
				return SG9KiyIbtdgGDf12qr.z2jc63fLkugS1X8Q9N.tE1kD1vbB(unchecked(-(-1368033270)) ^ 1369356364);
			case 4391653u:
				return SG9KiyIbtdgGDf12qr.z2jc63fLkugS1X8Q9N.tE1kD1vbB(-1841429610 ^ 693275224 ^ -1149712064);
			// 4391654 to 4391656 are skipped, so they reach default.
			case 4391657u:
				return SG9KiyIbtdgGDf12qr.z2jc63fLkugS1X8Q9N.tE1kD1vbB(1047684193 >> 4 ^ 66283328);
			case 4391658u:
				return SG9KiyIbtdgGDf12qr.z2jc63fLkugS1X8Q9N.tE1kD1vbB(-2101894734 >> 3 ^ -264063676);
			case 4391659u:
				return SG9KiyIbtdgGDf12qr.z2jc63fLkugS1X8Q9N.tE1kD1vbB(1944259412 ^ 1945586008);
			case 4391660u:
				return SG9KiyIbtdgGDf12qr.z2jc63fLkugS1X8Q9N.tE1kD1vbB(1644172831 ^ 1645499521);
			case 4391664u:
				return SG9KiyIbtdgGDf12qr.z2jc63fLkugS1X8Q9N.tE1kD1vbB(unchecked(534312439 - 1210016560) ^ -676474397);
			case 4391732u:
				return SG9KiyIbtdgGDf12qr.z2jc63fLkugS1X8Q9N.tE1kD1vbB(1189769009 ^ 1191062775);
			case 4391733u:
				return SG9KiyIbtdgGDf12qr.z2jc63fLkugS1X8Q9N.tE1kD1vbB(-459807795 >> 1 ^ -228608544);
			case 4391769u:
				return SG9KiyIbtdgGDf12qr.z2jc63fLkugS1X8Q9N.tE1kD1vbB(-1393808900 ^ -1393005176);
			// 4391912 is 0x430000 plus 1000 in decimal. From here to 4391956 every key is present.
			case 4391912u:
				return SG9KiyIbtdgGDf12qr.z2jc63fLkugS1X8Q9N.tE1kD1vbB(-1806901921 << 6 ^ 321065782);
			case 4391913u:
				return SG9KiyIbtdgGDf12qr.z2jc63fLkugS1X8Q9N.tE1kD1vbB(1219258395 >> 5 ^ 38872594);
			case 4391914u:
				return SG9KiyIbtdgGDf12qr.z2jc63fLkugS1X8Q9N.tE1kD1vbB(unchecked(-(-431047930)) ^ 430244196);
			case 4391915u:
				return SG9KiyIbtdgGDf12qr.z2jc63fLkugS1X8Q9N.tE1kD1vbB(-406086356 << 2 ^ -1623576222);
			case 4391916u:
				return SG9KiyIbtdgGDf12qr.z2jc63fLkugS1X8Q9N.tE1kD1vbB(395521115 ^ 394750569);
			case 4391917u:
				return SG9KiyIbtdgGDf12qr.z2jc63fLkugS1X8Q9N.tE1kD1vbB(191496777 ^ 192824525);
			case 4391918u:
				return SG9KiyIbtdgGDf12qr.z2jc63fLkugS1X8Q9N.tE1kD1vbB(-996543279 ^ -997346753);
			case 4391919u:
				return SG9KiyIbtdgGDf12qr.z2jc63fLkugS1X8Q9N.tE1kD1vbB(921188362 ^ 1043711090 ^ 147438378);
			case 4391920u:
				return SG9KiyIbtdgGDf12qr.z2jc63fLkugS1X8Q9N.tE1kD1vbB(unchecked(-1641500660 - 1553732822) ^ 1100537002);
			case 4391921u:
				return SG9KiyIbtdgGDf12qr.z2jc63fLkugS1X8Q9N.tE1kD1vbB(-1976847110 << 6 ^ -1963362668);
			case 4391922u:
				return SG9KiyIbtdgGDf12qr.z2jc63fLkugS1X8Q9N.tE1kD1vbB(1644172831 ^ 1645502105);
			case 4391923u:
				return SG9KiyIbtdgGDf12qr.z2jc63fLkugS1X8Q9N.tE1kD1vbB(1219258395 >> 5 ^ 38874022);
			case 4391924u:
				return SG9KiyIbtdgGDf12qr.z2jc63fLkugS1X8Q9N.tE1kD1vbB(-784714325 ^ -785482509);
			case 4391925u:
				return SG9KiyIbtdgGDf12qr.z2jc63fLkugS1X8Q9N.tE1kD1vbB(-494663344 ^ -493862680);
			case 4391926u:
				return SG9KiyIbtdgGDf12qr.z2jc63fLkugS1X8Q9N.tE1kD1vbB(-406086356 << 2 ^ -1623572820);
			case 4391927u:
				return SG9KiyIbtdgGDf12qr.z2jc63fLkugS1X8Q9N.tE1kD1vbB(-751656939 >> 2 ^ -187112827);
			case 4391928u:
				return SG9KiyIbtdgGDf12qr.z2jc63fLkugS1X8Q9N.tE1kD1vbB(1730755515 ^ 1732079985);
			case 4391929u:
				return SG9KiyIbtdgGDf12qr.z2jc63fLkugS1X8Q9N.tE1kD1vbB(715335782 ^ -874307514 ^ -514571452);
			case 4391930u:
				return SG9KiyIbtdgGDf12qr.z2jc63fLkugS1X8Q9N.tE1kD1vbB(-1315818189 ^ -1316585729);
			case 4391931u:
				return SG9KiyIbtdgGDf12qr.z2jc63fLkugS1X8Q9N.tE1kD1vbB(unchecked(-1183093352 - 1437247502) ^ 1673824714);
			case 4391932u:
				return SG9KiyIbtdgGDf12qr.z2jc63fLkugS1X8Q9N.tE1kD1vbB(unchecked(-845816660 - 593108016) ^ -1439724336);
			case 4391933u:
				return SG9KiyIbtdgGDf12qr.z2jc63fLkugS1X8Q9N.tE1kD1vbB(1082741798 ^ 1084037424);
			case 4391934u:
				return SG9KiyIbtdgGDf12qr.z2jc63fLkugS1X8Q9N.tE1kD1vbB(1047684193 >> 4 ^ 66284504);
			case 4391935u:
				return SG9KiyIbtdgGDf12qr.z2jc63fLkugS1X8Q9N.tE1kD1vbB(191496777 ^ 192826479);
			case 4391936u:
				return SG9KiyIbtdgGDf12qr.z2jc63fLkugS1X8Q9N.tE1kD1vbB(1593035157 ^ 1592231733);
			case 4391937u:
				return SG9KiyIbtdgGDf12qr.z2jc63fLkugS1X8Q9N.tE1kD1vbB(1636205102 ^ 1610309827 ^ 1047113131);
			case 4391938u:
				return SG9KiyIbtdgGDf12qr.z2jc63fLkugS1X8Q9N.tE1kD1vbB(unchecked(-1059360610 - -103467369) ^ -955091541);
			case 4391939u:
				return SG9KiyIbtdgGDf12qr.z2jc63fLkugS1X8Q9N.tE1kD1vbB(-784714325 ^ -785488475);
			case 4391940u:
				return SG9KiyIbtdgGDf12qr.z2jc63fLkugS1X8Q9N.tE1kD1vbB(-924597204 >> 2 ^ -231956107);
			case 4391941u:
				// This unchecked addition stays within int's range, so here the wrapper changes
				// nothing.
				return SG9KiyIbtdgGDf12qr.z2jc63fLkugS1X8Q9N.tE1kD1vbB(unchecked(1079568001 + 948880863) ^ 2029256048);
			case 4391942u:
				return SG9KiyIbtdgGDf12qr.z2jc63fLkugS1X8Q9N.tE1kD1vbB(-2101894734 >> 3 ^ -264067686);
			case 4391943u:
				return SG9KiyIbtdgGDf12qr.z2jc63fLkugS1X8Q9N.tE1kD1vbB(-406086356 << 2 ^ -1623578990);
			case 4391944u:
				return SG9KiyIbtdgGDf12qr.z2jc63fLkugS1X8Q9N.tE1kD1vbB(-748665149 ^ -747367339);
			case 4391945u:
				return SG9KiyIbtdgGDf12qr.z2jc63fLkugS1X8Q9N.tE1kD1vbB(1730755515 ^ 1732077815);
			case 4391946u:
				return SG9KiyIbtdgGDf12qr.z2jc63fLkugS1X8Q9N.tE1kD1vbB(unchecked(-(-167662368)) ^ 166332192);
			case 4391947u:
				return SG9KiyIbtdgGDf12qr.z2jc63fLkugS1X8Q9N.tE1kD1vbB(833498533 ^ 834304461);
			case 4391948u:
				return SG9KiyIbtdgGDf12qr.z2jc63fLkugS1X8Q9N.tE1kD1vbB(-32144853 ^ -1517369309 ^ 1536106200);
			case 4391949u:
				return SG9KiyIbtdgGDf12qr.z2jc63fLkugS1X8Q9N.tE1kD1vbB(-32144853 ^ -1517369309 ^ 1536106304);
			case 4391950u:
				return SG9KiyIbtdgGDf12qr.z2jc63fLkugS1X8Q9N.tE1kD1vbB(unchecked(-599334467 - -1219956674) ^ 619292501);
			case 4391951u:
				return SG9KiyIbtdgGDf12qr.z2jc63fLkugS1X8Q9N.tE1kD1vbB(-1393808900 ^ -1393000634);
			case 4391952u:
				return SG9KiyIbtdgGDf12qr.z2jc63fLkugS1X8Q9N.tE1kD1vbB(-1641742197 ^ -1640933483);
			case 4391953u:
				return SG9KiyIbtdgGDf12qr.z2jc63fLkugS1X8Q9N.tE1kD1vbB(-225771126 ^ -747931034 ^ 569650216);
			case 4391954u:
				return SG9KiyIbtdgGDf12qr.z2jc63fLkugS1X8Q9N.tE1kD1vbB(815837231 ^ 817162259);
			case 4391955u:
				return SG9KiyIbtdgGDf12qr.z2jc63fLkugS1X8Q9N.tE1kD1vbB(-731408932 ^ -730608264);
			case 4391956u:
				return SG9KiyIbtdgGDf12qr.z2jc63fLkugS1X8Q9N.tE1kD1vbB(unchecked(-845816660 - 593108016) ^ -1439721124);
			// Another run starts at 4392862. 4392872 is missing from it.
			case 4392862u:
				return SG9KiyIbtdgGDf12qr.z2jc63fLkugS1X8Q9N.tE1kD1vbB(unchecked(-(935230722)) ^ -933897340);
			case 4392863u:
				return SG9KiyIbtdgGDf12qr.z2jc63fLkugS1X8Q9N.tE1kD1vbB(-223582405 ^ -222806315);
			case 4392864u:
				return SG9KiyIbtdgGDf12qr.z2jc63fLkugS1X8Q9N.tE1kD1vbB(unchecked(-121612545 + -839544020) ^ -962482111);
			case 4392865u:
				return SG9KiyIbtdgGDf12qr.z2jc63fLkugS1X8Q9N.tE1kD1vbB(1914660391 ^ 1913339087);
			case 4392866u:
				return SG9KiyIbtdgGDf12qr.z2jc63fLkugS1X8Q9N.tE1kD1vbB(unchecked(-(-167662368)) ^ 166332542);
			case 4392867u:
				return SG9KiyIbtdgGDf12qr.z2jc63fLkugS1X8Q9N.tE1kD1vbB(1787778098 ^ 1788547042);
			case 4392868u:
				return SG9KiyIbtdgGDf12qr.z2jc63fLkugS1X8Q9N.tE1kD1vbB(-88367445 ^ -89144579);
			case 4392869u:
				return SG9KiyIbtdgGDf12qr.z2jc63fLkugS1X8Q9N.tE1kD1vbB(-36075213 ^ -36842109);
			case 4392870u:
				return SG9KiyIbtdgGDf12qr.z2jc63fLkugS1X8Q9N.tE1kD1vbB(715335782 ^ -874307514 ^ -514566908);
			case 4392871u:
				return SG9KiyIbtdgGDf12qr.z2jc63fLkugS1X8Q9N.tE1kD1vbB(-1645034985 ^ -1645830269);
			case 4392873u:
				return SG9KiyIbtdgGDf12qr.z2jc63fLkugS1X8Q9N.tE1kD1vbB(~-679924826 ^ 680692333);
			case 4392874u:
				return SG9KiyIbtdgGDf12qr.z2jc63fLkugS1X8Q9N.tE1kD1vbB(622623693 ^ 621290841);
			case 4392892u:
				return SG9KiyIbtdgGDf12qr.z2jc63fLkugS1X8Q9N.tE1kD1vbB(-514951959 << 1 ^ -1031227606);
			case 4392893u:
				return SG9KiyIbtdgGDf12qr.z2jc63fLkugS1X8Q9N.tE1kD1vbB(-88367445 ^ -89145055);
			case 4392894u:
				return SG9KiyIbtdgGDf12qr.z2jc63fLkugS1X8Q9N.tE1kD1vbB(395521115 ^ 394742855);
			case 4392895u:
				return SG9KiyIbtdgGDf12qr.z2jc63fLkugS1X8Q9N.tE1kD1vbB(unchecked(-1183093352 - 1437247502) ^ 1673831688);
			case 4392896u:
				return SG9KiyIbtdgGDf12qr.z2jc63fLkugS1X8Q9N.tE1kD1vbB(1092506217 ^ 1091187577);
			case 4392897u:
				return SG9KiyIbtdgGDf12qr.z2jc63fLkugS1X8Q9N.tE1kD1vbB(-487324055 ^ -488610019);
			// 4392898 to 4392901, and 4392913 further on, have no case and reach default.
			case 4392902u:
				return SG9KiyIbtdgGDf12qr.z2jc63fLkugS1X8Q9N.tE1kD1vbB(1047684193 >> 4 ^ 66274378);
			case 4392903u:
				return SG9KiyIbtdgGDf12qr.z2jc63fLkugS1X8Q9N.tE1kD1vbB(-1084310801 ^ -1085613989);
			case 4392912u:
				return SG9KiyIbtdgGDf12qr.z2jc63fLkugS1X8Q9N.tE1kD1vbB(unchecked(534312439 - 1210016560) ^ -676466281);
			case 4392914u:
				return SG9KiyIbtdgGDf12qr.z2jc63fLkugS1X8Q9N.tE1kD1vbB(unchecked(617078815 - 1402629630) ^ -784789073);
			case 4392915u:
				return SG9KiyIbtdgGDf12qr.z2jc63fLkugS1X8Q9N.tE1kD1vbB(-1315818189 ^ -1316595983);
			case 4392916u:
				return SG9KiyIbtdgGDf12qr.z2jc63fLkugS1X8Q9N.tE1kD1vbB(-1342034125 ^ 1516693535 ^ -361716952);
			case 4392917u:
				return SG9KiyIbtdgGDf12qr.z2jc63fLkugS1X8Q9N.tE1kD1vbB(-88367445 ^ -89130247);
			case 4392918u:
				return SG9KiyIbtdgGDf12qr.z2jc63fLkugS1X8Q9N.tE1kD1vbB(-1342034125 ^ 1516693535 ^ -361716856);
			case 4392919u:
				return SG9KiyIbtdgGDf12qr.z2jc63fLkugS1X8Q9N.tE1kD1vbB(unchecked(-1590392921 + 458869957) ^ -1130745490);
			case 4392920u:
				return SG9KiyIbtdgGDf12qr.z2jc63fLkugS1X8Q9N.tE1kD1vbB(unchecked(-(-1368033270)) ^ 1369367186);
			case 4392921u:
				return SG9KiyIbtdgGDf12qr.z2jc63fLkugS1X8Q9N.tE1kD1vbB(1797746158 << 6 ^ -909173206);
			case 4392922u:
				return SG9KiyIbtdgGDf12qr.z2jc63fLkugS1X8Q9N.tE1kD1vbB(-1841429610 ^ 693275224 ^ -1149702180);
			// 4392933 through 4392964 are all listed. 4392965, 4392971 and 4392973 are not.
			case 4392933u:
				return SG9KiyIbtdgGDf12qr.z2jc63fLkugS1X8Q9N.tE1kD1vbB(715335782 ^ -874307514 ^ -514560352);
			case 4392934u:
				return SG9KiyIbtdgGDf12qr.z2jc63fLkugS1X8Q9N.tE1kD1vbB(unchecked(534312439 - 1210016560) ^ -676465617);
			case 4392935u:
				return SG9KiyIbtdgGDf12qr.z2jc63fLkugS1X8Q9N.tE1kD1vbB(2067339844 ^ 2066578804);
			case 4392936u:
				return SG9KiyIbtdgGDf12qr.z2jc63fLkugS1X8Q9N.tE1kD1vbB(682147214 << 6 ^ 708510806);
			case 4392937u:
				return SG9KiyIbtdgGDf12qr.z2jc63fLkugS1X8Q9N.tE1kD1vbB(395521115 ^ 394740761);
			case 4392938u:
				return SG9KiyIbtdgGDf12qr.z2jc63fLkugS1X8Q9N.tE1kD1vbB(unchecked(-121612545 + -839544020) ^ -962493715);
			case 4392939u:
				return SG9KiyIbtdgGDf12qr.z2jc63fLkugS1X8Q9N.tE1kD1vbB(-1315818189 ^ -1316594239);
			case 4392940u:
				return SG9KiyIbtdgGDf12qr.z2jc63fLkugS1X8Q9N.tE1kD1vbB(-1859561864 >> 1 ^ -931085750);
			case 4392941u:
				return SG9KiyIbtdgGDf12qr.z2jc63fLkugS1X8Q9N.tE1kD1vbB(-317104470 ^ -88692342 ^ 398171848);
			case 4392942u:
				return SG9KiyIbtdgGDf12qr.z2jc63fLkugS1X8Q9N.tE1kD1vbB(unchecked(454402081 - -1546849070) ^ 2002567543);
			case 4392943u:
				return SG9KiyIbtdgGDf12qr.z2jc63fLkugS1X8Q9N.tE1kD1vbB(-1806901921 << 6 ^ 321076492);
			case 4392944u:
				return SG9KiyIbtdgGDf12qr.z2jc63fLkugS1X8Q9N.tE1kD1vbB(unchecked(-(935230722)) ^ -933893638);
			case 4392945u:
				return SG9KiyIbtdgGDf12qr.z2jc63fLkugS1X8Q9N.tE1kD1vbB(-32144853 ^ -1517369309 ^ 1536106872);
			case 4392946u:
				return SG9KiyIbtdgGDf12qr.z2jc63fLkugS1X8Q9N.tE1kD1vbB(unchecked(-(661038806)) ^ -661835034);
			case 4392947u:
				return SG9KiyIbtdgGDf12qr.z2jc63fLkugS1X8Q9N.tE1kD1vbB(638879313 ^ 637594213);
			case 4392948u:
				return SG9KiyIbtdgGDf12qr.z2jc63fLkugS1X8Q9N.tE1kD1vbB(-1641742197 ^ -1640928241);
			case 4392949u:
				return SG9KiyIbtdgGDf12qr.z2jc63fLkugS1X8Q9N.tE1kD1vbB(1047684193 >> 4 ^ 66276008);
			case 4392950u:
				return SG9KiyIbtdgGDf12qr.z2jc63fLkugS1X8Q9N.tE1kD1vbB(unchecked(-845816660 - 593108016) ^ -1439716084);
			case 4392951u:
				return SG9KiyIbtdgGDf12qr.z2jc63fLkugS1X8Q9N.tE1kD1vbB(unchecked(-1183093352 - 1437247502) ^ 1673832516);
			case 4392952u:
				return SG9KiyIbtdgGDf12qr.z2jc63fLkugS1X8Q9N.tE1kD1vbB(-1806901921 << 6 ^ 321075664);
			case 4392953u:
				return SG9KiyIbtdgGDf12qr.z2jc63fLkugS1X8Q9N.tE1kD1vbB(unchecked(-1059360610 - -103467369) ^ -955099991);
			case 4392954u:
				return SG9KiyIbtdgGDf12qr.z2jc63fLkugS1X8Q9N.tE1kD1vbB(-234170254 ^ -232868018);
			case 4392955u:
				return SG9KiyIbtdgGDf12qr.z2jc63fLkugS1X8Q9N.tE1kD1vbB(unchecked(1981178903 + -966651598) ^ 1013717757);
			case 4392956u:
				return SG9KiyIbtdgGDf12qr.z2jc63fLkugS1X8Q9N.tE1kD1vbB(2002435805 ^ 2001653503);
			case 4392957u:
				return SG9KiyIbtdgGDf12qr.z2jc63fLkugS1X8Q9N.tE1kD1vbB(-1084310801 ^ -1085617583);
			case 4392958u:
				return SG9KiyIbtdgGDf12qr.z2jc63fLkugS1X8Q9N.tE1kD1vbB(427467196 << 1 ^ 853619246);
			case 4392959u:
				return SG9KiyIbtdgGDf12qr.z2jc63fLkugS1X8Q9N.tE1kD1vbB(1507224743 ^ 1505893719);
			case 4392960u:
				return SG9KiyIbtdgGDf12qr.z2jc63fLkugS1X8Q9N.tE1kD1vbB(1646791590 ^ 1648130506);
			case 4392961u:
				return SG9KiyIbtdgGDf12qr.z2jc63fLkugS1X8Q9N.tE1kD1vbB(1092506217 ^ 1091182953);
			case 4392962u:
				return SG9KiyIbtdgGDf12qr.z2jc63fLkugS1X8Q9N.tE1kD1vbB(1189769009 ^ 1191058515);
			case 4392963u:
				return SG9KiyIbtdgGDf12qr.z2jc63fLkugS1X8Q9N.tE1kD1vbB(324540016 << 3 ^ -1697333128);
			case 4392964u:
				return SG9KiyIbtdgGDf12qr.z2jc63fLkugS1X8Q9N.tE1kD1vbB(1056935713 ^ 1055652673);
			case 4392966u:
				return SG9KiyIbtdgGDf12qr.z2jc63fLkugS1X8Q9N.tE1kD1vbB(-317104470 ^ -88692342 ^ 398164962);
			case 4392967u:
				return SG9KiyIbtdgGDf12qr.z2jc63fLkugS1X8Q9N.tE1kD1vbB(unchecked(-(1413053376)) ^ -1412239074);
			case 4392968u:
				return SG9KiyIbtdgGDf12qr.z2jc63fLkugS1X8Q9N.tE1kD1vbB(-52600546 ^ -1703023872 ^ 1723137938);
			case 4392969u:
				return SG9KiyIbtdgGDf12qr.z2jc63fLkugS1X8Q9N.tE1kD1vbB(unchecked(-121612545 + -839544020) ^ -962486295);
			case 4392970u:
				return SG9KiyIbtdgGDf12qr.z2jc63fLkugS1X8Q9N.tE1kD1vbB(-32144853 ^ -1517369309 ^ 1536113672);
			case 4392972u:
				return SG9KiyIbtdgGDf12qr.z2jc63fLkugS1X8Q9N.tE1kD1vbB(unchecked(-1059360610 - -103467369) ^ -955102143);
			case 4392974u:
				// -1358184244 - 1449231180 is below int.MinValue, so unchecked makes it wrap
				// rather than fail to compile.
				return SG9KiyIbtdgGDf12qr.z2jc63fLkugS1X8Q9N.tE1kD1vbB(unchecked(-1358184244 - 1449231180) ^ 1488866072);
			case 4392975u:
				return SG9KiyIbtdgGDf12qr.z2jc63fLkugS1X8Q9N.tE1kD1vbB(unchecked(1981178903 + -966651598) ^ 1013711427);
			case 4392976u:
				return SG9KiyIbtdgGDf12qr.z2jc63fLkugS1X8Q9N.tE1kD1vbB(833498533 ^ 834296479);
			case 4392979u:
				return SG9KiyIbtdgGDf12qr.z2jc63fLkugS1X8Q9N.tE1kD1vbB(-1910717546 ^ -1912032196);
			case 4392982u:
				return SG9KiyIbtdgGDf12qr.z2jc63fLkugS1X8Q9N.tE1kD1vbB(-1789901891 << 6 ^ 1409587058);
			case 4392992u:
				return SG9KiyIbtdgGDf12qr.z2jc63fLkugS1X8Q9N.tE1kD1vbB(395521115 ^ 394745061);
			case 4392993u:
				return SG9KiyIbtdgGDf12qr.z2jc63fLkugS1X8Q9N.tE1kD1vbB(-32144853 ^ -1517369309 ^ 1536111394);
			case 4393013u:
				return SG9KiyIbtdgGDf12qr.z2jc63fLkugS1X8Q9N.tE1kD1vbB(-1315818189 ^ -1316598621);
			case 4393014u:
				return SG9KiyIbtdgGDf12qr.z2jc63fLkugS1X8Q9N.tE1kD1vbB(unchecked(-(-167662368)) ^ 166341360);
			case 4393015u:
				return SG9KiyIbtdgGDf12qr.z2jc63fLkugS1X8Q9N.tE1kD1vbB(1092506217 ^ 1091184717);
			case 4393016u:
				return SG9KiyIbtdgGDf12qr.z2jc63fLkugS1X8Q9N.tE1kD1vbB(~2146413311 ^ -2147209340);
			case 4393017u:
				return SG9KiyIbtdgGDf12qr.z2jc63fLkugS1X8Q9N.tE1kD1vbB(90202029 ^ 91497751);
			case 4393018u:
				return SG9KiyIbtdgGDf12qr.z2jc63fLkugS1X8Q9N.tE1kD1vbB(1646791590 ^ 1648128180);
			case 4393019u:
				return SG9KiyIbtdgGDf12qr.z2jc63fLkugS1X8Q9N.tE1kD1vbB(~2088045262 ^ -2086760833);
			case 4393020u:
				return SG9KiyIbtdgGDf12qr.z2jc63fLkugS1X8Q9N.tE1kD1vbB(unchecked(-1527239868 - -961527469) ^ -564948423);
			case 4393022u:
				return SG9KiyIbtdgGDf12qr.z2jc63fLkugS1X8Q9N.tE1kD1vbB(-487324055 ^ -488605111);
			case 4393413u:
				// -1953731367 - 1605499889 also leaves int's range and relies on the unchecked
				// wrap.
				return SG9KiyIbtdgGDf12qr.z2jc63fLkugS1X8Q9N.tE1kD1vbB(unchecked(-1953731367 - 1605499889) ^ 734923904);
			case 4393414u:
				return SG9KiyIbtdgGDf12qr.z2jc63fLkugS1X8Q9N.tE1kD1vbB(1730755515 ^ 1732069127);
			case 4393415u:
				return SG9KiyIbtdgGDf12qr.z2jc63fLkugS1X8Q9N.tE1kD1vbB(-1306409356 << 4 ^ 570956390);
			case 4393416u:
				return SG9KiyIbtdgGDf12qr.z2jc63fLkugS1X8Q9N.tE1kD1vbB(~2146413311 ^ -2147211116);
			case 4393417u:
				return SG9KiyIbtdgGDf12qr.z2jc63fLkugS1X8Q9N.tE1kD1vbB(-1320703829 >> 1 ^ -659052121);
			case 4393418u:
				return SG9KiyIbtdgGDf12qr.z2jc63fLkugS1X8Q9N.tE1kD1vbB(90202029 ^ 91496935);
			case 4393419u:
				return SG9KiyIbtdgGDf12qr.z2jc63fLkugS1X8Q9N.tE1kD1vbB(-837181811 ^ -837951457);
			case 4393420u:
				return SG9KiyIbtdgGDf12qr.z2jc63fLkugS1X8Q9N.tE1kD1vbB(-494663344 ^ -493848648);
			case 4393433u:
				return SG9KiyIbtdgGDf12qr.z2jc63fLkugS1X8Q9N.tE1kD1vbB(90202029 ^ 91496657);
			case 4393434u:
				return SG9KiyIbtdgGDf12qr.z2jc63fLkugS1X8Q9N.tE1kD1vbB(2002435805 ^ 2001649931);
			case 4393435u:
				return SG9KiyIbtdgGDf12qr.z2jc63fLkugS1X8Q9N.tE1kD1vbB(-225771126 ^ -747931034 ^ 569703380);
			case 4393444u:
				return SG9KiyIbtdgGDf12qr.z2jc63fLkugS1X8Q9N.tE1kD1vbB(-317104470 ^ -88692342 ^ 398161834);
			case 4393445u:
				return SG9KiyIbtdgGDf12qr.z2jc63fLkugS1X8Q9N.tE1kD1vbB(-1859561864 >> 1 ^ -931124258);
			case 4393446u:
				return SG9KiyIbtdgGDf12qr.z2jc63fLkugS1X8Q9N.tE1kD1vbB(395521115 ^ 394767727);
			case 4393512u:
				return SG9KiyIbtdgGDf12qr.z2jc63fLkugS1X8Q9N.tE1kD1vbB(198884760 ^ 198065382);
			case 4393513u:
				return SG9KiyIbtdgGDf12qr.z2jc63fLkugS1X8Q9N.tE1kD1vbB(unchecked(363658673 + 1579187720) ^ 1943665261);
			case 4393613u:
				return SG9KiyIbtdgGDf12qr.z2jc63fLkugS1X8Q9N.tE1kD1vbB(-525151627 << 5 ^ 374263016);
			case 4393614u:
				return SG9KiyIbtdgGDf12qr.z2jc63fLkugS1X8Q9N.tE1kD1vbB(-1084994777 ^ -1086273143);
			case 4393615u:
				return SG9KiyIbtdgGDf12qr.z2jc63fLkugS1X8Q9N.tE1kD1vbB(~-679924826 ^ 680679235);
			case 4393616u:
				return SG9KiyIbtdgGDf12qr.z2jc63fLkugS1X8Q9N.tE1kD1vbB(unchecked(1079568001 + 948880863) ^ 2029203432);
			case 4393617u:
				return SG9KiyIbtdgGDf12qr.z2jc63fLkugS1X8Q9N.tE1kD1vbB(-1084310801 ^ -1085654721);
			case 4393618u:
				return SG9KiyIbtdgGDf12qr.z2jc63fLkugS1X8Q9N.tE1kD1vbB(626383561 ^ 625041033);
			// From here on the case labels have no u suffix, so they are int constants. Being
			// positive, they convert implicitly to uint and match klucz exactly as the suffixed
			// labels do.
			case 4393622:
				return SG9KiyIbtdgGDf12qr.z2jc63fLkugS1X8Q9N.tE1kD1vbB(unchecked(-(661038806)) ^ -661791298);
			case 4393713:
				return SG9KiyIbtdgGDf12qr.z2jc63fLkugS1X8Q9N.tE1kD1vbB(-223582405 ^ -222764523);
			case 4393714:
				return SG9KiyIbtdgGDf12qr.z2jc63fLkugS1X8Q9N.tE1kD1vbB(unchecked(1079568001 + 948880863) ^ 2029201862);
			case 4393715:
				return SG9KiyIbtdgGDf12qr.z2jc63fLkugS1X8Q9N.tE1kD1vbB(-924597204 >> 2 ^ -231966955);
			case 4393716:
				return SG9KiyIbtdgGDf12qr.z2jc63fLkugS1X8Q9N.tE1kD1vbB(unchecked(-(1413053376)) ^ -1412300080);
			case 4393717:
				return SG9KiyIbtdgGDf12qr.z2jc63fLkugS1X8Q9N.tE1kD1vbB(1189769009 ^ 1191110717);
			case 4393718:
				return SG9KiyIbtdgGDf12qr.z2jc63fLkugS1X8Q9N.tE1kD1vbB(815837231 ^ 817117013);
			case 4393719:
				return SG9KiyIbtdgGDf12qr.z2jc63fLkugS1X8Q9N.tE1kD1vbB(-1789901891 << 6 ^ 1409574724);
			case 4393720:
				// This addition of two negatives stays inside int's range, so the unchecked
				// wrapper has no effect here.
				return SG9KiyIbtdgGDf12qr.z2jc63fLkugS1X8Q9N.tE1kD1vbB(unchecked(-1266722801 + -323222473) ^ -1590700856);
			case 4393721:
				return SG9KiyIbtdgGDf12qr.z2jc63fLkugS1X8Q9N.tE1kD1vbB(715335782 ^ -874307514 ^ -514555644);
			case 4393763:
				return SG9KiyIbtdgGDf12qr.z2jc63fLkugS1X8Q9N.tE1kD1vbB(unchecked(-(-167662368)) ^ 166386352);
			case 4393764:
				return SG9KiyIbtdgGDf12qr.z2jc63fLkugS1X8Q9N.tE1kD1vbB(445656496 ^ 949500312 ^ 572300742);
			case 4393812:
				return SG9KiyIbtdgGDf12qr.z2jc63fLkugS1X8Q9N.tE1kD1vbB(-731408932 ^ -730652788);
			case 4393813:
				return SG9KiyIbtdgGDf12qr.z2jc63fLkugS1X8Q9N.tE1kD1vbB(638879313 ^ 637537629);
			case 4393814:
				return SG9KiyIbtdgGDf12qr.z2jc63fLkugS1X8Q9N.tE1kD1vbB(-1320703829 >> 1 ^ -659071015);
			case 4393815:
				return SG9KiyIbtdgGDf12qr.z2jc63fLkugS1X8Q9N.tE1kD1vbB(-986257886 << 5 ^ -1496823730);
			case 4393818:
				return SG9KiyIbtdgGDf12qr.z2jc63fLkugS1X8Q9N.tE1kD1vbB(-36075213 ^ -36895247);
			case 4393819:
				return SG9KiyIbtdgGDf12qr.z2jc63fLkugS1X8Q9N.tE1kD1vbB(unchecked(454402081 - -1546849070) ^ 2002527863);
			case 4393820:
				return SG9KiyIbtdgGDf12qr.z2jc63fLkugS1X8Q9N.tE1kD1vbB(-1859561864 >> 1 ^ -931125690);
			case 4393823:
				return SG9KiyIbtdgGDf12qr.z2jc63fLkugS1X8Q9N.tE1kD1vbB(unchecked(-845816660 - 593108016) ^ -1439740316);
			case 4393825:
				return SG9KiyIbtdgGDf12qr.z2jc63fLkugS1X8Q9N.tE1kD1vbB(-52600546 ^ -1703023872 ^ 1723073636);
			case 4393827:
				return SG9KiyIbtdgGDf12qr.z2jc63fLkugS1X8Q9N.tE1kD1vbB(-712369867 >> 6 ^ -12409156);
			case 4393828:
				return SG9KiyIbtdgGDf12qr.z2jc63fLkugS1X8Q9N.tE1kD1vbB(-1052256015 ^ -1051502655);
			case 4393829:
				return SG9KiyIbtdgGDf12qr.z2jc63fLkugS1X8Q9N.tE1kD1vbB(-979320650 ^ -978039018);
			case 4393830:
				return SG9KiyIbtdgGDf12qr.z2jc63fLkugS1X8Q9N.tE1kD1vbB(-1910717546 ^ -1912058758);
			case 4393963:
				return SG9KiyIbtdgGDf12qr.z2jc63fLkugS1X8Q9N.tE1kD1vbB(-317104470 ^ -88692342 ^ 398157682);
			case 4393964:
				return SG9KiyIbtdgGDf12qr.z2jc63fLkugS1X8Q9N.tE1kD1vbB(296580256 ^ 297395284);
			case 4393965:
				return SG9KiyIbtdgGDf12qr.z2jc63fLkugS1X8Q9N.tE1kD1vbB(-201269020 ^ -199986804);
			case 4393966:
				return SG9KiyIbtdgGDf12qr.z2jc63fLkugS1X8Q9N.tE1kD1vbB(unchecked(1981178903 + -966651598) ^ 1013769359);
			case 4393967:
				return SG9KiyIbtdgGDf12qr.z2jc63fLkugS1X8Q9N.tE1kD1vbB(395521115 ^ 394772077);
			case 4393968:
				// This subtraction also stays inside int's range.
				return SG9KiyIbtdgGDf12qr.z2jc63fLkugS1X8Q9N.tE1kD1vbB(unchecked(869525401 - 1277857084) ^ -406992643);
			case 4393992:
				return SG9KiyIbtdgGDf12qr.z2jc63fLkugS1X8Q9N.tE1kD1vbB(715335782 ^ -874307514 ^ -514548988);
			case 4393996:
				return SG9KiyIbtdgGDf12qr.z2jc63fLkugS1X8Q9N.tE1kD1vbB(719862453 ^ 721201429);
			case 4393997:
				return SG9KiyIbtdgGDf12qr.z2jc63fLkugS1X8Q9N.tE1kD1vbB(unchecked(-845816660 - 593108016) ^ -1439738768);
			case 4394002:
				return SG9KiyIbtdgGDf12qr.z2jc63fLkugS1X8Q9N.tE1kD1vbB(-1645034985 ^ -1645849023);
			case 4394003:
				return SG9KiyIbtdgGDf12qr.z2jc63fLkugS1X8Q9N.tE1kD1vbB(715335782 ^ -874307514 ^ -514548496);
			case 4394004:
				return SG9KiyIbtdgGDf12qr.z2jc63fLkugS1X8Q9N.tE1kD1vbB(-519655010 ^ -518904612);
			case 4394012:
				return SG9KiyIbtdgGDf12qr.z2jc63fLkugS1X8Q9N.tE1kD1vbB(-986257886 << 5 ^ -1496821284);
			case 4394013:
				return SG9KiyIbtdgGDf12qr.z2jc63fLkugS1X8Q9N.tE1kD1vbB(-748665149 ^ -747319079);
			case 4394022:
				return SG9KiyIbtdgGDf12qr.z2jc63fLkugS1X8Q9N.tE1kD1vbB(-487324055 ^ -488599309);
			case 4394112:
				return SG9KiyIbtdgGDf12qr.z2jc63fLkugS1X8Q9N.tE1kD1vbB(1453792994 << 4 ^ 1785035040);
			case 4394113:
				// This subtraction stays inside int's range as well, like most of the unchecked
				// forms near the end of the switch.
				return SG9KiyIbtdgGDf12qr.z2jc63fLkugS1X8Q9N.tE1kD1vbB(unchecked(1976386876 - 347075846) ^ 1628030790);
			case 4394114:
				return SG9KiyIbtdgGDf12qr.z2jc63fLkugS1X8Q9N.tE1kD1vbB(-1320703829 >> 1 ^ -659078261);
			case 4394115:
				return SG9KiyIbtdgGDf12qr.z2jc63fLkugS1X8Q9N.tE1kD1vbB(unchecked(-1358184244 - 1449231180) ^ 1488889290);
			case 4394117:
				return SG9KiyIbtdgGDf12qr.z2jc63fLkugS1X8Q9N.tE1kD1vbB(-494663344 ^ -493842022);
			case 4394118:
				return SG9KiyIbtdgGDf12qr.z2jc63fLkugS1X8Q9N.tE1kD1vbB(unchecked(1282999971 + -1680929308) ^ -396587565);
			case 4394119:
				return SG9KiyIbtdgGDf12qr.z2jc63fLkugS1X8Q9N.tE1kD1vbB(-901451430 ^ -900699994);
			case 4394120:
				return SG9KiyIbtdgGDf12qr.z2jc63fLkugS1X8Q9N.tE1kD1vbB(-1393808900 ^ -1392987258);
			case 4394121:
				return SG9KiyIbtdgGDf12qr.z2jc63fLkugS1X8Q9N.tE1kD1vbB(-525151627 << 5 ^ 374264916);
			case 4394122:
				return SG9KiyIbtdgGDf12qr.z2jc63fLkugS1X8Q9N.tE1kD1vbB(198884760 ^ 198059750);
			case 4394132:
				return SG9KiyIbtdgGDf12qr.z2jc63fLkugS1X8Q9N.tE1kD1vbB(682147214 << 6 ^ 708575108);
			case 4394133:
				return SG9KiyIbtdgGDf12qr.z2jc63fLkugS1X8Q9N.tE1kD1vbB(unchecked(-(935230722)) ^ -933945726);
			case 4394134:
				return SG9KiyIbtdgGDf12qr.z2jc63fLkugS1X8Q9N.tE1kD1vbB(-1084994777 ^ -1086269443);
			case 4394162:
				return SG9KiyIbtdgGDf12qr.z2jc63fLkugS1X8Q9N.tE1kD1vbB(unchecked(1976386876 - 347075846) ^ 1628032270);
			case 4394163:
				return SG9KiyIbtdgGDf12qr.z2jc63fLkugS1X8Q9N.tE1kD1vbB(1047684193 >> 4 ^ 66304992);
			case 4394164:
				return SG9KiyIbtdgGDf12qr.z2jc63fLkugS1X8Q9N.tE1kD1vbB(-1859561864 >> 1 ^ -931121466);
			case 4394165:
				return SG9KiyIbtdgGDf12qr.z2jc63fLkugS1X8Q9N.tE1kD1vbB(445656496 ^ 949500312 ^ 572295802);
			case 4394166:
				return SG9KiyIbtdgGDf12qr.z2jc63fLkugS1X8Q9N.tE1kD1vbB(-1320703829 >> 1 ^ -659076369);
			case 4394167:
				return SG9KiyIbtdgGDf12qr.z2jc63fLkugS1X8Q9N.tE1kD1vbB(-459807795 >> 1 ^ -228626766);
			case 4394168:
				return SG9KiyIbtdgGDf12qr.z2jc63fLkugS1X8Q9N.tE1kD1vbB(324540016 << 3 ^ -1697371070);
			case 4394169:
				return SG9KiyIbtdgGDf12qr.z2jc63fLkugS1X8Q9N.tE1kD1vbB(-1342034125 ^ 1516693535 ^ -361732304);
			case 4394170:
				return SG9KiyIbtdgGDf12qr.z2jc63fLkugS1X8Q9N.tE1kD1vbB(unchecked(-1059360610 - -103467369) ^ -955082077);
			// 4456448 is 0x440000. The last band runs without gaps from 0x440001 to 0x44000F
			// (4456463).
			case 4456449:
				return SG9KiyIbtdgGDf12qr.z2jc63fLkugS1X8Q9N.tE1kD1vbB(1099437878 ^ 1100789302);
			case 4456450:
				return SG9KiyIbtdgGDf12qr.z2jc63fLkugS1X8Q9N.tE1kD1vbB(unchecked(-1641500660 - 1553732822) ^ 1100495468);
			case 4456451:
				return SG9KiyIbtdgGDf12qr.z2jc63fLkugS1X8Q9N.tE1kD1vbB(1047684193 >> 4 ^ 66291596);
			case 4456452:
				return SG9KiyIbtdgGDf12qr.z2jc63fLkugS1X8Q9N.tE1kD1vbB(unchecked(-(-431047930)) ^ 430302930);
			case 4456453:
				return SG9KiyIbtdgGDf12qr.z2jc63fLkugS1X8Q9N.tE1kD1vbB(unchecked(454402081 - -1546849070) ^ 2002520379);
			case 4456454:
				return SG9KiyIbtdgGDf12qr.z2jc63fLkugS1X8Q9N.tE1kD1vbB(1944259412 ^ 1945610652);
			case 4456455:
				return SG9KiyIbtdgGDf12qr.z2jc63fLkugS1X8Q9N.tE1kD1vbB(1730755515 ^ 1732089989);
			case 4456456:
				return SG9KiyIbtdgGDf12qr.z2jc63fLkugS1X8Q9N.tE1kD1vbB(1944259412 ^ 1945610490);
			case 4456457:
				return SG9KiyIbtdgGDf12qr.z2jc63fLkugS1X8Q9N.tE1kD1vbB(unchecked(-(1244379525)) ^ -1245650321);
			case 4456458:
				return SG9KiyIbtdgGDf12qr.z2jc63fLkugS1X8Q9N.tE1kD1vbB(unchecked(-(1413053376)) ^ -1412292408);
			case 4456459:
				return SG9KiyIbtdgGDf12qr.z2jc63fLkugS1X8Q9N.tE1kD1vbB(-924597204 >> 2 ^ -231975427);
			case 4456460:
				return SG9KiyIbtdgGDf12qr.z2jc63fLkugS1X8Q9N.tE1kD1vbB(~194230261 ^ -193401498);
			case 4456461:
				return SG9KiyIbtdgGDf12qr.z2jc63fLkugS1X8Q9N.tE1kD1vbB(-784714325 ^ -785476685);
			case 4456462:
				return SG9KiyIbtdgGDf12qr.z2jc63fLkugS1X8Q9N.tE1kD1vbB(-32144853 ^ -1517369309 ^ 1536158888);
			case 4456463:
				return SG9KiyIbtdgGDf12qr.z2jc63fLkugS1X8Q9N.tE1kD1vbB(-901451430 ^ -900704696);
			// Any code without a case lands here. The + concatenates a uint onto the returned
			// string, which appends its decimal form: for 19 the result is that string followed by
			// "19". klucz is uint, so codes at or above 2^31 still print as positive numbers, and
			// 4294967295 appears in full rather than as -1.
			default:
				return SG9KiyIbtdgGDf12qr.z2jc63fLkugS1X8Q9N.tE1kD1vbB(-1806901921 << 6 ^ 321122458) + klucz;
			}
		}
	}
}
